using UnityEngine;

namespace Next
{
	/// <summary>One section of the result score: the record and the rank it earned.</summary>
	public class UiResultScore : MonoBehaviour
	{
		private const string ManyTimesFormatKey = "Battle_Result_ManyTimes";
		/// <summary>Rank sprites, as the total rank's: 0 B, 1 A, 2 S.</summary>
		private static readonly string[] RankSpriteNames = { "A_UI_Result_Icon_Grade_B", "A_UI_Result_Icon_Grade_A", "A_UI_Result_Icon_Grade_S" };

		[SerializeField]
		private UILabel RefRecord;

		[SerializeField]
		private UISprite RefRank;

		public void SetRecord(string record)
		{
			ChildObjects.FindOrCreate(this, ref RefRecord, "Record");
			RefRecord.text = record;
		}

		/// <summary>Shows a count as "n times".</summary>
		public void SetRecordWithManyTimesFormat(int count)
		{
			SetRecord(Localization.Format(ManyTimesFormatKey, count));
		}

		public void SetSectionRank(int rank)
		{
			ChildObjects.FindOrCreate(this, ref RefRank, "Rank");
			RefRank.spriteName = RankSpriteNames[Mathf.Clamp(rank, 0, RankSpriteNames.Length - 1)];
		}
	}
}
