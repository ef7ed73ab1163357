/*
 * Heals a character at the interval set in the battle rules. Each tick adds the enchant's own
 * recovery to a separately computed recovery for every appended amount. The total is applied as
 * negative damage unless the character is dying.
 */
namespace Next{
	using UnityEngine;
	using System.Collections.Generic;

	/**
	 * 各状態異常クラス
	 */
	public class CharacterEnchantHitPointRegeneration : CharacterEnchantDOTBase {
		/// <summary>
		/// Extra regeneration keyed by value type; appending the same type again adds to the
		/// existing entry, so two Fixed appends of 10 leave one entry of 20.
		/// </summary>
		Dictionary<Constant.ValueType, int> appendedRegenerationAmount = new Dictionary<Constant.ValueType, int>();

		public void AppendRegenerationAmount(Constant.ValueType skillValueType, int amount ) {
			if( appendedRegenerationAmount.ContainsKey( skillValueType ) ) {
				appendedRegenerationAmount[ skillValueType ] += amount;
			}else{
				appendedRegenerationAmount.Add( skillValueType, amount );
			}
		}
		//回復間隔
		protected override float dotIntervalTime {
			get {
				return BattleUtility.Instance.BattleRules.Enchant.HitPointRegenerationIntervalTime;
			}
		}
		/**
		 * ダメージ計算
		 */
		protected override int CalcDOTDamage () {

			//通常のリジェネ
			int totalDamage = DamageCalculator.CalcRecover(ValueType, Amount, refCharacterCtrl.Status, refCharacterCtrl.EnemyProperty, refCharacterCtrl.Status.HP.MaxValue,false);

			//追加分
			int appendDamage = 0;
			foreach( var data in appendedRegenerationAmount ) {
				appendDamage += DamageCalculator.CalcRecover( data.Key, data.Value, refCharacterCtrl.Status, refCharacterCtrl.EnemyProperty, refCharacterCtrl.Status.HP.MaxValue,false); 
			}
			return totalDamage + appendDamage;
		}
		/**
		 * 減算ダメージ計算
		 */
		protected override void TakeDOTDamage (int Damage){
			//瀕死中は回復しない
			if( refCharacterCtrl.Status.IsDying ) return;

			//回復
			refCharacterCtrl.TakeDamage(-Damage,null,Constant.AttackType.None,
				Constant.AttackRangeType.Short,Constant.FinishType.Normal,Constant.DamageType.Recover,Constant.DamageMotionType.None);
		}
	}
}
