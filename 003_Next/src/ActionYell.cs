/*
 * Yell action: moves the player toward the target and, once within 4 units, sets motion 100 and
 * reports a successful yell on deactivation; if deactivated earlier it reports failure.
 */
using UnityEngine;

namespace Next
{
	public class ActionYell : ActionBase
	{
		[SerializeField]
		private TownUIPanel3DTo2D realtimePlayerPointDraw;
		[SerializeField]
		private GameObject root2D;

		private bool yellFlag;
		private readonly float yellDistance = 4.0f;

		protected override void kickAction()
		{
			yellFlag = false;
			stopDistance = yellDistance;
			Bellero.Singleton<RealTimeDataControl,RealTimeDataControl.Traits>.Instance.UpdateUserMove(actionData.Target,4.0f);
		}

		protected override void execAction()
		{
			// 雑談移動終了時にモーション変更
			if(actionData != null)
			{
				RealTimeData realdata = Bellero.Singleton<RealTimeDataControl,RealTimeDataControl.Traits>.Instance.GetUserData(rpc.UserId);
				if(realdata != null)
				{
					realdata.Motion = 100;
				}
				
				yellFlag = true;
			}
			
			// Deactivating runs OnDisable, which calls cancelAction while rpc is still set, so
			// YellEventCall receives yellFlag true.
			gameObject.SetActive(false);
		}

		protected override void cancelAction()
		{
			if(rpc != null)
			{
				rpc.YellEventCall(yellFlag);
			}
		}
	}
}
