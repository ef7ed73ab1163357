namespace Next
{
	/// <summary>
	/// Thumbnail of the item box lists: a thumbnail that is also a selection toggle (for selling).
	/// </summary>
	public class UIITemBoxThumbnailItemCtrl : ThumbnailItemCtrl
	{
		protected override void Awake()
		{
			base.Awake();
			if (GetComponent<UIToggle>() == null) gameObject.AddComponent<UIToggle>();
		}
	}
}
