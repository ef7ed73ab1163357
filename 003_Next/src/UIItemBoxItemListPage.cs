/*
 * Builds one page of item panels, under a serialized grid, for the master items the player holds.
 * Create instantiates the page from a prefab, hands it the target and the master item and category
 * lists, and fills it at once. The getters expose the grid and the created panels.
 */
using Model;
using Model.Master;
using System.Collections.Generic;
using UnityEngine;
using Bellero.Yatagarasu;

namespace Next
{
    public class UIItemBoxItemListPage : MyMonoBehaviour
    {
        [SerializeField]
        private GameObject refItem;
        [SerializeField]
        private UIGrid grid;

        private List<Model.Master.ParsedItem> itemDataList;
        private List<Model.Master.ParsedItemCategory> itemCategoryList;
        /// <summary>
        /// Filled by UpdateList and returned as is by GetItemPanelList.
        /// </summary>
        private List<UIItemBoxItem> itemPanelList = new List<UIItemBoxItem>();

        private GameObject target;

        public static UIItemBoxItemListPage Create(GameObject item, GameObject target, GameObject parent, List<Model.Master.ParsedItem> itemDataList, List<Model.Master.ParsedItemCategory> itemCategoryList)
        {
            // The page is placed at its parent's origin and filled before it is returned.
            GameObject child = PrefabFactory.create(item, "UIItemBoxItemListPage", parent);
            child.transform.transform.localPosition = new Vector3(0f, 0f, 0f);
            UIItemBoxItemListPage cpg = child.GetComponent<UIItemBoxItemListPage>();

            cpg.target = target;
            cpg.SetItemDataList(itemDataList);
            cpg.SetItemCategoryList(itemCategoryList);
            cpg.UpdateList();
            return cpg;
        }

        private void SetItemDataList(List<ParsedItem> itemList)
        {
            itemDataList = itemList;
        }

        private void SetItemCategoryList(List<ParsedItemCategory> categoryList)
        {
            itemCategoryList = categoryList;
        }

        /// <summary>
        /// A panel is created only when a user item with the same id exists with a count above
        /// zero. Its category is looked up by ItemCategoryId, and grid.Reposition lays out the
        /// panels once all have been added.
        /// </summary>
        private void UpdateList()
        {
            foreach (Model.Master.ParsedItem item in itemDataList)
            {
                Model.User.Item userItemData = UniqueComponent<gv>.Instance.UserData.ItemList.Find(x => x.ItemId == item.Id);
                if (userItemData != null && 0 < userItemData.Count) // 存在チェック
                {
                    Model.Master.ParsedItemCategory itemCategoryData = itemCategoryList.Find(x => x.Id == item.ItemCategoryId);

                    UIItemBoxItem ibi = UIItemBoxItem.create(refItem, target, grid.gameObject, userItemData, item, itemCategoryData);
                    itemPanelList.Add(ibi);
                }
            }

            grid.Reposition();
        }

        public GameObject GetListParent()
        {
            return grid.gameObject;
        }

        public UIGrid GetGrid()
        {
            return grid;
        }

        public List<UIItemBoxItem> GetItemPanelList()
        {
            return itemPanelList;
        }
    }
}
