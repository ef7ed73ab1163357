using UnityEngine;

namespace Next
{
	/// <summary>
	/// 敵の通常攻撃: the owner's normal attack on its target; each one waits out a turn of its
	/// skill's cool-down.
	/// </summary>
	public class EnemyNormalAttackEvent : MonoBehaviour, IAttackEvent
	{
		public void OnExecute()
		{
			var owner = GetComponent<CharacterCtrl>();
			if (0 < owner.EnemyProperty.SkillCoolTurn)
			{
				owner.EnemyProperty.SkillCoolTurn--;
			}
			owner.StartCoroutine(owner.NormalAttack());
		}
	}

	/// <summary>
	/// 敵のスキル攻撃: the skill its action chose (EnemyProperty.NextNormalSkillData), else its
	/// normal skill; the action pattern has already decided that it is used, and it costs the
	/// enemy its turn (and its cool-down turns).
	/// </summary>
	public class EnemySkillAttackEvent : CharacterSkillAttackEvent
	{
		protected override bool CanExecute(CharacterCtrl owner)
		{
			return !owner.Status.IsDying;
		}

		protected override BattleDataSkill GetSkillData(CharacterCtrl owner)
		{
			var property = owner.EnemyProperty;
			return (property != null && property.NextNormalSkillData != null) ? property.NextNormalSkillData : owner.Status.GetSkillData();
		}

		protected override void PayCost(CharacterCtrl owner, BattleDataSkill skill)
		{
			owner.ActiveTimer.Deactivate();
		}
	}
}
