/*
 * Shows a weapon-specific effect above the owning character. Awake looks for a CharacterCtrl among
 * the parent objects. When one is found, it starts a coroutine that waits frame by frame until no
 * skill player is active. The coroutine then picks an effect by weapon type, attaches it to the
 * character's transform, and resets its scale and position.
 */
namespace Next {
	using UnityEngine;
	using System.Collections;

	public class CharacterEnchantFlinch : CharacterEnchant {

		// 所有者のCharacterCtrl
		private CharacterCtrl character;

		void Awake() {
			// このオブジェクトの親からCharacterCtrlを取得
			character = gameObject.GetComponentInParent<CharacterCtrl>();
			if (character == null) {
				return;
			}
			StartCoroutine(UpdateRoutine());
		}

		IEnumerator UpdateRoutine() {

			while( SkillState.IsExistsSkillPlayer ) {
				yield return null;
			}
			
			if( character == null ) {
				yield break;
			}

			EffectCtrl effect = null;
			
			switch( character.Status.Weapon ) {
				case Constant.WeaponType.Heavy:
					effect = EffectCreator.Instance.GetEffect("break_00", character.transform );
	                break;
				case Constant.WeaponType.Light:
					effect = EffectCreator.Instance.GetEffect("break_01", character.transform );
	                break;
				case Constant.WeaponType.Magic:
					effect = EffectCreator.Instance.GetEffect("break_02", character.transform );
	                break;
			}
			
			effect.transform.localScale = Vector3.one;	//エフェクトのスケールを1にリセット
			// Places the effect 1.5 units above the character's origin.
			effect.transform.localPosition = new Vector3(0, 1.5f, 0f);
			
		    yield break;
	    }
	}

}
