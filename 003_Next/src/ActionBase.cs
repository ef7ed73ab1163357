/*
 * Base component for a player action. SetData binds the target player's RealtimePlayerControl and
 * ActionData, calls the subclass's kickAction, then activates the object. While active, Update
 * waits for the player's navigation to come within stopDistance, then stops navigation and calls
 * execAction once. Deactivation runs OnDisable, which calls cancelAction only if SetData had
 * started the action, then clears all per-action state and destroys the object's children so the
 * component can be reused.
 */
using UnityEngine;

namespace Next
{
	public class ActionBase : MonoBehaviour, IActionData
	{
		private bool moveFlag;
		private bool startFlag;

		protected ActionData actionData;
		protected RealtimePlayerControl rpc;
		protected bool busyFlag;										// busyなのがわかるフラグ(Busyで外部に公開)
		protected float? stopDistance;

		private void Awake()
		{
			busyFlag = false;
			startFlag = false;
			gameObject.SetActive(false);
		}

		public void OnDisable()
		{
			if(startFlag)
			{
				cancelAction();
			}
			
			startFlag = false;
			moveFlag = false;
			actionData = null;
			rpc = null;
			stopDistance = null;
			busyFlag = false;
			
			foreach(Transform child in gameObject.transform)
			{
				Destroy(child.gameObject);
			}
		}

		private void Update()
		{
			// If the player's realtime data is gone, the object deactivates, so OnDisable still
			// delivers cancelAction.
			RealTimeData realdata = Bellero.Singleton<RealTimeDataControl,RealTimeDataControl.Traits>.Instance.GetUserData(rpc.UserId);
			
			if(realdata != null)
			{
				if(stopDistance != null)
				{
					if(rpc.NavigationCtrl.IsMove(stopDistance) == false)
					{
						// moveFlag makes execAction fire only once for each SetData.
						if(moveFlag == true)
						{
							moveFlag = false;
							rpc.NavigationCtrl.naviStop();
							execAction();
						}
					}
				}
			}
			else
			{
				gameObject.SetActive(false);
			}
		}

		protected virtual void execAction()
		{
		}

		protected virtual void cancelAction()
		{
		}

		// 基本的にはダミーオブジェクトから持ってくれば大丈夫
		public virtual Vector3 GetTargetPosition()
		{
			return actionData.Target;
		}


		// 初回動作開始
		// 引数:対象ゲームオブジェクト, 動作情報
		public void SetData(GameObject gobj, ActionData actData)
		{
			startFlag = true;
			moveFlag = true;
			busyFlag = false;

			if (gobj != null)
			{
				rpc = gobj.GetComponent<RealtimePlayerControl>();
				actionData = actData;
				// kickAction runs before SetActive(true), so subclasses set stopDistance before
				// the first Update; with a null gobj the flags are set but the object stays
				// inactive.
				kickAction();
				gameObject.SetActive(true);
			}
		}

		protected virtual void kickAction()
		{
		}

		// 引数が同じなら更新せず、ビジー解除かどうかを返す
		public virtual bool UpdateData(ActionData actData)
		{
			bool ret = true;

			if (this.gameObject.activeSelf == false)
			{
				ret = false;

				return ret;
			}

			if (this.actionData == null)
			{
				ret = false;

				return ret;
			}

			if (this.actionData.PurposeId != actData.PurposeId)
			{
				ret = false;

				return ret;
			}

			return false;
		}

		public ActionData GetData()
		{
			return actionData;
		}

		public virtual bool Busy()
		{
			return this.busyFlag;
		}	
	}
}
