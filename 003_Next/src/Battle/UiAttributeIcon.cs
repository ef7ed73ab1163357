/*
 * Names a child sprite after a character's element by putting the element's integer value into the
 * shared attribute icon name format.
 */
using UnityEngine;

namespace Next
{
	/// <summary>The element (attribute) icon of a character.</summary>
	public class UiAttributeIcon : MonoBehaviour
	{
		[SerializeField]
		private UISprite RefIcon;

		public void Setup(Constant.Element element)
		{
			ChildObjects.FindOrCreate(this, ref RefIcon, "Icon");
			RefIcon.spriteName = string.Format(Constant.AttributeIconFormat, (int)element);
		}
	}
}
