using UnityEngine;

namespace Next
{
	/// <summary>Plays the sound effect of its type when it is shown (enabled).</summary>
	public class UiSoundPlayer : MonoBehaviour
	{
		/// <summary>The result rank sounds follow the ranks from 5 (B, A, S).</summary>
		public enum SEType
		{
			None = 0,
			ResultRankB = 5,
			ResultRankA = 6,
			ResultRankS = 7,
		}

		private const string CuePrefix = "SE_UI_";

		[SerializeField]
		private SEType playType = SEType.None;

		public void SetPlayType(SEType type)
		{
			playType = type;
		}

		protected void OnEnable()
		{
			if (playType != SEType.None)
			{
				Sound.PlaySE(CuePrefix + playType);
			}
		}
	}
}
