/*
 * Keeps a tappable 2D box collider over an enemy so a tap can select it as the target. Each frame
 * Update checks the target: if it is gone, the object destroys itself, first choosing a random
 * target when the selector has none. Otherwise it looks up the character's attach transform once
 * and moves itself to that point's UI position plus an offset. It then resizes the box from the
 * character's size class. OnClick passes the target to the enemy selector unless the target is
 * dying, the battle is a History arena, or a skill player exists.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// 敵の当たり判定制御クラス。
	/// </summary>
	public class EnemyTargetCtrl : MonoBehaviour 
	{
		#region フィールド

		[SerializeField]
		private Transform AttachTrans;

		/// <summary>
		/// オート中の下部UI(Hpの位置)を加味したOffset.
		/// </summary>
		[SerializeField]
		private Vector3 TargetOffsetEnemy = new Vector3 {x = 0.0f, y = -8.0f, z = 0.0f };
		/// <summary>
		/// ノーマル中の下部UI(Hpの位置)を加味したOffset.
		/// </summary>
		[SerializeField]
		private Vector3 TargetOffsetHuman = new Vector3 { x = 0.0f, y = -52.0f, z = 0.0f };

		/// <summary>
		/// キャラクターサイズによって付与するコライダーサイズ
		/// </summary>
		[SerializeField]
		private List<Vector2> CharacterSizeScaling = new List<Vector2>
		{
			new Vector2(110.0f, 160.0f),		//xs
			new Vector2(130.0f, 190.0f),		//s
			new Vector2(160.0f, 220.0f),		//m
			new Vector2(210.0f, 260.0f),		//l
			new Vector2(250.0f, 300.0f),		//xl
			new Vector2(300.0f, 350.0f),		//xxl
		};

		private CharacterCtrl targetCtrl;

		private BoxCollider2D boxCollider;
		#endregion

		#region プロパティ
		public CharacterCtrl TargetCtrl
		{
			set { targetCtrl = value; }
			get { return targetCtrl; }
		}
		#endregion

		#region パブリックメソッド
		/// <summary>
		/// 更新。
		/// </summary>
		void Update()
		{
			// With no target left, this collider has nothing to follow and is destroyed; a random
			// target is picked only if nothing is selected.
			if (this.TargetCtrl == null)
			{
				if(BattleUtility.Instance.EnemySelector.TargetCharacter == null)
				{
					BattleUtility.Instance.SetRandomTarget(true);
				}

				Destroy(this.gameObject);
				return;
			}

			// 当たり判定の更新
			this.UpdateTouchCollider();
		}

		/// <summary >
		/// ボタン押下イベント。
		/// </summary >
		private void OnClick()
		{
			// すでに死亡状態なら
			if (this.TargetCtrl == null || this.TargetCtrl.Status.IsDying)
			{
				return;
			}

			// In History-type arena battles a tap never changes the target.
			if(BattleOptionSetting.Instance.BattleType == Constant.BattleType.Arena
				&& ArenaUtils.GetSelectArenaType() == Constant.Arena.ArenaType.History)
			{
				return;
			}


			// While SkillState reports a skill player, taps are ignored.
			if(SkillState.IsExistsSkillPlayer)
			{
				return;
			}

			BattleUtility.Instance.EnemySelector.SelectTarget(this.TargetCtrl);
		}

		public void SetAttachTrans()
		{
			// The lookup runs once; after that the cached AttachTrans is reused every frame.
			if (this.AttachTrans != null) return;

			this.AttachTrans = CharacterTargeting.GetAttachTrans(this.TargetCtrl.transform);
		}

		/// <summary >
		/// 当たり判定サイズの設定。
		/// </summary >
		public void SetColliderSize()
		{
			if (this.TargetCtrl == null || this.TargetCtrl.Status == null)
			{
				return;
			}

			this.SetColliderSize(this.TargetCtrl.Status.Size);
		}

		/// <summary >
		/// 当たり判定サイズの設定。
		/// </summary >
		/// <param name="size">サイズ。</param>
		public void SetColliderSize(Constant.Size size)
		{
			if (boxCollider == null)
			{
				boxCollider = this.GetComponent<BoxCollider2D>();
			}

			// The size is the CharacterSizeScaling entry at index (int)size, so the six entries
			// (xs to xxl) must follow the Constant.Size order. A value past the sixth entry throws
			// ArgumentOutOfRangeException.
			this.boxCollider.size = this.CharacterSizeScaling[(int)size];
		}
		#endregion

		#region プロテクテッドメソッド
		/// <summary >
		/// 当たり判定の更新。
		/// </summary >
		protected void UpdateTouchCollider()
		{
			// 対象情報が無かったら
			if (this.TargetCtrl == null)
			{
				this.AttachTrans = null;
				return;
			}

			this.SetAttachTrans();

			// 対象情報があれば
			if (this.AttachTrans != null)
			{
				// 位置を再設定
				this.transform.localPosition = CharacterTargeting.GetUiLocalPosition(this.AttachTrans.position);

				// isEnemy is true when IsAttachedEnemyTrans does not accept the attach transform's
				// name. GetOffset gets this flag along with both serialized offsets.
				var isEnemy = !CharacterTargeting.IsAttachedEnemyTrans(AttachTrans.name);

				// オフセットを考慮してオフセット座標を取得
				var offset = CharacterTargeting.GetOffset(isEnemy, this.TargetOffsetEnemy, this.TargetOffsetHuman);

				// The offset is added after the position is set, so it shifts the collider away
				// from the attach point rather than replacing it.
				this.transform.localPosition += offset;
			}

			// オブジェクトサイズの更新
			this.SetColliderSize();
		}
		#endregion
	}
}
