using UnityEngine;

namespace Next
{
	/// <summary>
	/// One owned item of the item box: the user's item, its master and its category, with its
	/// name and count. A click is reported to the target (OnClickItem). Made by code, it builds its labels.
	/// </summary>
	public class UIItemBoxItem : MyMonoBehaviour
	{
		[SerializeField] private UILabel lblName;
		[SerializeField] private UILabel lblCount;

		public Model.User.Item UserItem { get; private set; }
		public Model.Master.ParsedItem Item { get; private set; }
		public Model.Master.ParsedItemCategory Category { get; private set; }

		private GameObject target;

		public static UIItemBoxItem create(GameObject original, GameObject target, GameObject parent, Model.User.Item userItem, Model.Master.ParsedItem item, Model.Master.ParsedItemCategory category)
		{
			GameObject go = original != null ? PrefabFactory.create(original, "UIItemBoxItem", parent) : PrefabFactory.create("UIItemBoxItem", "UIItemBoxItem", parent);
			UIItemBoxItem ibi = go.GetComponent<UIItemBoxItem>();
			ibi.target = target;
			ibi.UserItem = userItem;
			ibi.Item = item;
			ibi.Category = category;
			if (ibi.lblName == null) ibi.lblName = NGUITools.AddChild(go, null).AddComponent<UILabel>();
			if (ibi.lblCount == null) ibi.lblCount = NGUITools.AddChild(go, null).AddComponent<UILabel>();
			ibi.lblName.text = item.Name;
			ibi.lblCount.text = userItem.Count.ToString();
			return ibi;
		}

		public void OnClick()
		{
			if (target != null) target.SendMessage("OnClickItem", this, SendMessageOptions.DontRequireReceiver);
		}
	}
}
