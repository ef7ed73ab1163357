/*
 * Holds one battle character's values and live state, for player units and enemies alike. It
 * covers identity, stats, skills, equipment, enchants, targets and the per-action temporal values.
 * The constructor fills every list, dictionary, point pair and equipment slot with an empty
 * object, so callers may add to them at once. The skill data fields start null. IsDying is derived
 * from HP. The temporal values are reset at construction and again by ResetTemporalParameter after
 * each action.
 */
using System.Collections.Generic;
using Model.Master;

namespace Next
{
	/// <summary>
	/// 戦闘中のキャラクターのステータス(味方も敵も)
	/// </summary>
	public class CharacterStatus
	{
		public long CharacterFormId { get; set; }
		/// <summary>キャラクターID(敵は敵ID)</summary>
		public long CharacterId { get; set; }
		public long WaveEnemyId { get; set; }
		public long EnemyId { get; set; }
		public string IconImageId { get; set; }
		public string Name { get; set; }
		public Constant.Element Element { get; set; }
		public Constant.BaseModelType BaseType { get; set; }
		public Constant.WeaponType Weapon { get; set; }
		public int HitCount { get; set; }
		/// <summary>パーティ内の位置</summary>
		public int Index { get; set; }
		public long AnimatorControllerId { get; set; }
		public int Level { get; set; }
		public int Power { get; set; }
		public int Defense { get; set; }
		public float Recover { get; set; }
		public int Speed { get; set; }
		public int AdditionalPower { get; set; }
		public int AdditionalDefense { get; set; }
		public float AdditionalRecover { get; set; }
		public Constant.Size Size { get; set; }
		public int TurnCount { get; set; }
		public bool IsPlayerSide { get; set; }
		public bool IsPlayerModel { get; set; }
		public bool IsNPC { get; set; }
		public int ActiveAmountMax { get; set; }
		public Constant.AttackType AttackType { get; set; }
		public Constant.AttackRangeType AttackRangeType { get; set; }
		public long VoiceSetId { get; set; }
		public List<ParsedCharacterVoice> CharacterVoiceList { get; set; }
		public Dictionary<string, string> SkillAnimations { get; set; }
		public Next.Character.Information CustomChara { get; set; }

		/// <summary>耐久(味方はパーティの耐久を BattlePartyStatus が持つ)</summary>
		public BattlePoint HP { get; set; }
		/// <summary>スキルポイント</summary>
		public BattlePoint SP { get; set; }
		/// <summary>次のスキルポイントまでの経過時間</summary>
		public float SkillPointRevocerTime { get; set; }
		/// <summary>スキルポイント1つの回復にかかる時間</summary>
		public float SkillPointRevocerTimeMax { get; set; }
		/// <summary>スキルポイントの回復速度の倍率(ガード中などに変わる)</summary>
		public float SkillPointRecoverRate { get; set; }

		public BattleDataSkill NormalSkillData { get; set; }
		public BattleDataSkill GuardSkillData { get; set; }
		public BattleDataSkill RengekiFinishData { get; set; }
		public List<PassiveSkillCollection> SupportAbillityData { get; set; }
		public List<PassiveSkillCollection> EquipmentAbillityData { get; set; }
		public List<PassiveSkillCollection> LeaderAbillityData { get; set; }
		public List<PassiveSkillCollection> HartyAbillity { get; set; }

		public BattleDataEquipment WeaponStatus { get; set; }
		public BattleDataEquipment TopArmorStatus { get; set; }
		public BattleDataEquipment BottomArmorStatus { get; set; }
		public BattleDataEquipment HeadArmorStatus { get; set; }
		public BattleDataEquipment BackArmorStatus { get; set; }

		/// <summary>付与中の効果</summary>
		public List<CharacterEnchant> Enchants { get; set; }
		/// <summary>種類ごとの付与された回数(耐性の計算に使う)</summary>
		public Dictionary<Constant.EnchantType, int> TakeEnchantCount { get; set; }
		public BattleDataResistGroup ResistGroup { get; set; }
		public FlinchBehaveStateMachine.Amount FlinchingAmount { get; set; }

		/// <summary>攻撃対象</summary>
		public List<CharacterCtrl> TargetCharacters { get; set; }
		public List<CharacterCtrl> NextTargetCharacters { get; set; }

		public bool IsExecuteActiveSkill { get; set; }
		public bool IsExecuteCounter { get; set; }
		public bool IsRengekiFinish { get; set; }
		/// <summary>残りのガードターン</summary>
		public int GuardTurn { get; set; }
		public int LastReceiveDamage { get; set; }

		/// <summary>
		/// The temporal parameters hold for one action (a skill or a guard) and are cleared by
		/// ResetTemporalParameter; skill scripts set them.
		/// </summary>
		public bool TemporalIsSpecificSkillEnable { get; set; }
		/// <summary>被ダメージ軽減値(Ratio は千分率の倍率, Fixed は減らす量)</summary>
		public float TemporalDamageReduce { get; set; }
		public Constant.ValueType TemporalDamageReduceType { get; set; }
		/// <summary>行動ゲージの回復の倍率</summary>
		public float TemporalActiveGaugeRecoverRate { get; set; }
		/// <summary>保存した行動ゲージ</summary>
		public float TemporalActiveGauge { get; set; }

		public CharacterStatus()
		{
			// HP starts at 0, so a new status counts as dying until its HP is set.
			HP = new BattlePoint(0);
			SP = new BattlePoint(0);
			SkillPointRecoverRate = 1f;
			Enchants = new List<CharacterEnchant>();
			TakeEnchantCount = new Dictionary<Constant.EnchantType, int>();
			FlinchingAmount = new FlinchBehaveStateMachine.Amount();
			// The flinch amount starts at zero.
			FlinchingAmount.SetAmount(0);
			TargetCharacters = new List<CharacterCtrl>();
			NextTargetCharacters = new List<CharacterCtrl>();
			SupportAbillityData = new List<PassiveSkillCollection>();
			EquipmentAbillityData = new List<PassiveSkillCollection>();
			LeaderAbillityData = new List<PassiveSkillCollection>();
			HartyAbillity = new List<PassiveSkillCollection>();
			WeaponStatus = new BattleDataEquipment();
			TopArmorStatus = new BattleDataEquipment();
			BottomArmorStatus = new BattleDataEquipment();
			HeadArmorStatus = new BattleDataEquipment();
			BackArmorStatus = new BattleDataEquipment();
			CharacterVoiceList = new List<ParsedCharacterVoice>();
			SkillAnimations = new Dictionary<string, string>();
			// The temporal values start cleared: no reduction, and a gauge recover rate of 1.
			ResetTemporalParameter();
		}

		/// <summary>
		/// 瀕死(耐久なし)
		/// </summary>
		public bool IsDying
		{
			// Zero or less counts; for example, an overkill to -20 is still dying.
			get { return HP.Value <= 0; }
		}

		public bool IsEnchant(Constant.EnchantType type)
		{
			// Null entries are skipped, and the enchant's IsEnd is not checked, so an ended
			// enchant still in the list counts.
			return Enchants.Exists(x => x != null && x.Type == type);
		}

		/// <summary>
		/// 使用するスキル: the normal skill, or its special skill when the party triggers it.
		/// </summary>
		public BattleDataSkill GetSkillData()
		{
			// A character without a normal skill has no skill to use.
			if (NormalSkillData == null)
			{
				return null;
			}
			// Only the player's side passes the party's units to choose between the normal and the
			// special skill; enemies pass null.
			return NormalSkillData.GetNormalSkillData(IsPlayerSide && BattleParty.Instance != null ? BattleParty.Instance.Units : null);
		}

		public void ResetSkillPointRecoverRate()
		{
			// A rate of 1 is the normal recovery speed.
			SkillPointRecoverRate = 1f;
		}

		public void ResetTemporalParameter()
		{
			TemporalIsSpecificSkillEnable = false;
			TemporalDamageReduce = 0f;
			// Original marks "no reduction", which TakeDamageFilter checks before applying a guard
			// reduction.
			TemporalDamageReduceType = Constant.ValueType.Original;
			// TemporalActiveGauge is not touched here; only the four values above are reset.
			TemporalActiveGaugeRecoverRate = 1f;
		}
	}
}
