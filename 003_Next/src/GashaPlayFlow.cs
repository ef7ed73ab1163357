using System;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Plays the prize of the gasha draw at gv.NewAcquiredGashaIndex (a unit's or an equipment's
	/// stage): StartGashaFlow shows it; a tap on the stage (OnClick) ends it, moving the index to
	/// the next prize, and OnClickSkip ends all of them. The finish callback tells which.
	/// </summary>
	public class GashaPlayFlow : MonoBehaviour
	{
		public enum FinishType
		{
			Next,
			AllSkip,
		}

		private Action<FinishType> onFinish;

		public void Initialize()
		{
			onFinish = null;
		}

		public void StartGashaFlow(Action<FinishType> onFinish)
		{
			this.onFinish = onFinish;
			gameObject.SetActive(true);
		}

		public void OnClick()
		{
			Finish(FinishType.Next);
		}

		public void OnClickSkip()
		{
			Finish(FinishType.AllSkip);
		}

		public void End()
		{
			onFinish = null;
			gameObject.SetActive(false);
		}

		private void Finish(FinishType type)
		{
			if (onFinish == null)
			{
				return;
			}
			var finish = onFinish;
			onFinish = null;
			UniqueComponent<gv>.Instance.NewAcquiredGashaIndex++;
			finish(type);
		}
	}
}
