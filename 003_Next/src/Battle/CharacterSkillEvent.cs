using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// キャラクターのスキルのイベント: tells its listeners (the skill icon) when the skill was
	/// used and when the skill points became full.
	/// </summary>
	public class CharacterSkillEvent : MonoBehaviour
	{
		public interface IEventListener
		{
		}

		public interface ISkillExecuteListener : IEventListener
		{
			void OnSkillExecuted();
		}

		public interface IFilledSkillPointListener : IEventListener
		{
			void OnFilledSkillPoint();
		}

		private readonly List<IEventListener> listeners = new List<IEventListener>();

		public void AddSkillEventListener(IEventListener listener)
		{
			if (!listeners.Contains(listener))
			{
				listeners.Add(listener);
			}
		}

		public void NotifySkillExecuted()
		{
			foreach (var listener in listeners.ToArray())
			{
				var executeListener = listener as ISkillExecuteListener;
				if (executeListener != null) executeListener.OnSkillExecuted();
			}
		}

		public void NotifyFilledSkillPoint()
		{
			foreach (var listener in listeners.ToArray())
			{
				var filledListener = listener as IFilledSkillPointListener;
				if (filledListener != null) filledListener.OnFilledSkillPoint();
			}
		}
	}

	/// <summary>
	/// スキル攻撃: uses the character's skill when the skill rules allow it (its cost in skill
	/// points, the NormalSkill command while the skill plays), on the opponents with the selected
	/// one first. A party member's skill used is counted for the battle's end.
	/// </summary>
	public class CharacterSkillAttackEvent : CharacterSkillEvent, IAttackEvent
	{
		/// <summary>スキルの演出の長さ(秒, plain value)</summary>
		private const float SkillTime = 1.0f;

		protected CharacterCtrl Owner
		{
			get { return GetComponent<CharacterCtrl>(); }
		}

		public void OnExecute()
		{
			var owner = Owner;
			if (!CanExecute(owner))
			{
				return;
			}
			var skill = GetSkillData(owner);
			if (skill == null)
			{
				return;
			}
			PayCost(owner, skill);
			if (owner.Status.IsPlayerSide && GameScoreSetting.Instance != null)
			{
				GameScoreSetting.Instance.AddExecutedSkill(skill.Id);
			}

			SkillState.LastSkillCharacter = owner;
			owner.SwitchCommand(Constant.CmdType.NormalSkill);
			NotifySkillExecuted();

			var decorator = new SkillDecorator();
			decorator.Setup(owner);
			decorator.Execute(new SkillDecoratorInformation(owner, skill, GetTargets(owner)));
			owner.StartCoroutine(FinishSkill(owner));
		}

		protected virtual bool CanExecute(CharacterCtrl owner)
		{
			return SkillState.IsExecuteSkill(owner);
		}

		protected virtual BattleDataSkill GetSkillData(CharacterCtrl owner)
		{
			return owner.Status.GetSkillData();
		}

		protected virtual void PayCost(CharacterCtrl owner, BattleDataSkill skill)
		{
			var player = owner as PlayerCtrl;
			if (player != null)
			{
				player.AddSkillPoint(-skill.Cost);
			}
			else
			{
				owner.Status.SP.Value -= skill.Cost;
			}
		}

		private static List<CharacterCtrl> GetTargets(CharacterCtrl owner)
		{
			var targets = owner.Status.IsPlayerSide ? BattleParty.Instance.GetEnemiesWithoutNull() : new List<CharacterCtrl>(BattleParty.Instance.Units);
			targets.RemoveAll(x => x == null || x.Status.IsDying);
			var first = owner.GetAttackTarget();
			if (first != null && targets.Remove(first))
			{
				targets.Insert(0, first);
			}
			return targets;
		}

		private static IEnumerator FinishSkill(CharacterCtrl owner)
		{
			float time = SkillTime;
			while (0f < time)
			{
				time -= TimeCtrl.GetDeltaTime(owner.TimeScaleGroup) * owner.LocalTimeScale.Scale;
				yield return null;
			}
			if (owner.Command.CurrentType == Constant.CmdType.NormalSkill)
			{
				owner.SwitchCommand(Constant.CmdType.Neutral);
			}
		}
	}
}
