using System.Collections.Generic;
using Jint.Expressions;
using Model.Master;

namespace Next
{
	/// <summary>
	/// 戦闘で使う敵のマスター情報
	/// </summary>
	public class BattleDataEnemy
	{
		public long Id { get; set; }
		public int BookNo { get; set; }
		public int GroupNo { get; set; }
		public string Name { get; set; }
		public string Caption { get; set; }
		public long EnemyCategoryId { get; set; }
		public Constant.EnemyType EnemyType { get; set; }
		public int JobId { get; set; }
		public Constant.Element Element { get; set; }
		public int Hp { get; set; }
		public int Atk { get; set; }
		public int Def { get; set; }
		public int Mdef { get; set; }
		public int Speed { get; set; }
		public int EnemyExpGroupNo { get; set; }
		public int MaxLevel { get; set; }
		public int Exp { get; set; }
		public Constant.Size Size { get; set; }
		/// <summary>行動までの時間(秒)</summary>
		public float ActiveTimeMax { get; set; }
		public string IconImageId { get; set; }
		public string ModelId { get; set; }
		/// <summary>行動パターン列</summary>
		public List<BattleDataEnemyPatternSequence> ScheduleSet { get; set; }
		public List<BattleDataSkill> EnemySkillSet { get; set; }
		public BattleDataResistGroup ResistGroup { get; set; }
		public int MaterialId { get; set; }
		public Constant.AttackType AttackType { get; set; }
		public Constant.AttackRangeType AttackRangeType { get; set; }
		public string ControllerId { get; set; }
		public long VoiceSetId { get; set; }
		public Dictionary<int, int> AttributeGroup { get; set; }
		public int AttributeGroupNo { get; set; }

		public BattleDataEnemy()
		{
			ScheduleSet = new List<BattleDataEnemyPatternSequence>();
			EnemySkillSet = new List<BattleDataSkill>();
			AttributeGroup = new Dictionary<int, int>();
		}
	}

	/// <summary>
	/// 敵のドロップ
	/// </summary>
	public class BattleDataEnemyDrop
	{
		/// <summary>
		/// ドロップするもののマスター(種類に応じてひとつ)
		/// </summary>
		public class MasterDataContainer
		{
			public ParsedEquipment equipmentMaster;
			public ParsedCharacterForm unitMaster;
			public ParsedItem itemMaster;
			public ParsedEventPoint pointMaster;
		}

		public long Id { get; set; }
		public long EnemyId { get; set; }
		public Constant.DropItemType Category { get; set; }
		public Constant.DropTimingType DropTiming { get; set; }
		public int Count { get; set; }
		public int Weight { get; set; }
		public float WeightRate { get; set; }
		public float WeightBonus { get; set; }
		public long DropDischargeGroupNo { get; set; }
		public long DropOrder { get; set; }
		public MasterDataContainer MasterData { get; set; }
	}

	/// <summary>
	/// 行動パターン列: the pattern is chosen by priority when its condition holds.
	/// </summary>
	public class BattleDataEnemyPatternSequence
	{
		public int Priority { get; set; }
		public long GroupNo { get; set; }
		public long PatternId { get; set; }
		public BattleDataEnemyPattern Pattern { get; set; }

		/// <summary>
		/// 条件を満たせば行動を返す
		/// </summary>
		public BattleDataEnemyAction GetAction(CharacterCtrl character)
		{
			if (Pattern == null || !Pattern.IsSatisfied(character))
			{
				return null;
			}
			return Pattern.Action;
		}
	}

	/// <summary>
	/// 行動パターン: one condition and the action taken when it holds.
	/// </summary>
	public class BattleDataEnemyPattern
	{
		public long ConditionId { get; set; }
		public long ActionId { get; set; }
		public BattleDataEnemyCondition Condition { get; set; }
		public BattleDataEnemyAction Action { get; set; }

		/// <summary>
		/// 条件と行動のスクリプトを準備する
		/// </summary>
		public void Initialize(BattleScripbelleRo.EnemyEngine engine)
		{
			if (Condition != null) Condition.Initialize(engine);
			if (Action != null) Action.Initialize(engine);
		}

		public bool IsSatisfied(CharacterCtrl character)
		{
			return Condition == null || Condition.IsSatisfied(character);
		}
	}

	/// <summary>
	/// 行動条件: a script whose value says whether the condition holds; an empty script always holds.
	/// </summary>
	public class BattleDataEnemyCondition
	{
		private BattleScripbelleRo.EnemyEngine engine;
		private Program program;

		public long Id { get; set; }
		public string Script { get; set; }

		public void Initialize(BattleScripbelleRo.EnemyEngine engine)
		{
			this.engine = engine;
			this.program = string.IsNullOrEmpty(Script) ? null : engine.Compile(Script);
		}

		public bool IsSatisfied(CharacterCtrl character)
		{
			if (program == null)
			{
				return true;
			}
			var result = engine.Run(character, program);
			return result is bool ? (bool)result : result != null;
		}
	}

	/// <summary>
	/// 行動: a script that sets the enemy's next action (EnemyProperty.ActionType and so on); the
	/// skill the row names (of the enemy's skill set) becomes its next skill, used again after
	/// SkillCoolTurn turns of normal attacks.
	/// </summary>
	public class BattleDataEnemyAction
	{
		private BattleScripbelleRo.EnemyEngine engine;
		private Program program;

		public long Id { get; set; }
		public string Script { get; set; }
		public long SkillId { get; set; }
		public int SkillCoolTurn { get; set; }

		public void Initialize(BattleScripbelleRo.EnemyEngine engine)
		{
			this.engine = engine;
			this.program = string.IsNullOrEmpty(Script) ? null : engine.Compile(Script);
		}

		public void Execute(CharacterCtrl character)
		{
			if (program != null)
			{
				engine.Run(character, program);
			}
			if (SkillId != 0)
			{
				var property = character.EnemyProperty;
				property.NextNormalSkillData = character.Status.NormalSkillData = property.EnemySkillSet.Find(x => x.Id == SkillId);
				property.SkillCoolTurnMax = SkillCoolTurn;
			}
		}
	}

	/// <summary>
	/// 状態異常耐性: the chance taken off grows with each time the enchant was already taken.
	/// </summary>
	public class BattleDataResist
	{
		public Constant.EnchantType Type { get; set; }
		public float BaseAmount { get; set; }
		public float ReduceAmount { get; set; }

		public float CalcReduceAmount(int count)
		{
			return BaseAmount + ReduceAmount * count;
		}
	}

	public class BattleDataResistGroup
	{
		public List<BattleDataResist> ResistList { get; set; }

		public BattleDataResistGroup()
		{
			ResistList = new List<BattleDataResist>();
		}
	}
}
