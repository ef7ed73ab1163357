/*
 * Walk action that sends the player to random points within 5 units on x and z of the player's
 * realtime target position. It picks a new point whenever navigation stops, until detail mode is
 * shown for this player or the player's data is gone.
 */
using UnityEngine;

namespace Next
{
	public class ActionWalk : ActionBase
	{
		private Vector3 targetPosition;
		private readonly float distance = 2.0f;
		private bool error;


		protected override void kickAction()
		{
			stopDistance = distance;
			error = false;
			setMove();
		}

		private void Update()
		{
			// Keeps walking only while detail mode is off or another player is selected;
			// otherwise, or after setMove found no data, the object deactivates.
			if (Town2.GetTownDetailModeFlag() == false || Town2.GetSelectedPlayerId() != rpc.UserId)
			{
				if(error == false)
				{
					RealTimeData realdata = Bellero.Singleton<RealTimeDataControl,RealTimeDataControl.Traits>.Instance.GetUserData(rpc.UserId);
					if(realdata != null)
					{
						if (rpc.NavigationCtrl.IsMove() == false)
						{
							setMove();
						}
						
						return;
					}
				}
			}
			
			gameObject.SetActive(false);
		}

		// 移動できる座標にNAVmeshが用意されてれば動くはず
		private void setMove()
		{
			RealTimeData realdata = Bellero.Singleton<RealTimeDataControl,RealTimeDataControl.Traits>.Instance.GetUserData(rpc.UserId);
			if(realdata != null)
			{
				float x = UnityEngine.Random.Range(-5.0f,5.0f);
				float z = UnityEngine.Random.Range(-5.0f,5.0f);
				targetPosition = new Vector3(realdata.TargetPositionX + x,realdata.TargetPositionY,realdata.TargetPositionZ + z);
				rpc.NavigationCtrl.navAgentStart(targetPosition,1.4f);
			}
			else
			{
				error = true;
			}
		}
	}
}
