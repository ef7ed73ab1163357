/*
 * Base class for Unity screens that list owned units or equipment as toggle nodes in childList,
 * with sort settings and a sell flow. Each node's UIToggle delegate, installed by
 * setSelectedBehaviour, caps the selection at 10 and refreshes the count, price and piece labels.
 * SellItems totals the selection into count, gold and piece and builds a comma-separated ID
 * string. When any selected item has rarity 3 or more, the sell-confirm dialog shows its warning
 * first, and its accept callback goes on to openSellConfirmNormal. onDBMasterIsReady,
 * openSellConfirmNormal and SortOrderChange are empty hooks for subclasses.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
namespace Next
{
    public class UIItemBoxListBase : OrganizeManager
    {

        //売却確認表示文言
        public const string Label_Sell_Confirm_Caption = "売却確認";
        public const string Label_Sell_Confirm_Rare_Include = "※R以上のアイテムが含まれています。\n売却しても宜しいですか？";
        public const string Label_Sell_Confirm_Price    = "{0}個の{1}を\n{2}{3}と\n{4}{5}個で売却します。";
        public const string Label_Sell_Confirm_Result   = "売却結果";
        private const string Label_Cant_Select_Any_More = "これ以上選択出来ません";

        public GameObject prefabPage; //ページ毎のインジケータ
        public GameObject prefabItem; //アイテム情報
        public GameObject prefabRibbon; //アイテム情報に表示されるリボン
        public UILabel lblPages;  //ページ数表示用
        public UIGrid HideGrid; //アイテムスロット配置用

        public UIGrid Grid; //アイテムスロット配置用
        protected UICenterOnChild center;

        #region 並び替え処理用
        protected List<Transform> childGrids = new List<Transform>();
        protected bool isAscendingBackup;
        protected Comparison<Transform>[] sortFuncs;
        public GameObject SortSetting;
        protected bool bChangeSortOrder;
        [SerializeField]
        protected Camera globalCam;
        
        #endregion

        protected List<GameObject> childList;    //childListはOnlyTabも使います。childGridは使いません


        protected void Awake()
        {
            // 使用するDBマスターをセット.
            NeedDBM = new eDBMatserName[]{
                eDBMatserName.Character, 			eDBMatserName.CharacterForm,
                eDBMatserName.CharacterExp, 		eDBMatserName.CharacterModel,
                eDBMatserName.CharacterSkill, 		eDBMatserName.Skill,
                eDBMatserName.Equipment, 			eDBMatserName.EquipmentExp,
            };
            // DBマスター・読み込み完了通知.
            doDBMasterIsReady = onDBMasterIsReady;

            // Created here rather than at declaration, so it exists before any subclass fills it
            // after the master data is ready.
            childList = new List<GameObject>();

            // Both filters start with every bit below Max set (nothing hidden) when this screen
            // wakes, replacing any filter left in the shared SortSettings.
            SortSettings.equipFilter = EquipmentSelectManager.eFilterBy.Max - 1;
            SortSettings.unitFilter = UnitSelectManager.eFilterBy.Max - 1;
        }

        protected void Start()
        {
            base.Start();
            // Grid must carry a UICenterOnChild component, or center stays null.
            center = Grid.gameObject.GetComponent<UICenterOnChild>();
        }

        protected void Update()
        {
            // A new SortOrderChange coroutine starts on every frame while this flag is true, so
            // the flag has to be cleared for the sort to run only once.
            if (bChangeSortOrder)
            {
                StartCoroutine(SortOrderChange());
            }
        }

        /// <summary>
        /// Called through doDBMasterIsReady once the masters listed in Awake are loaded; the base
        /// does nothing here.
        /// </summary>
        protected virtual void onDBMasterIsReady()
        {
            
        }

        public void onCloseSortSettingsTap()
        {
            closeSortSettings();
        }

        public void onCancelSortSettingsTap()
        {
            closeSortSettings();
        }

        protected void closeSortSettings()
        {
            // Hides the settings panel and re-enables the item grid and the global camera.
            SortSetting.SetActive(false);
            Grid.gameObject.SetActive(true);
            globalCam.gameObject.SetActive(true);
        }

        #region 売却処理用
        //選択中の子リストを取得
        private List<GameObject> getSelectedNodes()
        {
            // Null entries are skipped, but every non-null child must have a UIToggle or this
            // throws.
            return childList.FindAll(child => child != null && child.GetComponent<UIToggle>().value == true);
        }
        
        //選択中ノード数を取得
        private int countSelectedNode()
        {
            return getSelectedNodes().Count;
        }
        
        //値段を取得(totalの計算)
        private long gatherPrice(bool isEquipment)
        {
            List<GameObject> selectedNodes = getSelectedNodes();
            long price = 0;
            foreach (GameObject node in selectedNodes)
            {
                UIITemBoxThumbnailItemCtrl nodeCtrl = node.GetComponent<UIITemBoxThumbnailItemCtrl>();
                // Prices are stored as strings and parsed with long.Parse, which throws on
                // non-numeric text; for example, selected prices "300" and "1200" sum to 1500.
                string selected = !isEquipment ? nodeCtrl.unitInfo.masterForm.SellPrice : nodeCtrl.equipInfo.master.SellPrice;
                price += long.Parse(selected);
            }
            return price;
        }
        
        //素材数を取得(totalの計算)
        private long gatherPiece(bool isEquipment)
        {
            List<GameObject> selectedNodes = getSelectedNodes();
            long piece = 0;
            foreach (GameObject node in selectedNodes)
            {
                UIITemBoxThumbnailItemCtrl nodeCtrl = node.GetComponent<UIITemBoxThumbnailItemCtrl>();
                // Same walk as gatherPrice but sums the Piece field, again parsed from a string.
                string selected = !isEquipment ? nodeCtrl.unitInfo.masterForm.Piece : nodeCtrl.equipInfo.master.Piece;
                piece += long.Parse(selected);
            }
            return piece;
        }
        
        //レアリティが3以上のアイテムを含んでいるかどうか
        private bool isSelectedRare(bool isEquipment)
        {
            List<GameObject> selectedNodes = getSelectedNodes();
            // Find stops at the first node that matches, so one rare item is enough to return
            // true.
            GameObject rareNode = selectedNodes.Find(
                 node=> { 
                     UIITemBoxThumbnailItemCtrl nodeCtrl = node.GetComponent<UIITemBoxThumbnailItemCtrl>();
                     int rarity = !isEquipment ? int.Parse(nodeCtrl.unitInfo.masterForm.Rarity) : int.Parse(nodeCtrl.equipInfo.master.Rarity);
                     // The limit includes 3, so rarity 3, 4 and up all count as rare and trigger
                     // the warning.
                     return rarity >=3;
                   }
            );
            return rareNode != null;
        }
        
        //確認表示に渡すリストを選択中のものに絞る
        protected List<UnitInfo> getSelectedUnitList()
        {
            // This local list shadows the childList field; only the new UnitInfo list is returned.
            List<UnitInfo> childList = new List<UnitInfo>();

            List<GameObject> selectedNodes = getSelectedNodes();
            foreach (GameObject node in selectedNodes)
            {
                UIITemBoxThumbnailItemCtrl nodeCtrl = node.GetComponent<UIITemBoxThumbnailItemCtrl>();
                childList.Add(nodeCtrl.unitInfo);
            }
            return childList;
        }

        //確認表示に渡すリストを選択中のものに絞る
        protected List<EquipInfo> getSelectedEquipmentList()
        {
            // Also a local that shadows the field, holding the EquipInfo of each selected node in
            // list order.
            List<EquipInfo> childList = new List<EquipInfo>();

            List<GameObject> selectedNodes = getSelectedNodes();
            foreach (GameObject node in selectedNodes)
            {
                UIITemBoxThumbnailItemCtrl nodeCtrl = node.GetComponent<UIITemBoxThumbnailItemCtrl>();
                childList.Add(nodeCtrl.equipInfo);
            }
            return childList;
            
        }
        
        //選択状態が変化したら、合計値も更新
        private void updateSelectParams(bool isEquipment)
        {
            // The three labels are rebuilt from the toggles each time rather than kept as running
            // totals, so they always match the current selection.
            SelectedNumParam = countSelectedNode();
            TotalCostNumParam = gatherPrice(isEquipment);
            TotalPieceNumParam = gatherPiece(isEquipment);
        }
        
        //アイテム選択時のアクション
        //ノードの選択による値の合計処理をここで行う
        protected void setSelectedBehaviour(GameObject go, bool isEquipment)
        {
            UIToggle toggle = go.GetComponent<UIToggle>();
            // Replacing the list drops any delegates the node had before, so calling this twice on
            // a node leaves only one handler.
            toggle.onChange = new List<EventDelegate>();
            //選択時に合計を取得する
            toggle.onChange.Add(new EventDelegate(() =>
            {
                //選択数は10以下
                if (countSelectedNode() > 10)
                {
                    UIMessageBox.Instance.Open(string.Empty, Label_Cant_Select_Any_More, UIMessageBox.Kind.Ok,
                    null, UIMessageBox.Selected.No,
                    "Label_MessageBox_Ok", "Label_MessageBox_Yes", "Label_MessageBox_No");
                    //最後に操作したのを無効にする
                    toggle.value = false;
                }
                else
                {
                    // Only reached when the selection is within the limit, so totals never reflect
                    // more than 10 nodes.
                    updateSelectParams(isEquipment);
                }
            }));
        }
        
        //すべての選択状態を解除する
        //右側のパラメータもリセットする
        public void OnCheckCancel()
        {
            for (int i = 0; i < childList.Count; i++)
            {
                GameObject o = childList[i];
                if (o != null)
                {
                    o.GetComponent<UIToggle>().value = false;
                }
            }

            // Labels read "0 / 10", "0" and "0" after a reset.
            SelectedNumParam = 0;
            TotalCostNumParam = 0;
            TotalPieceNumParam = 0;
        }

        #region 売却確認用
        [SerializeField]
        protected UISellConfirm sellConfirm;
        /// <summary>
        /// Snapshots of the selection taken in SellItems, left for subclasses to use when the sale
        /// goes ahead.
        /// </summary>
        protected int count;
        protected long gold;
        protected long piece;
        #endregion

        #region 合計確認用
        [SerializeField]
        protected UILabel SelectedNum;
        [SerializeField]
        protected UILabel TotalCostNum;
        [SerializeField]
        protected UILabel TotalPieceNum;
        
        private string SelectedNumText
        {
            get { return SelectedNum.text; }
            set { SelectedNum.text = value; }
        }
        
        private int SelectedNumParam
        {
             // Shows the count against the cap of 10, for example 3 becomes "3 / 10".
             set { SelectedNumText = string.Format("{0} / 10",value); }
        }
        
        private string TotalCostNumText
        {
            get { return TotalCostNum.text; }
            set { TotalCostNum.text = value; }
        }
        
        private long TotalCostNumParam
        {
            // Written via ToString, so a total of 1500 shows as "1500" with no grouping.
            set { TotalCostNumText = value.ToString(); }
        }
        
        private string TotalPieceNumText
        {
            get { return TotalPieceNum.text; }
            set { TotalPieceNum.text = value; }
        }
        
        private long TotalPieceNumParam
        {
            set { TotalPieceNumText = value.ToString(); }
        }
        #endregion

        //売却ボタンタップ時にForm生成
        protected void SellItems(bool isEquipment)
        {
            //売却対象が選択されてなかったら何もしない
            if (countSelectedNode() == 0)
            {
                // With nothing selected the user sees a message and no totals or dialog are
                // prepared.
                UIMessageBox.Instance.Open(string.Empty, "売却するものを選択して下さい", UIMessageBox.Kind.Ok,
                null, UIMessageBox.Selected.No,
                "Label_MessageBox_Ok", "Label_MessageBox_Yes", "Label_MessageBox_No");
                return;
            }
            
            //いらないかもだけど、変数の初期化
            count = countSelectedNode();
            gold = gatherPrice(isEquipment);
            piece = gatherPiece(isEquipment);
            
            //売却対象のIDを順次繋げる
            string idList = string.Empty;
            List<GameObject> selectedNodes = getSelectedNodes();
            foreach (GameObject node in selectedNodes)
            {
                UIITemBoxThumbnailItemCtrl nodeCtrl = node.GetComponent<UIITemBoxThumbnailItemCtrl>();
                long selectedId = !isEquipment ? nodeCtrl.unitInfo.UserId : nodeCtrl.equipInfo.UserId;
                // The separator goes in only after the first ID, so IDs 101 and 205 give "101,
                // 205".
                idList += (idList.Length > 0 ? ", " : "") + selectedId;
            }
            
            //売却対象にレアが含まれていたら警告
            if (isSelectedRare(isEquipment))
            {
                // Rare selections go through the warning dialog before the normal confirm step;
                // others go straight to it.
                openSellConfirmRare(isEquipment, idList);
            }
            else
            {
                openSellConfirmNormal(idList);
            }
        }
        
        private void openSellConfirmRare(bool isEquipment, string idList)
        {
            //確認するリストを更新
            if (isEquipment)
            {
                // Only the list for the current kind is set; the other list on sellConfirm keeps
                // whatever it held before.
                sellConfirm.EquipmentList = getSelectedEquipmentList();
            }
            else
            {
                sellConfirm.UnitList = getSelectedUnitList();
            }
            
            sellConfirm.initialize(false, Label_Sell_Confirm_Caption, Label_Sell_Confirm_Rare_Include, true,
                   delegate {
                       // idList is captured by the delegate, so accepting the warning passes the
                       // same ID string on to the normal confirm step.
                       openSellConfirmNormal(idList);
                   });
        }
        
        /// <summary>
        /// The base does nothing here; the actual sale step is left to overrides.
        /// </summary>
        protected virtual void openSellConfirmNormal(string idList)
        {
        }
        
        #endregion
        
        #region 並び替え用
        protected virtual IEnumerator SortOrderChange()
        {
            // Waits one frame and ends; subclasses override this to re-sort the grid.
            yield return null;
        }
        #endregion

    }
}
