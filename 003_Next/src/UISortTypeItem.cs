/*
 * One sort-type choice in the sort window. Create instantiates the prefab, sets the label and type
 * and remembers a target object. OnClick sends OnClickSortType with this item to that target, and
 * UISortWindow passes its own object as the target.
 */
using UnityEngine;

namespace Next
{
public class UISortTypeItem : MyMonoBehaviour {
		#region プロパティ
		public GridBase.SortType	SortType 	{get; private set;}
		public bool					IsSelect 	{
			get { return isSelect; }
			set {
				isSelect = value; 
				// Setting this only updates the toggle and sends nothing to the target.
				toggle.value = value;
			}
	    }
		#endregion

		#region インスペクタ
		[SerializeField] private UILabel sortTypeLabel = default;
		[SerializeField] private UIToggle toggle = default;
		#endregion

		#region フィールド
		private GameObject target;
		private bool isSelect;
		#endregion

		public static UISortTypeItem Create(GameObject item, GameObject target, GameObject parent, GridBase.SortType type)
		{
			var obj = PrefabFactory.create(item, "UISortTypeItem", parent, true);
			UISortTypeItem ret = obj.GetComponent< UISortTypeItem >();

			ret.sortTypeLabel.text = MenuHelper.GetSortTypeText(type);
			ret.target = target;
			ret.SortType = type;

			ret.transform.localPosition = new Vector3(0, 0, 0);

			return ret;
		}

		public void OnClick()
		{
			target.SendMessage("OnClickSortType", this);
		}


}
}
