using UnityEngine;

namespace Next
{
	/// <summary>
	/// The phase after the last wave: the drop chance camera plays (DropChanceDirection, when the
	/// battle has one) while the items left on the field fly to the party; once none is left the
	/// battle goes on to its end: the rest time of a co-op battle, else the result.
	/// </summary>
	public class DropChancePhase : PhaseBase
	{
		[SerializeField]
		private DropChanceDirection RefDirection = null;

		public override void OnBegin()
		{
			base.OnBegin();
			if (RefDirection != null)
			{
				RefDirection.Play();
			}
		}

		public override void OnFinish()
		{
			if (RefDirection != null && !RefDirection.IsEnd)
			{
				RefDirection.Finish();
			}
			base.OnFinish();
		}

		protected void Update()
		{
			if (BattleUtility.Instance.Ui3DItemParentTrans.childCount > 0)
			{
				return;
			}
			var next = BattleOptionSetting.Instance.BattleType == Constant.BattleType.Multi ? Constant.PhaseType.BattleEndRestTime : Constant.PhaseType.Result;
			PhaseManager.Instance.ChangePhase(next);
		}
	}
}
