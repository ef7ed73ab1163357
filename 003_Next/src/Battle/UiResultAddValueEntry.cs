using UnityEngine;

namespace Next
{
	/// <summary>
	/// A result row of a value the battle added to (gold, data drain experience): the amount now
	/// and what was added, the base plus the friends' yell bonus.
	/// </summary>
	public class UiResultAddValueEntry : MonoBehaviour
	{
		[SerializeField]
		private UILabel RefNowValue;

		[SerializeField]
		private UILabel RefAddValue;

		public int NowValue { get; private set; }

		public int AddValue { get; private set; }

		public void SetResultAddValue(int nowValue, int addBase, Constant.ResultRank resultTotalRank, int bonus)
		{
			NowValue = nowValue;
			// A wiped-out party brings nothing home.
			AddValue = resultTotalRank == Constant.ResultRank.WIPED ? 0 : addBase + bonus;
			ChildObjects.FindOrCreate(this, ref RefNowValue, "NowValue");
			ChildObjects.FindOrCreate(this, ref RefAddValue, "AddValue");
			RefNowValue.text = NowValue.ToString();
			RefAddValue.text = "+" + AddValue;
		}
	}
}
