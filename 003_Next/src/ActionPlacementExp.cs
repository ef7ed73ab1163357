/*
 * Walks a character to an experience spot in town and runs a tap-to-train loop there. kickAction
 * looks up the find entry and its master data asynchronously, then sends the character toward the
 * target. Update watches for arrival and opens a confirmation, and a Yes answer switches taps into
 * training mode. UpdateData counts each accepted tap as a hit; once hits reach the master
 * HitCount, Update sends HomeTakeFind, and the response shows the gain and starts the loop again.
 * Deactivating the object runs OnDisable, which restores the camera height and the default tap
 * handlers.
 */
namespace Next
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using Model;
	using Model.Master;
	using Bellero;
	using UnityEngine;
	using Network;
	using IEventListener = Network.HomeTakeFindListener.IEventListener;
	using RequestOption = Network.RequestOption;

	public class ActionPlacementExp : ActionBase, IEventListener
	{
		[SerializeField]
		private PlacementPanelDraw pointLabel = null;

		[SerializeField]
		private GameObject placementExpRoot = null;

		/// <summary>
		/// Stop distance for the first walk to the target; kickAction copies it into stopDistance,
		/// which Update passes to IsMove.
		/// </summary>
		private readonly float placementDistance = 7.0f;

		/// <summary>
		/// Distance passed to IsMove during training; the facing and reward check run only when
		/// IsMove reports false for it.
		/// </summary>
		private readonly float trainingDistance = 0.8f;

		/// <summary>
		/// Seconds that must pass after the last accepted tap before another tap counts or the
		/// reward request can fire.
		/// </summary>
		private readonly float tapWaitTime = 1.5f;

		private ParsedTownFindMaterial masterTownFind;

		private Vector3 targetPosition;

		private bool trainingFlag;

		/// <summary>
		/// Gates Update; it stays false while master data loads, while the request is pending and
		/// until expPickup finishes.
		/// </summary>
		private bool runUpdateFlag;

		private long hitCount;

		/// <summary>
		/// Camera height saved on entering training; null means there is nothing to restore.
		/// </summary>
		private float? saveHeight = null;

		private float tapWait;

		/// <summary>
		/// Id sent with HomeTakeFind; it starts as Arg1 and is replaced after each successful
		/// response.
		/// </summary>
		private long townFindId;

		public ActionPlacementExp()
		{
		}

		protected override void kickAction()
		{
			// Cleared first so Update stays idle until the asynchronous lookup below succeeds.
			this.saveHeight = null;
			this.runUpdateFlag = false;
			this.townFindId = this.actionData.Arg1;

			// Resolved here and read inside the callback; any exception thrown in that callback
			// reaches the Catch, which deactivates the object.
			var townFind = UniqueComponent<gv>.Instance.ExtraUserData.TownFindList.Where(tfl => tfl.Id == this.actionData.Arg1).FirstOrDefault();

			this.gameObject.SetActive(true);
			MasterData.GetMasterTownFindMaterialList(this)
				.Then(townFindList =>
				{
					this.masterTownFind = townFindList.Where(tfl => tfl.Id == townFind.TownFindMaterialId).FirstOrDefault();
					if (this.masterTownFind != null)
					{
						this.trainingFlag = false;
						this.hitCount = 0;
						this.targetPosition = new Vector3(this.actionData.Target.x, this.actionData.Target.y, this.actionData.Target.z);
						Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.UpdateUserMove(this.actionData.Target, 4f);
						// A non-null stopDistance lets Update get past its early return.
						this.stopDistance = this.placementDistance;
						this.runUpdateFlag = true;
					}
					else
					{
						throw new ArgumentException("not found ParsedTownFindMaterial");
					}
					return townFindList;
				}).Catch(e =>
				{
					this.gameObject.SetActive(false);
				});
		}

		protected override void execAction()
		{
			this.training();
		}

		private void Update()
		{
			// While idle in training (request pending or gain being shown), the camera is still
			// pinned at height 5.
			if (this.runUpdateFlag == false)
			{
				if (this.trainingFlag == true)
				{
					TownCamera2.GetTownSimpleModeCameraCtrl().SetHeight(5f);
				}
				return;
			}

			if (this.stopDistance == null) return;

			this.tapWait += Time.deltaTime;

			var data = Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.GetUserData(this.rpc.UserId);
			// If the realtime service has no data for this user, the action ends by deactivating.
			if (data != null)
			{
				if (this.trainingFlag == true)
				{
					TownCamera2.GetTownSimpleModeCameraCtrl().SetHeight(5f);
					if (this.rpc.NavigationCtrl.IsMove(this.trainingDistance) == false)
					{
						this.rpc.gameObject.transform.LookAt(this.targetPosition);
						// Example: with HitCount 3, the request fires on the first frame after the
						// third counted tap, once 1.5 s have passed and the yell motion is not
						// playing.
						if (this.masterTownFind.HitCount <= this.hitCount && this.trainingTapWait() == false)
						{
							this.resetTrainingTapWait();
							// Update is switched off before the request goes out, so only one
							// request is sent until expPickup switches it back on.
							this.runUpdateFlag = false;
							this.busyFlag = true;
							RequestHelper.HomeTakeFind(this, this.townFindId.ToString(), new RequestOption.SuppressErrorHandling());
						}
					}
				}
				else
				{
					// Approach phase: once IsMove reports false for the stop distance, navigation
					// is halted and execAction opens the confirmation.
					if (this.rpc.NavigationCtrl.IsMove(this.stopDistance) == false)
					{
						// 強制終了(ぶつかったとか)
						this.rpc.NavigationCtrl.naviStop();

						this.execAction();
					}
				}
			}
			else
			{
				this.gameObject.SetActive(false);
			}
		}

		private void OnDisable()
		{
			this.resetTrainingMode();
		}

		private void setTrainingMode()
		{
			// Saved before training changes the camera, so resetTrainingMode can put it back.
			this.saveHeight = TownCamera2.GetTownSimpleModeCameraCtrl().GetHeight();

			// During training, a map tap asks whether to end, and person taps return false.
			TownTap.SetMapTap(this.mapTap);
			TownTap.SetPersonTap(this.personTap);

			this.hitCount = 0;
			this.trainingFlag = true;

			Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.UpdateUserMove(this.targetPosition, 4f);
		}

		private void resetTrainingMode()
		{
			if (this.saveHeight != null)
			{
				TownCamera2.GetTownSimpleModeCameraCtrl().SetHeight((float)this.saveHeight);
				this.saveHeight = null;
			}
			TownTap.SetDefaultTap();
			this.busyFlag = false;
			this.trainingFlag = false;
		}

		private void training()
		{
			// The dialog defaults to No.
			UIMessageBox.Instance.Open(string.Empty, Localization.Get("TownTrainingConfirm"), UIMessageBox.Kind.YesNo, this.trainingConfirm,
				UIMessageBox.Selected.No, "Label_MessageBox_Ok", "Label_MessageBox_Yes", "Label_MessageBox_No");
		}

		private void trainingConfirm(UIMessageBox.Selected selected)
		{
			switch (selected)
			{
				case UIMessageBox.Selected.Yes:
				case UIMessageBox.Selected.Ok:
					this.setTrainingMode();
					break;
				case UIMessageBox.Selected.No:
				case UIMessageBox.Selected.Close:
					this.busyFlag = false;
					this.gameObject.SetActive(false);
					break;
			}
		}

		private bool mapTap(RaycastHit hit)
		{
			UIMessageBox.Instance.Open(string.Empty, Localization.Get("TownTrainingEndConfirm"), UIMessageBox.Kind.YesNo, this.trainingEndConfirm,
				UIMessageBox.Selected.No, "Label_MessageBox_Ok", "Label_MessageBox_Yes", "Label_MessageBox_No");

			return true;
		}

		private bool personTap(RaycastHit hit)
		{
			return false;
		}

		private void trainingEndConfirm(UIMessageBox.Selected selected)
		{
			switch (selected)
			{
				case UIMessageBox.Selected.Yes:
				case UIMessageBox.Selected.Ok:
					this.gameObject.SetActive(false);
					break;
				case UIMessageBox.Selected.No:
				case UIMessageBox.Selected.Close:
					break;
			}
		}

		public void OnHomeTakeFind(HomeTakeFindResponse response)
		{
			foreach (Transform child in this.placementExpRoot.transform)
			{
				GameObject.Destroy(child.gameObject);
			}

			// Read before the reload below replaces masterTownFind, so the gain shown matches the
			// reward just taken.
			var takeExp = this.masterTownFind.Count;

			MasterData.GetMasterTownFindMaterialList(this).Then(townFindMaterialList =>
			{
				ParsedTownFindMaterial tf = null;
				// Adopts the first entry whose material category is Exp as the id and master data
				// for the next round.
				foreach (var findData in UniqueComponent<gv>.Instance.ExtraUserData.TownFindList)
				{
					// このプレイヤーが取得済みの場所を調べて
					tf = townFindMaterialList.Where(mastertf => mastertf.Id == findData.TownFindMaterialId).FirstOrDefault();
					if (tf.Category == (long)PlacementPointData.TownFindCategory.Exp)
					{
						// 経験値の場所だったらIDなど諸々 保存
						this.townFindId = findData.Id;
						this.masterTownFind = tf;
						break;
					}
				}
				return townFindMaterialList;
			});

			// Starts at once, without waiting for the reload above.
			this.StartCoroutine(this.expPickup(takeExp));
		}
		public void OnHomeTakeFindFailed(string errorCode)
		{
			UIMessageBox.Instance.Open(string.Empty, Localization.Get("TownTrainingErrorConfirm"), UIMessageBox.Kind.Ok, null,
				UIMessageBox.Selected.No, "Label_MessageBox_Ok", "Label_MessageBox_Yes", "Label_MessageBox_No");

			// Deactivating lets OnDisable restore the camera and the tap handlers.
			this.gameObject.SetActive(false);
		}

		private void trainingErrorConfirm(UIMessageBox.Selected selected)
		{
			this.gameObject.SetActive(false);
		}

		private IEnumerator expPickup(long exp)
		{
			// Only the local player's character shows the label and waits for it.
			if (this.rpc.UserId == UniqueComponent<gv>.Instance.UserData.UserId)
			{
				this.PointDraw("[b] +" + exp.ToString() + "[/b]", "A_UI_Cmn_Icon_Job_01");
				while (this.gameObject.transform.childCount > 0)
				{
					yield return null;
				}
			}

			// Re-arms the loop for the next round of hits.
			this.hitCount = 0;
			this.busyFlag = false;
			this.runUpdateFlag = true;

			yield break;
		}

		private void PointDraw(string text, string spriteName)
		{
			GameObject pointObj = GameObject.Instantiate(this.pointLabel.gameObject) as GameObject;
			if (pointObj != null)
			{
				var show = pointObj.GetComponent<PlacementPanelDraw>();
				if (show != null)
				{
					pointObj.SetActive(true);
					var bodyVec = this.rpc.gameObject.transform.position;
					// The label is placed above the character at its position's y plus its body
					// height.
					var bodyForexraptionVec = new Vector3(bodyVec.x, this.rpc.gameObject.transform.position.y + this.rpc.GetBodyHeight(), this.rpc.gameObject.transform.position.z);
					show.Set(spriteName, text, bodyForexraptionVec, PlacementData.PlacementDataType.Exp);
				}
				else
				{
					GameObject.Destroy(pointObj);
				}
			}
		}

		public override bool UpdateData(ActionData actData)
		{
			// Returns true when the tap was handled by this training session, and false otherwise.
			if (this.gameObject.activeSelf && this.actionData != null && this.actionData.PurposeId == actData.PurposeId
				&& this.trainingFlag == true && this.masterTownFind != null)
			{
				// Taps inside the wait window are consumed but not counted.
				if (this.trainingTapWait() == false)
				{
					this.resetTrainingTapWait();
					this.hitCount++;
					// Taps past HitCount are counted without sending a move; with HitCount 3, the
					// fourth tap makes hitCount 4 and sends nothing.
					if (this.hitCount <= this.masterTownFind.HitCount)
					{
						Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.UpdateUserMove(this.rpc.gameObject.transform.position, 4f, 101);
					}
				}
				return true;
			}
			return false;
		}

		private bool trainingTapWait()
		{
			// True means still waiting: for example, 1.0 s after a reset it returns true, and
			// after 1.6 s the result depends on whether YellRecv is playing.
			if (this.tapWait < this.tapWaitTime) return true;
			return this.rpc.CheckMotionPlaying(TownCharacterAnimation.AnimationName.YellRecv);
		}

		private void resetTrainingTapWait()
		{
			this.tapWait = 0;
		}
	}
}
