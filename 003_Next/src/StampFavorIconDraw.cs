using Model.Master;
using UnityEngine;

namespace Next
{
	/// <summary>Draws a favourite stamp's icon on the stamp button (a UITexture) it stands on.</summary>
	[RequireComponent(typeof(UITexture))]
	public class StampFavorIconDraw : MonoBehaviour
	{
		/// <summary>Shows the stamp's icon; pageIndex is the stamp page the button is on.</summary>
		public void SetData(int pageIndex, ParsedChatStamp stamp)
		{
			TextureLoader.LoadAsset(stamp.ImageId, GetComponent<UITexture>(), TextureLoader.IllustCategory.StampIcon);
		}
	}
}
