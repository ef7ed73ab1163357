using UnityEngine;

namespace Next
{
	/// <summary>
	/// 味方キャラクター制御. The party shares one hit point pool (BattleParty's status); each
	/// character gains skill points over time and uses its skill through its CharacterSkillAttackEvent.
	/// </summary>
	public class PlayerCtrl : CharacterCtrl
	{
		private CharacterSkillAttackEvent skillEvent;

		/// <summary>スキルアイコン(HUD)</summary>
		public UiSkillIcon SkillIcon { get; set; }

		/// <summary>スキルのイベント</summary>
		public CharacterSkillEvent SkillEvent
		{
			get
			{
				if (skillEvent == null)
				{
					skillEvent = GetComponent<CharacterSkillAttackEvent>() ?? gameObject.AddComponent<CharacterSkillAttackEvent>();
				}
				return skillEvent;
			}
		}

		/// <summary>この戦闘で攻撃を当てたか</summary>
		public bool IsFirstAttack { get; set; }

		/// <summary>
		/// 初期化: the status, the player's time group and the filters of the shared hit points.
		/// </summary>
		public void Initialize(CharacterStatus status)
		{
			this.status = status;
			status.IsPlayerSide = true;
			this.TimeScaleGroup = TimeCtrl.Group.Player1;

			SwitchCommand(Constant.CmdType.Neutral);
			this.OnSkillAttackEvent = (CharacterSkillAttackEvent)SkillEvent;

			CharacterTakeDamageFilter = this.TakeDamageFilter;
			CharacterDamageFilter = PlayerDamageFilter;
			IsTakeDamageFilter = () => !BattleParty.Instance.Status.IsDying;

			IsSetup = true;
		}

		protected override void Update()
		{
			if (!IsSetup)
			{
				return;
			}
			base.Update();

			if (PhaseManager.Instance != null && PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Active && !status.SP.IsMax)
			{
				status.SkillPointRevocerTime += TimeCtrl.GetDeltaTime(TimeScaleGroup) * LocalTimeScale.Scale * status.SkillPointRecoverRate;
				UpdateSkillPointAddition();
			}
			if (SkillIcon != null && PhaseManager.Instance != null && PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Active)
			{
				// The member's skill icon takes a tap while the skill may be used, as an enemy's action checks it.
				status.IsExecuteActiveSkill = SkillState.IsExecuteSkill(this);
				BattleViewData.Instance.IsActivateSkill[status.Index] = status.IsExecuteActiveSkill;
			}
			UpdateEnchantTime();
		}

		/// <summary>
		/// パーティの耐久を減らす(負の値は回復)
		/// </summary>
		public void PlayerDamageFilter(int damage)
		{
			var hitPoint = BattleParty.Instance.Status.HitPoint;
			lock (hitPoint)
			{
				hitPoint.Value -= damage;
				hitPoint.Clamp();
			}
			if (0 < damage && GameScoreSetting.Instance != null)
			{
				GameScoreSetting.Instance.TakeDamageTotal += damage;
			}
		}

		/// <summary>
		/// スキルポイントを増減する(0から最大値まで)
		/// </summary>
		public void AddSkillPoint(int point)
		{
			bool isMax = status.SP.IsMax;
			status.SP.Value = Mathf.Clamp(status.SP.Value + point, 0, status.SP.MaxValue);
			if (!isMax && status.SP.IsMax)
			{
				SkillEvent.NotifyFilledSkillPoint();
			}
		}

		/// <summary>
		/// 回復時間がたまった分のスキルポイントを足す
		/// </summary>
		public void UpdateSkillPointAddition()
		{
			if (status.SkillPointRevocerTimeMax <= 0f)
			{
				return;
			}
			while (status.SkillPointRevocerTimeMax <= status.SkillPointRevocerTime && !status.SP.IsMax)
			{
				status.SkillPointRevocerTime -= status.SkillPointRevocerTimeMax;
				AddSkillPoint(1);
			}
			if (status.SP.IsMax)
			{
				status.SkillPointRevocerTime = 0f;
			}
		}
	}
}
