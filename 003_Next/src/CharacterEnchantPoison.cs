/*
 * Poison damage over time, ticking at PoisonDamageIntervalTime from the battle rules' enchant
 * settings.
 */
namespace Next{
	using UnityEngine;

	/**
	 * 各状態異常クラス
	 */
	public class CharacterEnchantPoison : CharacterEnchantDOTBase {
		//ダメージ間隔
		protected override float dotIntervalTime {
			get {
				return BattleUtility.Instance.BattleRules.Enchant.PoisonDamageIntervalTime;
			}
		}
	}
}
