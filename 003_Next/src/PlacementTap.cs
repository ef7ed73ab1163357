/*
 * Makes a placed town object tappable through a 2D collider that tracks its screen position, and
 * runs the pickup request and its result effect. Set stores the master data and player control and
 * creates the collider, whose tap calls onTap. Update matches the object's visibility to the
 * town's hide and detail-mode flags, auto-taps nearby items for the local player, and resizes and
 * moves the collider to the object's projected size. onTap locks Placement.ApiBusy and sends
 * HomeTakeFind; the response handlers unlock it, show a gold or experience effect chosen by master
 * Type, and remove or rename the object.
 */
using UnityEngine;

namespace Next
{
	// 3Dオブジェクト用Tap判定、収集できた場合エフェクト表示も行う
	public class PlacementTap : MonoBehaviour, Network.HomeTakeFindListener.IEventListener
	{

		// 3dカメラ(3oカメラの前にもう１カメラあって２つのカメラで座標取りする)
		[SerializeField]
		private Camera camera3d;

		// 2dカメラ
		[SerializeField]
		private Camera camera2d;
		[SerializeField]
		private GameObject root2d;

		// コライダー画面サイズ制限
		[SerializeField]
		private Vector2 collisionLimit2DSize;

		// コライダー座標補正
		[SerializeField]
		private Vector2 collisionOffset3D;
		[SerializeField]
		private Vector2 collision3DSize;

		// 実際に押してるコライダー
		private TownUIPanel3DTo2D townUIPanel3DTo2D;


		/// <summary>
		/// Set on the first accepted tap and never cleared here, so each object sends at most one
		/// request.
		/// </summary>
		private bool tapFlag;

		[SerializeField]
		private GameObject placementResultExp;							// 通常配置物ゲット時の経験値パーティクル

		[SerializeField]
		private GameObject placementResultGold;							// お金配置物ゲット時のお金パーティクル

		[SerializeField]
		private PlacementGoldRoot placementGoldRoot;					// 収集物手持ち金額表示UIObject

		/// <summary>
		/// Created under the gold root on tap and destroyed when either response handler runs.
		/// </summary>
		private GameObject dummyObj;

		private Vector3 targetPosition;

		// 3Dオブジェクトに付いている配置ID
		public long Id { get; private set; }

		// マスターデータ
		private Model.Master.ParsedTownFindMaterial masterTownFind;	// 配置マスターデータ

		private RealtimePlayerAllControl realtimePlayerAllControl;

		private void Awake()
		{
			this.tapFlag = false;
		}

		private void OnDestroy()
		{
			if (this.townUIPanel3DTo2D != null)
			{
				Destroy(this.townUIPanel3DTo2D.gameObject);
				this.townUIPanel3DTo2D = null;
			}
		}

		private void Update()
		{
			// Nothing happens until Set has supplied master data; Set also disables this
			// component, so Update runs only once it is enabled again.
			if (this.masterTownFind == null)
			{
				// データ取れてない

				return;
			}

			bool animalHide = false;
			if (this.town != null)
			{
				// Both flags are combined with a non-short-circuit |, so both calls always run;
				// the object counts as hidden when either is true.
				animalHide = this.town.GetAnimalHideFlag() | Town2.GetTownDetailModeFlag();
				if (this.townDetailModeFlagOld == null)
				{
					this.townDetailModeFlagOld = animalHide;

					// 透明状態は想定していない
					TownUtility.SetChildParticleSystem(gameObject.transform, !this.townDetailModeFlagOld.Value);
					NGUITools.SetActiveChildren(this.gameObject, (bool)!this.townDetailModeFlagOld.Value);
				}
				else if (this.townDetailModeFlagOld.Value != animalHide)
				{
					this.townDetailModeFlagOld = animalHide;

					// 透明状態は想定していない
					NGUITools.SetActiveChildren(this.gameObject, (bool)!this.townDetailModeFlagOld.Value);
					TownUtility.SetChildParticleSystem(gameObject.transform, !this.townDetailModeFlagOld.Value);
				}
			}

			if (this.townUIPanel3DTo2D != null)
			{
				if (animalHide == false)
				{
					GameObject player = this.realtimePlayerAllControl.GetPlayerGameObject(UniqueComponent<gv>.Instance.UserData.UserId.ToString());
					if (player != null)
					{
						// Only item categories are picked up automatically when the local player
						// comes within CollisionRadius.
						if ((PlacementPointData.TownFindCategory)this.masterTownFind.Category == PlacementPointData.TownFindCategory.Item_Small ||
						    (PlacementPointData.TownFindCategory)this.masterTownFind.Category == PlacementPointData.TownFindCategory.Item_Large)
						{

							if (TownUtility.Near(this.gameObject.transform.position, player.transform.position, CollisionRadius) == true)
							{
								// 自分が配置物の近くにいる場合には勝手に反応を行う
								onTap();
							}
						}
					}
					
				}
				
				// 3dコライダー
				Vector3 leftPos = new Vector3(this.gameObject.transform.position.x - this.collision3DSize.x / 2.0f,
				                              this.gameObject.transform.position.y + this.collision3DSize.y / 2.0f,
				                              this.gameObject.transform.position.z);

				Vector3 rightPos = new Vector3(this.gameObject.transform.position.x + this.collision3DSize.x / 2.0f,
				                               this.gameObject.transform.position.y - this.collision3DSize.y / 2.0f,
				                               this.gameObject.transform.position.z);

				leftPos = this.camera3d.WorldToScreenPoint(leftPos);
				rightPos = this.camera3d.WorldToScreenPoint(rightPos);

				// 3dコライダー画面サイズに合わせて2dコライダーのサイズを指定する
				float width = Mathf.Abs(leftPos.x - rightPos.x);
				float height = Mathf.Abs(leftPos.y - rightPos.y);

				//サイズは元々の大きさから小さくならない
				if (width < this.collisionLimit2DSize.x)
				{
					width = this.collisionLimit2DSize.x;
				}
				if (height < this.collisionLimit2DSize.y)
				{
					height = this.collisionLimit2DSize.y;
				}

				//元々の大きさによる倍率を計算
				width /= this.collisionLimit2DSize.x;
				height /= this.collisionLimit2DSize.y;

				//コライダーの大きさを倍率で変更
				this.townUIPanel3DTo2D.gameObject.transform.localScale = new Vector3(width, height, 1.0f);

				// あたり判定用コライダーをプレハブの座標に持ってくる
				this.townUIPanel3DTo2D.SetPosition(new Vector3(
					this.gameObject.transform.position.x + this.collisionOffset3D.x,
					this.gameObject.transform.position.y + this.collisionOffset3D.y,
					this.gameObject.transform.position.z));
			}
		}

		// 2dコライダー作る(1回だけ)
		private void setTownUIPanel3DTo2D()
		{
			if (this.townUIPanel3DTo2D == null)
			{
				// 3Dオブジェクトと同じ座標のコライダーを作成する
				this.townUIPanel3DTo2D = TownUtility.Create3DTo2DButtonObject(this.camera3d, this.camera2d, this.root2d, onTap, this.collisionLimit2DSize);
				this.townUIPanel3DTo2D.gameObject.name = "PlacementCollider";
			}
		}

		// 2dコライダータップ
		public void onTap()
		{
			// Placement.ApiBusy is checked and set by every placed object, so only one pickup
			// request is in flight at a time.
			if (Placement.ApiBusy == true)
			{
				return;
			}

			if (this.tapFlag == true)
			{
				return;
			}

			if (Town2.GetTownDetailModeFlag() == true)
			{
				return;
			}

			if (this.masterTownFind == null)
			{
				return;
			}

			GameObject gobj = gameObject;

			RealTimeData myData = Bellero.Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.GetUserData(UniqueComponent<gv>.Instance.UserData.UserId);

			if (myData != null)
			{
				// The id sent to the server is parsed from the GameObject's name, not taken from
				// Id; 0 stops the tap.
				long id = (long)Placement.ObjectNameToId(gobj.name);
				if (id != 0)
				{
					if (this.tapFlag == true)
					{
						return;
					}

					if (Placement.ApiBusy == true)
					{
						return;
					}

					// Both locks are taken before the request, so repeated taps or auto-pickups in
					// later frames return early.
					this.tapFlag = true;
					Placement.ApiBusy = true;

					if (this.animalTapAction != null)
					{
						this.animalTapAction();
					}

					Sound.PlaySE("SE_UI_Menu_Fix");

					// 判定用ダミーオブジェクト作る(リザルトパーティクルは近いと判定領域外に出てしまうので改善)
					if (this.dummyObj == null)
					{
						this.dummyObj = new GameObject();
						TownUtility.ChangeParent(this.dummyObj.transform, this.placementGoldRoot.gameObject.transform);
					}

					this.targetPosition = gobj.transform.position;

					// This object is the listener, so OnHomeTakeFind or OnHomeTakeFindFailed runs
					// when the request ends.
					Network.RequestHelper.HomeTakeFind(this, id.ToString(), null);
				}
			}
		}

		public void OnHomeTakeFind(Network.HomeTakeFindResponse response)
		{
			if (this.dummyObj != null)
			{
				Destroy(this.dummyObj);
				this.dummyObj = null;
			}

			// The amount shown comes from the master Count, not from the response; types without
			// an effect, such as Item, just destroy the object.
			switch ((PlacementPointData.TownFindType)this.masterTownFind.Type)
			{
			case PlacementPointData.TownFindType.Gold:
				goldPickup(this.masterTownFind.Count);
				break;
			case PlacementPointData.TownFindType.Exp:
				expPickup(this.masterTownFind.Count, "Label_TownFind_Exp");
				break;
			case PlacementPointData.TownFindType.Hearty:
				expPickup(this.masterTownFind.Count, "Label_TownFind_Hearty_Exp");
				break;
			case PlacementPointData.TownFindType.Equipment:
				expPickup(this.masterTownFind.Count, "Label_TownFind_Equipment_Exp");
				break;
			default:
				Destroy(this.gameObject);
				break;
			}

			Placement.ApiBusy = false;
		}

		public void OnHomeTakeFindFailed(string errorCode)
		{
			if (dummyObj != null)
			{
				Destroy(dummyObj);
				dummyObj = null;
			}

			// On failure the object is removed without any effect.
			Destroy(gameObject);

			Placement.ApiBusy = false;

		}

		// お金の配置物取得時（エンブレムとおなじ演出）
		private void goldPickup(long gold)
		{
			// The gold effect starts at the tap position, and its Set reparents it under its own
			// gold root.
			GameObject goldobj = GameObject.Instantiate(placementResultGold) as GameObject;
			if(goldobj != null)
			{
				goldobj.transform.position = targetPosition;
				PlacementResultGold placeGold = goldobj.GetComponent<PlacementResultGold>();
				if(placeGold != null)
				{
					placeGold.Set(gold,targetPosition);
				}
			}

			DestroyMyObject();
		}

		// 経験値取得時の演出
		private void expPickup(long exp,string localizationKey)
		{
			GameObject expobj = GameObject.Instantiate(placementResultExp) as GameObject;
			if(expobj != null)
			{
				expobj.SetActive(true);
				// The localized text is a format string whose first placeholder receives the
				// amount.
				TownUtility.SetUILabelText(expobj,null,string.Format(Localization.Get(localizationKey), exp));
				Sound.PlaySE("SE_UI_Get_Exp");
				TownUIPanel3DTo2D textPanel = expobj.GetComponent<TownUIPanel3DTo2D>();
				if (textPanel != null)
				{
					expobj.transform.position = targetPosition;
					textPanel.Initialize(TownCamera2.Get3DCamera(), TownCamera2.Get2DCamera(), this.root2d);
					textPanel.SetPosition(targetPosition);
				}
				TownUtility.TweenStartChildren(expobj.transform);
			}

			DestroyMyObject();
		}

		private void DestroyMyObject()
		{
			// Animal categories stay in the scene and are only renamed; items and every other
			// category are destroyed. tapFlag stays set, so a kept animal cannot request again.
			if ((PlacementPointData.TownFindCategory)this.masterTownFind.Category != PlacementPointData.TownFindCategory.Animal_ChimuChimu &&
			    (PlacementPointData.TownFindCategory)this.masterTownFind.Category != PlacementPointData.TownFindCategory.Animal_KinKin &&
			    (PlacementPointData.TownFindCategory)this.masterTownFind.Category != PlacementPointData.TownFindCategory.Animal_KenKen &&
			    (PlacementPointData.TownFindCategory)this.masterTownFind.Category != PlacementPointData.TownFindCategory.Animal_Sobi)
			{
				Destroy(this.gameObject);
			}
			else
			{
				this.gameObject.name = "deleteObject";
			}
		}

		// お手伝い取得可能な動物が押されたドン！
		System.Action animalTapAction;
		/// <summary>
		/// The callback runs in onTap after the locks are taken and before the request.
		/// </summary>
		public void SetTap(System.Action animalTapAction)
		{
			this.animalTapAction = animalTapAction;
		}

		[SerializeField]
		private Town2 town;
		/// <summary>
		/// Last applied hidden state; null until Update first applies visibility, after which it
		/// acts only on a change.
		/// </summary>
		private bool? townDetailModeFlagOld = null;

		// 初期化
		public void Set(long userFindMaterialId, RealtimePlayerAllControl playerAllControl, Model.Master.ParsedTownFindMaterial mTownFind)
		{
			this.realtimePlayerAllControl = playerAllControl;
			this.Id = userFindMaterialId;
			this.enabled = false;
			this.masterTownFind = mTownFind;
			// The collider is created only if none exists, so calling Set again keeps the first
			// one.
			setTownUIPanel3DTo2D();
		}
		[SerializeField]
		private float CollisionRadius = 5f;
	}
}
