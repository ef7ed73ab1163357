using UnityEngine;

namespace Next
{
	/// <summary>The icon of one enchant (buff or debuff) on a character.</summary>
	public class UiEnchantIcon : MonoBehaviour
	{
		/// <summary>How an enchant is shown: its icon sprite and its label.</summary>
		public class EnchantIconInfo
		{
			private const string SpriteNameFormat = "A_UI_Battle_Icon_Enchant_{0:D2}";
			private const string LabelKeyPrefix = "Battle_Enchant_";

			public EnchantIconInfo(CharacterEnchant enchant)
			{
				SpriteName = string.Format(SpriteNameFormat, (int)enchant.Type);
				LabelText = Localization.Get(LabelKeyPrefix + enchant.Type);
			}

			public string SpriteName { get; private set; }

			public string LabelText { get; private set; }
		}

		[SerializeField]
		private UISprite RefIcon;

		public CharacterEnchant Enchant { get; private set; }

		public void SetEnchant(CharacterEnchant enchant)
		{
			Enchant = enchant;
			ChildObjects.FindOrCreate(this, ref RefIcon, "Icon");
			RefIcon.spriteName = new EnchantIconInfo(enchant).SpriteName;
		}
	}
}
