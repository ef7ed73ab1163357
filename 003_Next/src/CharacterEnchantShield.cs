/*
 * Scales damage by Amount and truncates; 100 at 0.5 gives 50.
 */
namespace Next{
	using UnityEngine;

	/**
	 * 各状態異常クラス
	 */
	public class CharacterEnchantShield : CharacterEnchant {
		public int CalclateDamage(int damage) {
			return (int)(damage * Amount );
		}
	}
}
