/*
 * Works out the enemy or player guard skill and applies its effects. The weapon type picks which
 * constant-table key supplies the guard skill ID, which is loaded asynchronously. The loaded
 * skill's first effect sets how many turns the guard lasts and supplies the condition script to
 * compile. Going into guard takes the skill's cost, switches the command and resets the
 * character's activation. While guarding, damage and active-gauge recovery are scaled.
 */
using System;
using System.Collections.Generic;
using Jint;
using Jint.Expressions;
using Next.Skill;
using T = Tables;

namespace Next
{
	public static class CharacterGuardEvent
	{
		#region ガード中のスキル発動
		public static readonly string BATTLE_HEAVY_GUARD_SKILL = "BATTLE_HEAVY_GUARD_SKILL";
		public static readonly string BATTLE_LIGHT_GUARD_SKILL = "BATTLE_LIGHT_GUARD_SKILL";
		public static readonly string BATTLE_MAGIC_GUARD_SKILL = "BATTLE_MAGIC_GUARD_SKILL";

		public static readonly string BATTLE_HEAVY_GUARD_DEFAULT_WAIT_TIME = "BATTLE_HEAVY_GUARD_SKILL";
		public static readonly string BATTLE_LIGHT_GUARD_DEFAULT_WAIT_TIME = "BATTLE_LIGHT_GUARD_SKILL";
		public static readonly string BATTLE_MAGIC_GUARD_DEFAULT_WAIT_TIME = "BATTLE_MAGIC_GUARD_SKILL";

		public static void InitializeGuardSkill( Constant.WeaponType weaponType, Action<BattleDataSkill> onFinished )
		{
			long GuardSkillID = 0;

			// Weapon types without a case leave the ID at 0 and still send the request.
			switch( weaponType )
			{
				case Constant.WeaponType.Heavy:
					GuardSkillID = T.ConstantProperty.Instance.GetInt64( BATTLE_HEAVY_GUARD_SKILL );
					break;
				case Constant.WeaponType.Light:
					GuardSkillID = T.ConstantProperty.Instance.GetInt64( BATTLE_LIGHT_GUARD_SKILL );
					break;
				case Constant.WeaponType.Magic:
					GuardSkillID = T.ConstantProperty.Instance.GetInt64( BATTLE_MAGIC_GUARD_SKILL );
					break;
			}

			SkillInitializer.Request( new SkillInitializer.SkillInformation( GuardSkillID, 1, false ),
				result => { onFinished( result[0] ); } );
		}

		public static Program InitializeScript( string code )
		{
			return JintEngine.Compile( code, false );
		}

		public static void SetGuardTurn( CharacterCtrl target )
		{
			// The enchant time is truncated to a whole number of turns, e.g. 2.9 becomes 2.
			target.Status.GuardTurn = ( int )target.Status.GuardSkillData.SkillEffects[0].EnchantTime;
		}

		public static int DamageReduce( int damage, float reduce, Constant.ValueType type, Action onSuccess )
		{
			// Negative damage is returned untouched, and onSuccess is not called.
			if( damage < 0 )
			{
				return damage;
			}

			bool IsPositive = damage > 0;

			switch( type )
			{
				case Constant.ValueType.Ratio:
					// The ratio is in thousandths: damage 200 with reduce 500 gives 100.
					damage = ( int )( damage * reduce * 0.001f );
					break;
				case Constant.ValueType.Fixed:
					damage = ( int )( damage - reduce );
					break;
			}

			// Damage that was above zero can't drop below 1: 200 Fixed 250 gives -50, then 1. Zero
			// damage stays 0.
			if( IsPositive )
			{
				if( damage <= 0 )
				{
					damage = 1;
				}
			}
			else if( damage <= 0 )
			{
				damage = 0;
			}
			
			if( onSuccess != null )
            {
				onSuccess();
            }

			return damage;
		}

		public static float ActiveGaugeRecoverFilter( float current, float recover, float reduce )
		{
			// Recovery is scaled, not the total: current 10, recover 4, reduce 0.5 gives 12.
			return current + ( recover * reduce );
		}

		public static void SwitchCommandToGuard( CharacterCtrl target )
		{
			// The cost is paid before the command switch. Players pay through AddSkillPoint with a
			// negated cost, and others lose SP directly.
			if( target is PlayerCtrl )
			{
				( target as PlayerCtrl ).AddSkillPoint( -target.Status.GuardSkillData.Cost );
			}
			else
			{
				target.Status.SP.Value -= target.Status.GuardSkillData.Cost;
			}

			target.SwitchCommand( Constant.CmdType.Guard );
		}

		public static void PlayGuadAnimation( CharacterCtrl target )
		{
			target.AnimCtrl.Play( Constant.AnimGuard );
		}

		public static void ResetCharacterActivation( CharacterCtrl target )
		{
			// Resets the timer, drops the unit from the auto-battle attack queue, then deactivates
			// it.
			target.ActiveTimer.Reset();
			BattleOptionSetting.Instance.AutoBattle.NextAttackUnits.Remove( target );
			target.Deactivate();
		}
		#endregion
	}
}
