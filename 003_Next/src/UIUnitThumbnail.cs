using UnityEngine;

namespace Next
{
	/// <summary>
	/// A thumbnail of a unit or of equipment that can be tapped: the tap makes it current and sends
	/// OnClickThumbnail up to the window holding it.
	/// </summary>
	public class UIUnitThumbnail : UIGiftIcon
	{
		/// <summary>The thumbnail tapped last.</summary>
		public static UIUnitThumbnail current;

		public Model.Master.ParsedCharacterForm UnitData { get { return Kind == ThumbnailKind.Unit ? (Model.Master.ParsedCharacterForm)Data : null; } }

		public Model.Master.ParsedEquipment EquipmentData { get { return Kind == ThumbnailKind.Equipment ? (Model.Master.ParsedEquipment)Data : null; } }

		public void OnClick()
		{
			current = this;
			SendMessageUpwards("OnClickThumbnail", null, SendMessageOptions.DontRequireReceiver);
		}
	}
}
