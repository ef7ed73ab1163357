/*
 * Flies a gold pickup effect from where it was spawned to the on-screen gold label and credits the
 * amount to the gold root on arrival. Set reparents the object under the gold root, computes a
 * world-space target for the label, gives an initial push and starts the particles. Update waits
 * moveStartTime seconds, then each frame recomputes the target so it follows the label, adds the
 * decaying push and lerps toward the target. It credits the gold and destroys itself when within
 * one unit or after moveSecond seconds.
 */
using UnityEngine;

namespace Next
{
	// Goldが飛んでいく 
	public class PlacementResultGold : MonoBehaviour
	{
		// =================================================================================================
		// inspector

		[SerializeField]
		private PlacementGoldRoot placementGoldRoot;					// 収集物手持ち金額表示UIObject
		[SerializeField]
		private float moveSecond;										// 移動する時間
		private Vector3 targetPosition;									// 移動先座標(2dカメラの3d座標にしてコライダー取りの座標に補正)
		private float startTime;										// 出した瞬間の時間

		[SerializeField]
		private ParticleSystem particleSystemObj;						// このオブジェクトのパーティクルシステム
		[SerializeField]
		private Camera cameraObj;
		[SerializeField]
		private float moveStartTime;									// 移動開始する時間
		private float moveStartTimeWork;								// ↑の演算用変数
		private bool moveflag;											// 移動開始フラグ

		private float lifeTime;											// 表示してからかかった時間

		private bool startFlag;											// 動いてたらtrueにする演算用
		private Vector3 fource;											// 加速値

		private long gold;

		private void Awake()
		{
			startFlag = false;
		}

		private void Update()
		{
			// Destroy is deferred, so the rest of this frame still runs.
			if (cameraObj.enabled == false)
			{
				Destroy(gameObject);
			}

			if(startFlag == false)
			{
				return;
			}

			setTarget();

			moveStartTimeWork += Time.deltaTime;
			if(moveStartTimeWork < moveStartTime)
			{
				return;
			}

			if(moveflag == false)
			{
				moveflag = true;
				startTime = Time.timeSinceLevelLoad;
				lifeTime = 0.0f;
			}

			NGUITools.SetChildLayer(gameObject.transform, LayerMask.NameToLayer("3DForeground"));
			NGUITools.SetLayer(gameObject, LayerMask.NameToLayer("3DForeground"));

			transform.position += fource;
			// The push shrinks geometrically: 2 units in the first frame, then 1.8, 1.62 and so
			// on.
			fource *= 0.9f;
			float time = Time.timeSinceLevelLoad - startTime;
			float lerp = time / moveSecond;

			lifeTime += Time.deltaTime;

			if (lifeTime < moveSecond)
			{
				// The fraction grows from 0 toward 1 over moveSecond while starting from the
				// current position each frame, so the approach speeds up near the end.
				transform.position = Vector3.Lerp(transform.position, targetPosition, lerp);

				if (TownUtility.Near(transform.position, targetPosition, 1.0f) == true)
				{
					placementGoldRoot.AddGold(gold);
					Destroy(gameObject);
				}
			}
			else
			{
				placementGoldRoot.AddGold(gold);
				Destroy(gameObject);
			}
		}

		public void Set(long gold,Vector3 pos)
		{
			TownUtility.ChangeParent(gameObject.transform, placementGoldRoot.gameObject.transform);
			this.gold = gold;
			moveflag = false;
			moveStartTimeWork = 0.0f;
			setTarget();
			setForce();
			particleSystemObj.Play();
			gameObject.SetActive(true);
			startFlag = true;
		}

		private Vector3 HitScrollCollider(Vector2 pos)
		{
			// コライダー取りをスクロールプレーンにする
			Ray ray = TownCamera2.Get3DCamera().ScreenPointToRay(pos); 
			Vector3 hit;
			if (((ray.direction.y < 0.0f) && (ray.origin.y > 0.0f)))
			{
				float s;
				// Intersects the ray with the plane y = 0: for origin height 10 and direction y of
				// -0.5, s is 2 and the hit lies 20 along the ray at height 0. Rays that do not
				// point down from above fall back to the screen coordinates.
				s = 1.0f / Vector3.Dot( new Vector3( 0, -1, 0 ), ray.direction );
				hit = ray.origin + ray.direction * ( s * ray.origin.y );
			}
			else
			{
				hit = new Vector3(pos.x,pos.y,0.0f);
			}
			
			return hit;
		}

		private void setTarget()
		{
			Vector3 savePos = gameObject.transform.position;
		
			targetPosition = placementGoldRoot.GetGoldLabelPosition();
			targetPosition = TownCamera2.Get2DCamera().WorldToScreenPoint(targetPosition);
		
			gameObject.transform.position = HitScrollCollider(new Vector2(targetPosition.x,targetPosition.y)); // 金UIの座標情報がスクロールプレーンのワールド座標になる
		
			// カメラ前方の奥行きを求める(奥行きがないとimageParticleは描画されない)
			gameObject.transform.LookAt(TownCamera2.Get3DCamera().transform.position);
			float cameraDistance = Vector3.Distance(TownCamera2.Get3DCamera().transform.position,gameObject.transform.position);
			// Translate moves along local back, away from the camera after LookAt, so the target
			// ends on the same line of sight at twice the camera distance.
			gameObject.transform.Translate(Vector3.back * cameraDistance);
			targetPosition = gameObject.transform.position;

			gameObject.transform.eulerAngles = Vector3.zero;
		
			gameObject.transform.position = savePos;
		}

		private void setForce()
		{
			gameObject.transform.LookAt(targetPosition);

			// 放物線っぽい動きにしてみる
			fource = gameObject.transform.position.normalized * 2.0f;

			gameObject.transform.eulerAngles = Vector3.zero;
		}
	}

}
