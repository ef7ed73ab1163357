/*
 * Shows one enchant popup: a CharacterEnchant becomes an EnchantIconInfo, which supplies the label
 * text and icon sprite name. TurnOnSpecificIcon activates an extra sprite that nothing here
 * switches off.
 */
using UnityEngine;

namespace Next
{
	public class UiEnchantLabelPopup : MonoBehaviour
	{
		// エディタ代入変数
		[SerializeField]
		private UILabel RefLabel;
		[SerializeField]
		private UISprite RefIcon;

		[SerializeField]
		private UISprite RefSpecific;

        public void SetEnchantLabel(CharacterEnchant Enchant)
        {
            UiEnchantIcon.EnchantIconInfo iconInfo = new UiEnchantIcon.EnchantIconInfo(Enchant);
            RefLabel.text = iconInfo.LabelText;
            RefIcon.spriteName = iconInfo.SpriteName;
        }

        public void TurnOnSpecificIcon()
        {
            RefSpecific.gameObject.SetActive(true);
        }
    }
}
