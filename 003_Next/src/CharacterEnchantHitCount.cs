namespace Next{
	using UnityEngine;

	/**
	 * 各状態異常クラス
	 */
	public class CharacterEnchantHitCount : CharacterEnchant {
	}
}
