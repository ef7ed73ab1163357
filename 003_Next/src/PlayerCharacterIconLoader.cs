using System;

namespace Next
{
	/// <summary>Loads the icon of the player's own character (its form's icon) into a texture, then calls back.</summary>
	public static class PlayerCharacterIconLoader
	{
		/// <summary>Where the icon is shown.</summary>
		public enum IconUsingPlace
		{
			InPartySelect,
			InPartySupportSelect,
			InEquipChange,
		}

		public static void LoadPlayerCharacterIcon(UITexture texture, Model.Master.CharacterForm form, Action onLoaded, IconUsingPlace place)
		{
			TextureLoader.LoadAsset(form.IconImageId, texture, TextureLoader.IllustCategory.CharaFaceUp, null);
			if (onLoaded != null) onLoaded();
		}
	}
}
