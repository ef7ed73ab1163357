/*
 * Setup, run when the popup wakes, adds the texture and label that each Open fills from a
 * character's parameters before showing the popup; the close button and the back key both close
 * it.
 */
namespace Next
{
	/// <summary>The profile of a character shown from its face icon: its illustration, name and level.</summary>
	public class UIProfileWindow : UIPopupBase
	{
		public static UIProfileWindow Instance { get; private set; }

		private UITexture illust;
		private UILabel label;

		public override void Setup()
		{
			Instance = this;
			illust = NGUITools.AddChild(gameObject, null).AddComponent<UITexture>();
			label = NGUITools.AddChild(gameObject, null).AddComponent<UILabel>();
		}

		public void Open(CharacterIconParameter param)
		{
			// Without a form, the label shows only the level, as " Lv.3".
			label.text = (param.Form == null ? string.Empty : param.Form.Name) + " Lv." + param.Level;
			TextureLoader.LoadAsset(param.IllustNo, illust, TextureLoader.IllustCategory.CharaWholeBody);
			PopupOpen();
		}

		public void OnClickClose()
		{
			PopupClose();
		}

		public override void OnBackButtonPressed()
		{
			OnClickClose();
		}
	}
}
