/*
 * Runs one battle character while the phase is Active. Update fills the active gauge in scaled
 * time and, when it is full, calls OnActivated, which runs the passive skills and may hand the
 * turn to an enemy command behaviour. SwitchCommand sets the current command, enables the matching
 * behaviour and starts a normal attack. Damage and healing share one path, TakeDamage, and the
 * character's kind supplies its steps as delegates. Enchants live in the status's list;
 * UpdateEnchantTime and CheckGuts end them, and CheckRemovableEnchants removes and destroys them.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// 戦闘キャラクター制御(味方 PlayerCtrl と敵 EnemyCtrl の基底). It holds the status, fills the
	/// active gauge, runs the command it is switched to, ticks its enchants and takes damage
	/// through the filters its kind registers:
	/// IsTakeDamageFilter, CharacterTakeDamageFilter (the amount), CharacterDamageFilter (the hit
	/// points), CharacterSetDamagedInformation, CharacterAttackedFilter, CharacterDamageMotionFilter,
	/// CharacterDeadEventFilter and CharacterFinisedDamageEventFilter, in that order.
	/// </summary>
	public class CharacterCtrl : MonoBehaviour
	{
		/// <summary>
		/// 現在のコマンド
		/// </summary>
		public class CommandState
		{
			public Constant.CmdType CurrentType { get; internal set; }
		}

		/// <summary>
		/// 行動ゲージ: full when ActiveTime reaches ActiveTimeMax; the unit then acts in turn.
		/// </summary>
		public class ActiveTimeGauge
		{
			public float ActiveTime { get; set; }
			public float ActiveTimeMax { get; set; }

			public bool IsActive
			{
				// A max of zero or less never counts as full, so a gauge whose max was never set
				// cannot start a turn.
				get { return 0f < ActiveTimeMax && ActiveTimeMax <= ActiveTime; }
			}

			public void Add(float time)
			{
				// Clamped at the max, so an overshoot is dropped. Example: time 0.9, max 1 and
				// Add(0.3) give 1, not 1.2.
				ActiveTime = Mathf.Min(ActiveTime + time, ActiveTimeMax);
			}

			public void Reset()
			{
				ActiveTime = 0f;
			}

			/// <summary>行動を終えてゲージを空にする</summary>
			public void Deactivate()
			{
				Reset();
			}
		}

		/// <summary>通常攻撃の出だしから当たるまでの時間(秒, plain value)</summary>
		private const float NormalAttackHitTime = 0.3f;
		private const string DamageAnimationName = "damage";
		/// <summary>敵の残り耐久が少ないとみなす割合(battle's first and second half)</summary>
		private const float EnemyHitPointLowRate = 0.5f;

		protected CharacterStatus status;
		protected ActiveTimeGauge activeTimer = new ActiveTimeGauge();
		private readonly CommandState command = new CommandState();
		/// <summary>
		/// The behaviour enabled for the current command. Only an enemy's guard sets one here;
		/// SwitchCommand disables the previous one when it changes.
		/// </summary>
		private Behaviour commandBehaviour;
		/// <summary>
		/// Passive recovery gathered by AddPassiveSkillAmountCache and applied as one heal on the
		/// next active Update.
		/// </summary>
		private int passiveSkillAmountCache;
		/// <summary>
		/// Latches once CheckEnemyHitPointLow has fired, so the crosstalk plays at most once for
		/// this character.
		/// </summary>
		private bool isEnemyHitPointLow;

		[SerializeField]
		private CharacterAnimCtrl RefAnimCtrl;

		[SerializeField]
		private ObjectMoveCtrl RefMoveCtrl;

		[SerializeField]
		private ObjectRotateCtrl RefRotateCtrl;

		[SerializeField]
		private BattleScheduler RefScheduler;

		public CharacterStatus Status
		{
			get { return status; }
			set { status = value; }
		}

		/// <summary>敵の情報(味方は null)</summary>
		public WaveEnemyProperty EnemyProperty { get; set; }

		public CommandState Command
		{
			get { return command; }
		}

		public ActiveTimeGauge ActiveTimer
		{
			get { return activeTimer; }
		}

		/// <summary>
		/// モデルのアニメーション制御: the one on the model, else added beside the model's Animator;
		/// without a model an empty "Model" child stands in.
		/// </summary>
		public CharacterAnimCtrl AnimCtrl
		{
			get
			{
				if (RefAnimCtrl == null)
				{
					// Searches inactive children too, so a model that is hidden at the time is
					// still found.
					RefAnimCtrl = GetComponentInChildren<CharacterAnimCtrl>(true);
				}
				if (RefAnimCtrl == null)
				{
					var animator = GetComponentInChildren<Animator>(true);
					if (animator != null)
					{
						RefAnimCtrl = animator.gameObject.AddComponent<CharacterAnimCtrl>();
					}
				}
				ChildObjects.FindOrCreate(this, ref RefAnimCtrl, "Model");
				return RefAnimCtrl;
			}
			set { RefAnimCtrl = value; }
		}

		public ObjectMoveCtrl MoveCtrl
		{
			get
			{
				if (RefMoveCtrl == null)
				{
					RefMoveCtrl = GetComponent<ObjectMoveCtrl>() ?? gameObject.AddComponent<ObjectMoveCtrl>();
					// AttachTrans is set only when the controller is first found or added here.
					RefMoveCtrl.AttachTrans = transform;
				}
				return RefMoveCtrl;
			}
		}

		public ObjectRotateCtrl RotateCtrl
		{
			get
			{
				if (RefRotateCtrl == null)
				{
					RefRotateCtrl = GetComponent<ObjectRotateCtrl>() ?? gameObject.AddComponent<ObjectRotateCtrl>();
				}
				return RefRotateCtrl;
			}
		}

		/// <summary>敵の行動スケジューラー</summary>
		public BattleScheduler Scheduler
		{
			// Caches the result of GetComponent. While that result is null, each read looks again.
			get { return RefScheduler != null ? RefScheduler : (RefScheduler = GetComponent<BattleScheduler>()); }
			set { RefScheduler = value; }
		}

		/// <summary>モデル</summary>
		public GameObject Model { get; set; }
		/// <summary>影</summary>
		public GameObject Shadow { get; set; }
		/// <summary>スキル使用可能時のオーラ</summary>
		public EffectCtrl SkillAura { get; set; }

		public TimeCtrl.Group TimeScaleGroup { get; set; }
		public TimeScale LocalTimeScale { get; set; }

		/// <summary>戦闘での定位置</summary>
		public Vector3 InitialPositon { get; set; }

		/// <summary>初期化が終わったか</summary>
		public bool IsSetup { get; set; }
		/// <summary>ダメージモーションを再生するか</summary>
		public bool IsDamageMotion { get; set; }
		/// <summary>自動でスキルを使うか</summary>
		public bool IsEnableAutoSkill { get; set; }

		public IAttackEvent OnNormalAttackEvent { get; set; }
		public IAttackEvent OnSkillAttackEvent { get; set; }

		public Func<bool> IsTakeDamageFilter { get; set; }
		public Func<int, CharacterCtrl, int> CharacterTakeDamageFilter { get; set; }
		public Action<int> CharacterDamageFilter { get; set; }
		public Action<int> CharacterSetDamagedInformation { get; set; }
		public Action<CharacterCtrl, int> CharacterAttackedFilter { get; set; }
		public Action<CharacterCtrl, Constant.DamageMotionType> CharacterDamageMotionFilter { get; set; }
		public Action CharacterDeadEventFilter { get; set; }
		public Action<int, bool, CharacterCtrl, Network.SingleBattleEndBattleFinishInfo> CharacterFinisedDamageEventFilter { get; set; }

		/// <summary>
		/// Defaults: the Other time group, a fresh local scale, and damage motions on.
		/// </summary>
		public CharacterCtrl()
		{
			LocalTimeScale = new TimeScale();
			TimeScaleGroup = TimeCtrl.Group.Other;
			IsDamageMotion = true;
		}

		protected virtual void Update()
		{
			// Nothing runs without a status, without a PhaseManager, or outside the Active phase.
			// This includes the cached passive heal, which waits until the battle returns to
			// Active.
			if (status == null || PhaseManager.Instance == null || PhaseManager.Instance.NowPhaseType != Constant.PhaseType.Active)
			{
				return;
			}

			if (passiveSkillAmountCache != 0)
			{
				// The cache is cleared before TakeDamage, so any amount added during that call
				// waits for the next frame. Example: passive heals of 30 and 20 in one frame
				// become a single TakeDamage(-50), that is, a recovery of 50.
				int amount = passiveSkillAmountCache;
				passiveSkillAmountCache = 0;
				TakeDamage(-amount, null, Constant.AttackType.None, Constant.AttackRangeType.None, Constant.FinishType.Normal, Constant.DamageType.Recover, Constant.DamageMotionType.None);
			}

			// A dying character's gauge stays still. A full gauge also stops filling, so
			// OnActivated runs once per fill until something empties the gauge.
			if (status.IsDying || activeTimer.IsActive)
			{
				return;
			}

			// Example: a group delta of 0.016, a local scale of 1 and a speed rate of 1.5 add
			// 0.024 to the gauge.
			float delta = TimeCtrl.GetDeltaTime(TimeScaleGroup) * LocalTimeScale.Scale * GetSpeedRate();
			if (command.CurrentType == Constant.CmdType.Guard)
			{
				// While guarding, the guard event computes the new gauge value from the old one,
				// the frame's delta and the temporal recover rate. Add(0f) then only clamps that
				// value to the max.
				activeTimer.ActiveTime = CharacterGuardEvent.ActiveGaugeRecoverFilter(activeTimer.ActiveTime, delta, status.TemporalActiveGaugeRecoverRate);
				activeTimer.Add(0f);
			}
			else
			{
				activeTimer.Add(delta);
			}

			if (activeTimer.IsActive)
			{
				OnActivated();
			}
		}

		/// <summary>
		/// 行動ゲージが満ちた(one turn): the passive skills act; a command of its own (a guard) takes
		/// the turn, otherwise the gauge stays full until the auto battle lets the unit act.
		/// </summary>
		protected virtual void OnActivated()
		{
			ExecutePassiveSkills();
			// Only a command behaviour of type EnemyCmdBase takes the turn itself and empties the
			// gauge. In every other case the gauge is left full for outside code to act on.
			var enemyCommand = commandBehaviour as EnemyCmdBase;
			if (enemyCommand != null)
			{
				enemyCommand.OnActivate();
				activeTimer.Deactivate();
			}
		}

		private void ExecutePassiveSkills()
		{
			// Ability patterns (true) run before the other patterns (false).
			foreach (bool isAbility in new[] { true, false })
			{
				foreach (var pattern in PassiveSkillUtility.GetPatterns(status, isAbility))
				{
					// Each pattern's target enchant type is cleared before its effect is read from
					// the status.
					pattern.SetTargetEnchantType(Constant.EnchantType.None);
					var effect = pattern.GetEffect(status);
					if (effect != null)
					{
						effect.Execute(this);
					}
				}
			}
		}

		/// <summary>速度の効果による行動ゲージの倍率</summary>
		private float GetSpeedRate()
		{
			float rate = 1f;
			foreach (var enchant in status.Enchants)
			{
				// Only speed enchants with Ratio or DecreaseFixed values count. Their factors
				// multiply together, and the product is floored at 0, so a large slow stops the
				// gauge rather than draining it.
				if (enchant == null || !(enchant is CharacterEnchantSpeed)) continue;
				if (enchant.ValueType == Constant.ValueType.Ratio || enchant.ValueType == Constant.ValueType.DecreaseFixed)
				{
					rate *= DamageCalculator.CalcValue(enchant.ValueType, enchant.Amount);
				}
			}
			return Mathf.Max(0f, rate);
		}

		/// <summary>
		/// 付与効果の時間を進め、終わった効果を外す
		/// </summary>
		public void UpdateEnchantTime()
		{
			// The loop runs over a copy of the list, so it is not disturbed if the list changes
			// while each enchant's time is updated.
			foreach (var enchant in status.Enchants.ToArray())
			{
				if (enchant != null)
				{
					enchant.UpdateInferenceAndRestTime(this);
				}
			}
			CheckRemovableEnchants(true);
		}

		/// <summary>
		/// 終わった付与効果を外す. With isSendRemoved a co-op battle tells the other players.
		/// </summary>
		public void CheckRemovableEnchants(bool isSendRemoved)
		{
			// Null entries count as removable alongside ended enchants, so one call also clears
			// out nulls.
			var removed = status.Enchants.FindAll(x => x == null || x.IsEnd);
			if (removed.Count == 0)
			{
				return;
			}
			status.Enchants.RemoveAll(x => removed.Contains(x));

			foreach (var enchant in removed)
			{
				if (enchant == null)
				{
					continue;
				}
				enchant.DestroyEffectAndRevertColor(this);
				// The removal is sent only in a Multi battle and only when asked. Player-side
				// units are named by their form id, enemies by their wave enemy id.
				if (isSendRemoved && BattleOptionSetting.Instance != null && BattleOptionSetting.Instance.BattleType == Constant.BattleType.Multi)
				{
					if (status.IsPlayerSide)
					{
						MultiBattleEnchantDetector.SendRemovableCharacterEnchant(MultiBattleParty.Instance.User.UserId, status.CharacterFormId, enchant.Type);
					}
					else
					{
						MultiBattleEnchantDetector.SendRemovableEnemyEnchant(MultiBattleParty.Instance.User.UserId, EnemyProperty.WaveEnemyId, enchant.Type);
					}
				}
				// Destroyed after its effect is removed and its colour restored, which uses the
				// character.
				Destroy(enchant);
			}
		}

		/// <summary>
		/// コマンドを切り替える. A normal attack starts at once; an enemy's guard runs on its
		/// EnemyGuardCmd, which is on only while the command is Guard.
		/// </summary>
		public void SwitchCommand(Constant.CmdType type)
		{
			var previous = commandBehaviour;
			command.CurrentType = type;
			commandBehaviour = null;
			// The status is read only for Guard. A player-side guard has no behaviour here.
			if (type == Constant.CmdType.Guard && !status.IsPlayerSide)
			{
				commandBehaviour = GetComponent<EnemyGuardCmd>() ?? gameObject.AddComponent<EnemyGuardCmd>();
			}

			// The old behaviour is disabled only when it differs from the new one, so Guard
			// followed by Guard keeps the same EnemyGuardCmd enabled.
			if (previous != null && previous != commandBehaviour)
			{
				previous.enabled = false;
			}
			if (commandBehaviour != null)
			{
				commandBehaviour.enabled = true;
			}

			if (type == Constant.CmdType.NormalAttack)
			{
				// An attached attack event replaces the built-in NormalAttack coroutine.
				if (OnNormalAttackEvent != null)
				{
					OnNormalAttackEvent.OnExecute();
				}
				else
				{
					StartCoroutine(NormalAttack());
				}
			}
		}

		/// <summary>
		/// 通常攻撃: the first living target (for the player's side the selected enemy, else a
		/// random opponent) takes the hit, then the unit goes back to neutral.
		/// </summary>
		public IEnumerator NormalAttack()
		{
			var target = GetAttackTarget();
			if (target != null)
			{
				// The target list is narrowed to this one target.
				status.TargetCharacters.Clear();
				status.TargetCharacters.Add(target);

				float waitTime = NormalAttackHitTime;
				// Waits in the character's own scaled time, so slowing its group delays the hit.
				while (0f < waitTime)
				{
					waitTime -= TimeCtrl.GetDeltaTime(TimeScaleGroup) * LocalTimeScale.Scale;
					yield return null;
				}

				// Both sides are checked again, because either may have fallen during the wait.
				if (target != null && !target.Status.IsDying && !status.IsDying)
				{
					target.TakeDamage(DamageCalculator.CalcNormalAttackDamage(this, target), this, status.AttackType, status.AttackRangeType,
						Constant.FinishType.Normal, 0, Constant.DamageMotionType.None);
				}
			}

			// Returns to Neutral only if no other command was switched in meanwhile. A skill
			// started during the wait is therefore not cut short.
			if (command.CurrentType == Constant.CmdType.NormalAttack)
			{
				SwitchCommand(Constant.CmdType.Neutral);
			}
		}

		/// <summary>攻撃対象</summary>
		public CharacterCtrl GetAttackTarget()
		{
			// Order: the first living character already in the status's target list; then, for the
			// player's side, the enemy selector's choice; then a random pick. The result may still
			// be null.
			var target = status.TargetCharacters.Find(x => x != null && !x.Status.IsDying);
			if (target == null && status.IsPlayerSide && BattleUtility.Instance != null && BattleUtility.Instance.EnemySelector != null)
			{
				target = BattleUtility.Instance.EnemySelector.TargetCharacter;
			}
			if (target == null || target.Status.IsDying)
			{
				// The negation of IsPlayerSide is passed to the selector.
				target = TargetCharacterSelector.GetRandomTarget(!status.IsPlayerSide);
			}
			return target;
		}

		/// <summary>行動できない状態にする</summary>
		public void Deactivate()
		{
			activeTimer.Deactivate();
		}

		/// <summary>
		/// ダメージを受ける(負の値は回復)
		/// </summary>
		public void TakeDamage(int damage, CharacterCtrl attacker, Constant.AttackType attackType, Constant.AttackRangeType attackRangeType,
			Constant.FinishType finishType, Constant.DamageType damageType, Constant.DamageMotionType damageMotionType)
		{
			if (IsTakeDamageFilter != null && !IsTakeDamageFilter())
			{
				return;
			}

			// Read before the HP changes, so the last step can tell whether this hit is the one
			// that brought the character down.
			bool oldDyingFlag = status.IsDying;
			// Only real damage passes through the amount filter. Zero and negative amounts (heals)
			// skip shields and guard reduction.
			if (0 < damage && CharacterTakeDamageFilter != null)
			{
				damage = CharacterTakeDamageFilter(damage, attacker);
			}

			if (CharacterDamageFilter != null)
			{
				CharacterDamageFilter(damage);
			}
			// Runs after the HP step, so a guts enchant catches the very hit that emptied the HP.
			CheckGuts();

			if (CharacterSetDamagedInformation != null)
			{
				CharacterSetDamagedInformation(damage);
			}

			if (attacker != null)
			{
				var hitCounter = GetComponent<HitCounter>();
				if (hitCounter != null)
				{
					hitCounter.Hit(attacker);
				}
			}

			if (DamagePopupCreator.Instance != null)
			{
				// With no attacker there is no element comparison.
				var advantage = attacker != null
					? DamageCalculator.Element.CheckAdvantageousElement(attacker.Status.Element, status.Element)
					: Constant.ElementAdvantageType.None;
				// The popup shows the size of the change, so a heal of -50 shows 50.
				DamagePopupCreator.Instance.CreateDamagePopup(transform.position, Mathf.Abs(damage), advantage, damageType, false);
			}

			if (CharacterAttackedFilter != null)
			{
				CharacterAttackedFilter(attacker, damage);
			}
			// The damage motion runs only for positive damage; heals never make a character
			// flinch.
			if (0 < damage && CharacterDamageMotionFilter != null)
			{
				CharacterDamageMotionFilter(attacker, damageMotionType);
			}
			if (CharacterDeadEventFilter != null)
			{
				CharacterDeadEventFilter();
			}
			if (CharacterFinisedDamageEventFilter != null)
			{
				CharacterFinisedDamageEventFilter(damage, oldDyingFlag, attacker, CreateFinishInfo(attacker, finishType));
			}
		}

		private Network.SingleBattleEndBattleFinishInfo CreateFinishInfo(CharacterCtrl attacker, Constant.FinishType finishType)
		{
			// With no attacker, the skill id and the weapon type stay 0.
			long skillId = 0;
			long weaponType = 0;
			if (attacker != null)
			{
				weaponType = (long)attacker.Status.Weapon;
				skillId = attacker.GetUsingSkillId();
			}
			return new Network.SingleBattleEndBattleFinishInfo((long)finishType, status.CharacterId, skillId, weaponType);
		}

		/// <summary>The id of the skill the character is using now; 0 when it is using none.</summary>
		public long GetUsingSkillId()
		{
			// Non-zero only while the command is NormalSkill, so a finishing blow from a normal
			// attack records skill id 0.
			var skill = Command.CurrentType == Constant.CmdType.NormalSkill ? Status.GetSkillData() : null;
			return skill != null ? skill.Id : 0;
		}

		/// <summary>
		/// 根性: a guts enchant keeps the character (or the player's party) standing once, with the
		/// hit points its amount gives.
		/// </summary>
		private void CheckGuts()
		{
			// Player units share the party's HP, so for them the party's dying state decides.
			bool isDying = status.IsPlayerSide ? BattleParty.Instance.Status.IsDying : status.IsDying;
			// Only a guts enchant that has not ended counts, and only while the character (or the
			// party) is dying.
			var guts = isDying ? status.Enchants.Find(x => x != null && x.Type == Constant.EnchantType.Guts && !x.IsEnd) : null;
			if (guts == null)
			{
				return;
			}
			CharacterEnchantGuts.Guts(this, guts);
			// Its time is zeroed after it acts, then CheckRemovableEnchants removes whatever
			// counts as ended and tells the co-op party.
			guts.Time = 0f;
			CheckRemovableEnchants(true);
		}

		/// <summary>
		/// ダメージを受ける時の既定のフィルター: invincible takes nothing, a shield lessens the hit,
		/// and a guard lessens it by the guard script's reduction.
		/// </summary>
		public int TakeDamageFilter(int damage, CharacterCtrl attacker)
		{
			// Invincible wins outright: no shield or guard is consulted.
			if (status.IsEnchant(Constant.EnchantType.Invincible))
			{
				return 0;
			}
			// Every shield that has not ended is applied in list order, each to the amount left by
			// the ones before it.
			foreach (var enchant in status.Enchants)
			{
				var shield = enchant as CharacterEnchantShield;
				if (shield != null && !shield.IsEnd)
				{
					damage = shield.CalclateDamage(damage);
				}
			}
			// The guard reduction comes after the shields. It applies only while guarding and only
			// after a guard skill has set a reduction type, because ResetTemporalParameter leaves
			// the type at Original.
			if (command.CurrentType == Constant.CmdType.Guard && status.TemporalDamageReduceType != Constant.ValueType.Original)
			{
				damage = CharacterGuardEvent.DamageReduce(damage, status.TemporalDamageReduce, status.TemporalDamageReduceType, null);
			}
			return damage;
		}

		/// <summary>ダメージ処理を行うか(既定: 倒れていないこと)</summary>
		public bool CheckDamageEventDefault()
		{
			return !status.IsDying;
		}

		/// <summary>
		/// パッシブスキルの回復量をためる(次のフレームでまとめて回復する)
		/// </summary>
		public void AddPassiveSkillAmountCache(int amount)
		{
			// Adds up within a frame. A positive amount heals, because Update applies it as
			// negative damage.
			passiveSkillAmountCache += amount;
		}

		/// <summary>倒した敵の経験値を戦闘の獲得分に足す</summary>
		public void AddExperienceFilter(int experience)
		{
			BattleParty.Instance.DroppedItem.Experience += experience;
		}

		/// <summary>定位置に戻す</summary>
		public void ResetPosition()
		{
			MoveCtrl.Stop();
			// Movement stops before the character is put back at its place in local space.
			transform.localPosition = InitialPositon;
		}

		/// <summary>倒れた: the overkill direction plays and removes the character.</summary>
		protected void OnDead()
		{
			// Passes whether the last skill user finished with a rengeki.
			gameObject.AddComponent<OverKillState>().Play(this, SkillState.LastSkillCharacter != null && SkillState.LastSkillCharacter.Status.IsRengekiFinish);
		}

		/// <summary>とどめの記録</summary>
		protected void FinishEvent(CharacterCtrl attacker, Network.SingleBattleEndBattleFinishInfo finishInfo)
		{
			if (finishInfo != null && GameScoreSetting.Instance != null)
			{
				GameScoreSetting.Instance.FinishInfoList.Add(finishInfo);
			}
		}

		/// <summary>怯む</summary>
		protected void Flinch()
		{
			var flinch = GetComponent<FlinchBehaveStateMachine>() ?? gameObject.AddComponent<FlinchBehaveStateMachine>();
			// The controller is set before OnFlinched, on a machine that is reused when one is
			// already attached.
			flinch.Ctrl = this;
			flinch.OnFlinched();
		}

		/// <summary>ダメージモーション</summary>
		protected void PlayDamageMotion(Constant.DamageMotionType motionType)
		{
			// This flag, on the animation controller, suppresses the motion for every motion type.
			if (AnimCtrl.IgnoreDamageMotion)
			{
				return;
			}
			AnimCtrl.Play(DamageAnimationName);
		}

		/// <summary>
		/// 攻撃を当ててデータドレインのゲージを増やす(co-op battles send the gain on)
		/// </summary>
		protected void IncreasingAttackedGODGauge(bool isPlayerSide)
		{
			var drain = BattleUtility.Instance.ComponentCache.DataDrain;
			// Only player-side hits, and only with a data drain controller cached, raise the
			// gauge.
			if (drain == null || !isPlayerSide)
			{
				return;
			}
			drain.Gain(drain.AttackGainAmount);
			if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Multi)
			{
				var gauge = new RealtimeCommunication.Battle.BattleAddDataDrainGauge();
				gauge.UserId = MultiBattleParty.Instance.User.UserId;
				// The gain is scaled by SendGaugeScale and truncated to an int before it is sent.
				gauge.DataDrainGauge = (int)(drain.AttackGainAmount * DataDrainCtrl.SendGaugeScale);
				RealtimeCommunication.Battle.BattleWorks.Methods.AddDataDrainGauge(gauge);
			}
		}

		/// <summary>
		/// 敵の耐久が半分を切った時の掛け合い(一度だけ)
		/// </summary>
		protected void CheckEnemyHitPointLow()
		{
			// Triggers at half the max or lower. Example: with a max of 1000, a value of 500
			// passes and 501 returns.
			if (isEnemyHitPointLow || status.IsDying || status.HP.MaxValue * EnemyHitPointLowRate < status.HP.Value)
			{
				return;
			}
			// Set before the crosstalk check, so the chance is used up even if no talk plays.
			isEnemyHitPointLow = true;

			if (CharacterCrosstalkCtrl.Instance != null && BattleNaviCharacter.IsCrosstalk(Constant.CrossTalkTiming.EnemyHitPointLow))
			{
				BattleNaviCharacter.AddCrosstalkCount(Constant.CrossTalkTiming.EnemyHitPointLow);
				CharacterCrosstalkCtrl.Instance.StartCoroutine(CharacterCrosstalkCtrl.Instance.TalkStart(Constant.CrossTalkTiming.EnemyHitPointLow, BattleParty.Instance.PlayerUnits));
			}
		}
	}
}
