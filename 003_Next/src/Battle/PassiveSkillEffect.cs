namespace Next
{
	/// <summary>
	/// パッシブスキルの効果. The kinds that act (gain HP or SP, guts, drain, regeneration) override
	/// Effect; the others are read as amounts through PassiveSkillUtility.
	/// </summary>
	public class PassiveSkillEffect
	{
		protected BattleDataSkillEffect skillData;

		/// <summary>効果のマスター</summary>
		public BattleDataSkillEffect SkillEffectData
		{
			get { return skillData; }
		}

		/// <summary>スキルの持ち主</summary>
		public CharacterStatus Status { get; private set; }

		public WaveEnemyProperty Property { get; private set; }

		public void Initialize(BattleDataSkillEffect skill, CharacterStatus status, WaveEnemyProperty property)
		{
			this.skillData = skill;
			this.Status = status;
			this.Property = property;
		}

		/// <summary>
		/// 効果を発動する
		/// </summary>
		public void Execute(CharacterCtrl target)
		{
			Effect(target);
		}

		protected virtual void Effect(CharacterCtrl target)
		{
		}
	}
}
