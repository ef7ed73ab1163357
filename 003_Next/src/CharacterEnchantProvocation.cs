/*
 * Makes a provoking character the target of the opposing side. Enter first points the provoker's
 * own side selector at it. It then retargets every opposing unit whose command is Neutral. A null
 * selector ends Enter before any unit is touched.
 */
namespace Next{
	using UnityEngine;
	/**
	 * 各状態異常クラス
	 */
	public class CharacterEnchantProvocation : CharacterEnchant {
		/**
		 * ターゲット追加
		 */
		private void AddTarget(CharacterCtrl target, CharacterCtrl addCharacter)
		{
		    // A unit's target list is replaced only when it holds exactly one character and that
		    // character is not the provoker; empty lists and lists with several targets are left
		    // as they are. The next-target list below follows the same rule.
		    if (!target.Status.TargetCharacters.Contains(addCharacter))
		    {
		        if (target.Status.TargetCharacters.Count == 1)
		        {
		            target.Status.TargetCharacters.Clear();
					target.Status.TargetCharacters.Add(addCharacter);
		        }

		    }
		    if (!target.Status.NextTargetCharacters.Contains(addCharacter))
		    {
		        if (target.Status.NextTargetCharacters.Count == 1)
		        {
		            target.Status.NextTargetCharacters.Clear();
					target.Status.NextTargetCharacters.Add(addCharacter );
		        }
		    }

		}

		public override void Enter (CharacterCtrl target )
		{
			base.Enter (target );

			TargetCharacterSelector selector =  target.Status.IsPlayerSide ? BattleUtility.Instance.PlayerSelector : BattleUtility.Instance.EnemySelector;
			if( selector == null ) return;

		    if(selector.TargetCharacter != target)
			{
				selector.SelectTarget( target );
			}

			
			if( target.Status.IsPlayerSide )
			{
			    foreach( CharacterCtrl SelectTarget in BattleParty.Instance.EnemyUnits)
			    {
					if( SelectTarget.Command.CurrentType!= Constant.CmdType.Neutral )continue;
					AddTarget(SelectTarget, target );
			    }
			}
			else
			{
			    foreach( CharacterCtrl SelectTarget in BattleParty.Instance.Units)
			    {
					if( SelectTarget.Command.CurrentType!= Constant.CmdType.Neutral )continue;
					AddTarget(SelectTarget,target);
			    }
				BattleUtility.Instance.EnemySelector.SelectTarget(target );
			}
		}
	}
}
