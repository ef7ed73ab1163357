/*
 * Recovery enchant whose per-frame update is done entirely by the base class.
 */
namespace Next{
	using UnityEngine;

	/**
	 * 各状態異常クラス
	 */
	public class CharacterEnchantRecover : CharacterEnchant {
		
		/**
		 * フレームごとの処理
		 */
		public override void UpdateInferenceAndRestTime(CharacterCtrl ctrl){
			base.UpdateInferenceAndRestTime(ctrl);
		}

	}
}
