/*
 * One filter checkbox in the sort window. Create instantiates the prefab under the given parent,
 * stores the filter type and fills the label and icon. IsSelect writes through to the toggle,
 * while OnToggle reads the toggle back and plays a confirm or cancel sound.
 */
using UnityEngine;

namespace Next
{
public class UISortFilterItem : MyMonoBehaviour {
		#region property
		public GridBase.FilterType	FilterType {get; private set;}
		public bool					IsSelect {
			get{ return isSelect; }
			set{
				isSelect = value; 
				toggle.value = isSelect;
			}
		}
		#endregion
		#region inspector
		[SerializeField] private UILabel filterLabel = default;
		[SerializeField] private UIToggle toggle = default;
		[SerializeField] private UISprite icon = default;
		#endregion
		#region field
		private bool isSelect = false;
		#endregion

		public static UISortFilterItem Create(GameObject item, GameObject parent, GridBase.FilterType type)
		{
			var obj = PrefabFactory.create(item, "UISortFilterItem", parent, true);
			var ret = obj.GetComponent< UISortFilterItem >();
			ret.FilterType = type;

			ret.transform.localPosition = new Vector3(0, 0, 0);
			ret.filterLabel.text = MenuHelper.GetSortFilterText(type);


			var sprNm = MenuHelper.GetSortFilterSprName(type);
			// The icon is hidden when its sprite name is null or empty.
			ret.icon.gameObject.SetActive( !(sprNm == null || sprNm == "") );	
			ret.icon.spriteName = sprNm;

			return ret;
		}

		public void OnToggle()
		{
			isSelect = toggle.value;

			var seName = isSelect ? "SE_UI_Menu_Fix" : "SE_UI_Menu_Cancel3";
			Sound.PlaySE( seName, null, 0f, 1f, 1f );
		}

}
}
