/*
 * Sets a character's HP to a computed amount rather than adding to it. Player-side targets write
 * the shared party HitPoint, and enemies write their own HP.
 */
namespace Next{
	using UnityEngine;

	/**
	 * 各状態異常クラス
	 */
	public class CharacterEnchantGuts : CharacterEnchant {
		
		/**
		 * フレームごとの処理
		 */
		public override void UpdateInferenceAndRestTime(CharacterCtrl ctrl){
			base.UpdateInferenceAndRestTime(ctrl);
		}

		public static void Guts(CharacterCtrl target, CharacterEnchant enchant )
		{
			Guts(target, enchant.ValueType, enchant.Amount );
		}
		public static void Guts(CharacterCtrl target,Constant.ValueType valueType,float amount)
		{
			//味方
			if(target.Status.IsPlayerSide)
			{
				BattleParty.Instance.Status.HitPoint.Value = GetAmount(BattleParty.Instance.Status.HitPoint.MaxValue, valueType, amount );
			}
			//敵
			else
			{
				target.Status.HP.Value = GetAmount(target.Status.HP.MaxValue,valueType,amount);
			}
		}


		/// <summary>
		/// Fixed uses amount as is; any other value type scales maxHp by
		/// DamageCalculator.ToPermil(amount). Either result is then rounded, so Fixed with 1.4
		/// gives 1.
		/// </summary>
		public static int GetAmount (int maxHp, Constant.ValueType valueType,float amount)
		{
			return (int)Mathf.RoundToInt(valueType == Constant.ValueType.Fixed ? amount : maxHp * DamageCalculator.ToPermil(amount));
		}
	}
}
