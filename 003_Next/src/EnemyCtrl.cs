/*
 * Runs an enemy character on top of CharacterCtrl. Initialize stores the status and puts movement
 * and rotation on the enemy time-scale group with the TimeScale made there. It also adds the
 * status and transform to BattleViewData, adds the normal and skill attack event components, and
 * registers this class's methods as CharacterCtrl's damage hooks. Update does nothing until a
 * model exists and Initialize has set IsSetup, so Initialize must run first. Through the hooks,
 * damage is recorded, HP drops outside multi battles, a damage motion may play, player hits update
 * combo and score, the finish event runs on becoming dying, and the flinch gauge drains.
 */
using Next.AntiCheatSystem;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// 敵キャラ制御クラス。
	/// </summary>
	public class EnemyCtrl : CharacterCtrl 
	{
		[SerializeField]
		private ModelLoader RefModelLoader;

		// 敵のステータス情報.
		private CharacterStatus enemyStatus;

		public ModelLoader ModelLoader
		{
			get { return RefModelLoader; }
		}

		public UiAttributeIcon AttributeIcon { get; set; }

		/// <summary>
		/// Stays at Vector3.zero until a caller assigns DeadLinePosition.
		/// </summary>
		private Vector3 deadLinePosition = Vector3.zero;

		/// <summary>
		/// 死亡ライン座標。
		/// </summary>
		public Vector3 DeadLinePosition
		{
			get { return deadLinePosition; }
			set { deadLinePosition = value; }
		}

		/// <summary>
		/// 更新。
		/// </summary>
		protected override void Update()
		{
			// Both guards return before base.Update, so neither the base per-frame logic nor the
			// enchant timers run before a model is loaded and Initialize has finished.
			if(this.Model == null) return;
			if(IsSetup == false) return;
			base.Update();

			this.UpdateEnchantTime();
		}

		/// <summary>
		/// 初期化。
		/// </summary>
		/// <param name="status">敵のステータス情報</param>
		public void Initialize(CharacterStatus status)
		{
			// ステータスをセット
			this.status = status;

			// ローカルタイムスケールを取得
			this.TimeScaleGroup = TimeCtrl.Group.Enemy;
			// The move and rotate controllers get the enemy group and the TimeScale created below,
			// so enemy-wide time changes reach movement and rotation together.
			this.MoveCtrl.TimeScaleGroup = this.TimeScaleGroup;
			this.RotateCtrl.TimeScaleGroup = this.TimeScaleGroup;

			this.LocalTimeScale = new TimeScale();
			this.MoveCtrl.LocalTimeScale = this.LocalTimeScale;
			this.RotateCtrl.LocalTimeScale = this.LocalTimeScale;

			Status.BaseType = Constant.BaseModelType.Monster;

			// デフォルトでニュートラルにセット
			SwitchCommand(Constant.CmdType.Neutral);

			// UIバトルビューに自身のステータス情報とモデルのTransformをセット
			BattleViewData.Instance.EnemyStatusList.Add(Status);
			// The status and the transform are added in the same call, one entry in each list per
			// Initialize.
			BattleViewData.Instance.EnemyModelTransList.Add(this.transform);

			// アクティブスキル発動可能状態に
			Status.IsExecuteActiveSkill = true;

			// 通常技攻撃チェック対象を呼び込んで、格納する
			this.OnNormalAttackEvent = this.gameObject.AddComponent<EnemyNormalAttackEvent>();

			// ファイナル（必殺）技攻撃チェック対象を呼び込んで、格納する
			this.OnSkillAttackEvent = this.gameObject.AddComponent<EnemySkillAttackEvent>();

			// コールバックメソッドの登録

			// CharacterCtrlのダメージ計算後に呼ばれるメソッド登録
			CharacterTakeDamageFilter = this.TakeDamageFilter;

			// CharacterCtrlのダメージ値をステータスに反映させるメソッド登録
			CharacterDamageFilter = EnemyDamageFilter;

			// CharacterCtrlの死亡時に呼ばれるメソッド登録
			CharacterDeadEventFilter = EnemyDeadEventFilter;

			// CharacterCtrlの受けたダメージを記録するメソッド登録
			CharacterSetDamagedInformation = EnemySetDamagedInformation;

			// CharacterCtrlのダメージモーションを検査してから再生するメソッド登録
			CharacterDamageMotionFilter = EnemyDamageMotionFilter;

			// CharacterCtrlの被攻撃イベント時に呼ばれるメソッド登録
			CharacterAttackedFilter = EnemyAttackedFilter;

			// CharacterCtrlの定常ダメージ処理
			CharacterFinisedDamageEventFilter = EnemyFinisedDamageEventFilter;

			// CharacterCtrlのダメージ処理を行うかどうかを判定する処理追加
			IsTakeDamageFilter = CheckDamageEventDefault;

			// Set last, so Update starts its work only after every hook and attack component above
			// is in place.
			IsSetup = true;
		}

		/// <summary>
		/// ダメージモーションの再生.
		/// </summary>
		/// <param name="motionType">モーション種別</param>
		public void PlayDamageAnimation(Constant.DamageMotionType motionType)
		{
			// No motion plays while IsDamageMotion is false or while the flinch gauge is emptied,
			// so the stun animation is not overwritten.
			if (this.IsDamageMotion == false)
			{
				return;
			}

			if (this.Status.FlinchingAmount.IsFlinching)
			{
				return;
			}

			this.PlayDamageMotion(motionType);
		}

		/// <summary>
		/// CharacterCtrlの受けたダメージを記録するメソッド
		/// </summary>
		/// <param name="damage">ダメージ量</param>
		public void EnemySetDamagedInformation(int damage)
		{
			// 受けたダメージ記録
			status.LastReceiveDamage = damage;
		}

		/// <summary>
		///  CharacterCtrlのダメージ値をステータスに反映させるメソッド登録
		/// </summary>
		/// <param name="damage">ダメージ量</param>
		public void EnemyDamageFilter(int damage)
		{
			// ダメージ値を減らす
			if(status.IsDying) return;

			// A dying enemy returns before this point and loses no more HP. In Multi battles HP is
			// left untouched here; every other battle type subtracts the damage and clamps.
			if(BattleOptionSetting.Instance.BattleType == Constant.BattleType.Multi)
			{
				// マルチバトルではここでHPを減らさない
			}
			else
			{
				// The subtraction and the clamp run under one lock on the HP object, so other code
				// locking it never sees the unclamped value.
				lock (status.HP)
				{
					status.HP.Value -= damage;
					status.HP.Clamp();
				}
			}

		}

		/// <summary>
		/// CharacterCtrlのダメージモーションを検査してから再生するメソッド登録.
		/// </summary>
		/// <param name="attacker">攻撃者</param>
		/// <param name="motionType">モーション種別</param>
		public void EnemyDamageMotionFilter(CharacterCtrl attacker, Constant.DamageMotionType motionType)
		{
			// A motion plays when the enemy is in Neutral, or when it is in Down and the attacker
			// is using NormalSkill. For example, an enemy in its own NormalSkill command plays
			// none; with a null attacker only Neutral counts.
			var flag = (Command.CurrentType == Constant.CmdType.Neutral);
			if (attacker != null)
			{
				// ダウン中に通常技を受けた.
				flag |= (attacker.Command.CurrentType == Constant.CmdType.NormalSkill) && (Command.CurrentType == Constant.CmdType.Down);
			}

			// ニュートラル or ダウン中に通常技を受けた場合はダメージモーションを再生する.
			if (flag)
			{
				this.PlayDamageAnimation(motionType);
			}
		}

		/// <summary>
		/// CharacterCtrlの死亡時に呼ばれるメソッド登録.
		/// </summary>
		public void EnemyDeadEventFilter()
		{
			// 死亡状態なら死亡処理を行う
			if(status.IsDying)
			{
				// OnDead runs only while IsDying is set, and the active timer is reset right after
				// it.
				this.OnDead();
				this.activeTimer.Reset();
			}
		}

		/// <summary>
		/// CharacterCtrlの被攻撃イベント時に呼ばれるメソッド
		/// </summary>
		public void EnemyAttackedFilter(CharacterCtrl attacker, int damage)
		{
			// Only PlayerCtrl attackers that dealt more than zero damage add a combo hit; other
			// attackers and zero-damage hits change nothing.
			var enemyAttacker = attacker as PlayerCtrl;
			if (enemyAttacker && 0 < damage)
			{
				BattleUtility.Instance.ComponentCache.PlayerCombo.OnHit(enemyAttacker);

				enemyAttacker.IsFirstAttack = true;

				// プレイヤー側が味方だった場合
				if (attacker.Status.IsPlayerSide)
				{
					// ダメージ与えた合計を記録
					GameScoreSetting.Instance.GiveDamageTotal += damage;

					// ダメージ与えた回数を記録
					GameScoreSetting.Instance.GiveDamageCount++;

					// The damage total, the hit count and the gauge increase are applied only when
					// the attacker's status is on the player side.
					this.IncreasingAttackedGODGauge(true);
				}
			}
		}

		/// <summary>
		/// CharacterCtrlの定常ダメージ処理.
		/// </summary>
		public void EnemyFinisedDamageEventFilter(int damage, bool oldDyingFlag, CharacterCtrl attacker, Network.SingleBattleEndBattleFinishInfo finishInfo)
		{
			// The finish event runs only on the hit that turns IsDying from false to true; later
			// hits on a dying enemy skip it.
			if (oldDyingFlag == false && this.Status.IsDying)
			{
				this.FinishEvent(attacker, finishInfo);
			}

			// バトル前半+後半仕様
			CheckEnemyHitPointLow();

			// 怯みゲージの減算
			if(Status.FlinchingAmount.TakeDamage(damage))
			{
				// Flinch is called when TakeDamage reports the gauge at or below zero with a
				// positive maximum.
				this.Flinch();
			}
		}
	}
}
