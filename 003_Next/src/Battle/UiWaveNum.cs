using UnityEngine;

namespace Next
{
	/// <summary>The wave counter: the current wave and the number of waves.</summary>
	public class UiWaveNum : MonoBehaviour
	{
		[SerializeField]
		private UILabel RefNowWaveNum;

		[SerializeField]
		private UILabel RefAllWaveNum;

		public void SetNowWaveNum(int num)
		{
			ChildObjects.FindOrCreate(this, ref RefNowWaveNum, "NowWaveNum");
			RefNowWaveNum.text = num.ToString();
		}

		public void SetAllWaveNum(int num)
		{
			ChildObjects.FindOrCreate(this, ref RefAllWaveNum, "AllWaveNum");
			RefAllWaveNum.text = num.ToString();
		}
	}
}
