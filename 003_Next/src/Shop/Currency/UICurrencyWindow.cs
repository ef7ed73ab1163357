/*
 * Currency shop popup that owns a CurrencyDealer and stores the shop and item masters that the
 * dealer fills in through ICurrencyDealerOwner. Setup hides the dialog and disables the buttons.
 * OnStart creates the dealer, which builds the list asynchronously and calls back into CreateList
 * or FailureToCreateList. Open starts a coroutine that closes the popup if its hidden scapegoat
 * object is destroyed. PopupClose disposes the dealer and clears the shop data, and OnEnd removes
 * the rows and notifies the caller of Open.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using Model;
using Model.Master;
using ShopCurrency = Model.ShopCurrency;
using Bellero.Kuzuryu.Disposables;

using UnityEngine;

namespace Next.Shop.Currency
{

	/// <summary>
	/// 課金ダイアログ
	/// </summary>
	public class UICurrencyWindow : UIPopupBase, ICurrencyDealerOwner
	{
		#region インスタンス

		/// <summary>シングルトン インスタンス</summary>
		public static UICurrencyWindow Instance { get; private set; }
		#endregion
		#region 部品

		/// <summary>リストの親</summary>
		[SerializeField]
		private GameObject ScrollView;

		/// <summary>リストの親</summary>
		[SerializeField]
		private GameObject ListParent;

		/// <summary>リストを整列して位置を再設定するコンポーネント</summary>
		[SerializeField]
		private UIGrid Grid;

		/// <summary>項目の見本</summary>
		[SerializeField]
		private UIShopProductItem Node;

		/// <summary>ダイアログの親</summary>
		[SerializeField]
		private GameObject RootObject;

		/// <summary>項目が存在しない場合に表示する親</summary>
		[SerializeField]
		private GameObject ObjectForNoList;
		#endregion

		#region フィールド
		/// <summary>
		/// This field and the five below are written by the dealer through the explicit interface
		/// setters and read through the public getters.
		/// </summary>
		private List<ShopCurrency> shopCurrencyList;

		private List<ParsedShopCurrency> shopCurrencyMaster;

		/// <summary>
		/// Rebuilt by the dealer each time the list loads, keyed by shop entry Id.
		/// </summary>
		private Dictionary<Int64, ParsedShopCurrency> shopCurrencyMasterAtId;

        private Dictionary<String, ParsedShopCurrency> shopCurrencyMasterAtProductKey;

        private List<ParsedItem> itemMaster;

        /// <summary>
        /// Read by the dealer's GetLeftAvailableDays to find an item's premium membership id.
        /// </summary>
        private Dictionary<Int64, ParsedItem> itemMasterAtId;

		/// <summary>Shopディーラー</summary>
		private CurrencyDealer dealer;

		/// <summary>死んだかの検査を行うコルーチンです</summary>
		private IEnumerator scapegoat;

		/// <summary>
		/// Invoked once in OnEnd and then cleared, so a second close does not report again.
		/// </summary>
		private Action onClosed;
		#endregion


        #region ICurrencyDealerOwner メンバー
		/// <summary>
		/// Explicit implementations keep the setters reachable only through the interface; the
		/// public properties below expose getters only.
		/// </summary>
		List<ShopCurrency> ICurrencyDealerOwner.ShopCurrencyList
		{
			get
			{
				return this.shopCurrencyList;
			}
			set
			{
				this.shopCurrencyList = value;
			}
		}

		List<ParsedShopCurrency> ICurrencyDealerOwner.ShopCurrencyMaster
		{
			get
			{
				return this.shopCurrencyMaster;
			}
			set
			{
				this.shopCurrencyMaster = value;
			}
		}

		Dictionary<Int64, ParsedShopCurrency> ICurrencyDealerOwner.ShopCurrencyMasterAtId
		{
			get
			{
				return this.shopCurrencyMasterAtId;
			}
			set
			{
				this.shopCurrencyMasterAtId = value;
			}
		}

        Dictionary<String, ParsedShopCurrency> ICurrencyDealerOwner.ShopCurrencyMasterAtProductKey
        {
            get
            {
                return this.shopCurrencyMasterAtProductKey;
            }
            set
            {
                this.shopCurrencyMasterAtProductKey = value;
            }
        }

        List<ParsedItem> ICurrencyDealerOwner.ItemMaster
        {
            get
            {
                return this.itemMaster;
            }
            set
            {
                this.itemMaster = value;
            }
        }

        Dictionary<Int64, ParsedItem> ICurrencyDealerOwner.ItemMasterAtId
        {
            get
            {
                return this.itemMasterAtId;
            }
            set
            {
                this.itemMasterAtId = value;
            }
        }

        void ICurrencyDealerOwner.FailureToCreateList()
		{
			// Shows the empty-list message and removes any rows left from an earlier load.
			this.ObjectForNoList.SetActive(true);
            base.destroyAllChilds(ListParent); // 項目を削除します
		}

        void ICurrencyDealerOwner.ResetDealer()
        {
            // Disposes the current dealer and creates a new one, which reloads the list from the
            // store.
            this.ResetDealer();
        }

        void ICurrencyDealerOwner.CreateList()
        {
            this.CreateList();
        }
        #endregion

        #region "インタフェースの実装をプロパティで定義"
		/// <summary>
		/// Shop項目一覧
		/// </summary>
		public List<ShopCurrency> ShopCurrencyList
		{
			get
			{
				return this.shopCurrencyList;
			}
		}

		/// <summary>
		/// Shop項目マスタ
		/// </summary>
		public List<ParsedShopCurrency> ShopCurrencyMaster
		{
			get
			{
				return this.shopCurrencyMaster;
			}
		}

		/// <summary>
		/// Shop項目マスタ
		/// </summary>
		public Dictionary<Int64, ParsedShopCurrency> ShopCurrencyMasterAtId
		{
			get
			{
				return this.shopCurrencyMasterAtId;
			}
		}

        public Dictionary<String, ParsedShopCurrency> ShopCurrencyMasterAtProductKey
        {
            get
            {
                return this.shopCurrencyMasterAtProductKey;
            }
        }

        public List<ParsedItem> ItemMaster
        {
            get
            {
                return this.itemMaster;
            }
        }

        public Dictionary<Int64, ParsedItem> ItemMasterAtId
        {
            get
            {
                return this.itemMasterAtId;
            }
        }
		#endregion

        #region UnityEvent

        /// <summary>
        /// MonoBehaviourから転送
        /// </summary>
        private void OnDestroy()
        {
            // Terminates purchasing and clears the dealer's owner, so its pending callbacks return
            // instead of touching this window.
            this.DeleteDealer(); // ディーラーを削除します
            // Clears the singleton only while it still points here, so a newer window's
            // registration is kept.
            if (UICurrencyWindow.Instance == this)
            {
                UICurrencyWindow.Instance = null;
            }
        }
        #endregion

        #region 開く
		public void Open(Action OnClosed)
		{
			this.onClosed = OnClosed;
			this.RootObject.SetActive(true);
			// Kept so PopupClose can remove the monitor; the monitor calls PopupClose if its
			// scapegoat object is destroyed.
			this.scapegoat = this.MonitoringAlive();
			Utils.CoroutinesProcessor.Add(this.scapegoat);
			base.PopupOpen();
		}
		#endregion
		#region 設定
  
		/// <summary>
		/// フィールドの初期化
		/// </summary>
		public override void Setup()
		{
			base.Setup();

			// シングルトン インスタンスを設定
			UICurrencyWindow.Instance = this;

            // 画面を非表示にします
            this.RootObject.SetActive(false);

			// ボタンの動作判定を抑制します
            this.SetAllButtonEnabled(false);

            // 「0件の広場」だけのメッセージは非表示にします
            this.ObjectForNoList.SetActive(false);
		}

        /// <summary>
        /// @brief 開始する
        /// </summary>
        public override void OnStart()
		{
			// Buttons are enabled after the dealer exists, so clicks reach a live dealer.
			base.OnStart();
			//  ディーラーを作成します
            this.CreateDealer();
            // ボタンの動作判定を許可します
            this.SetAllButtonEnabled(true);
		}
		#endregion

		#region 通知メソッド
		/// <summary>
		/// @brief 閉じる
		/// </summary>
		public override void PopupClose()
		{
			try
			{
				// ボタンの動作判定を抑制します
				this.SetAllButtonEnabled(false);
				// Disposing the dealer first makes later store callbacks see IsDead and return.
				this.DeleteDealer();
				this.shopCurrencyList = null;
				this.shopCurrencyMaster = null;
				this.shopCurrencyMasterAtId = null;
				this.shopCurrencyMasterAtProductKey = null;
				if (this.scapegoat != null)
				{
					// Removing the monitor keeps it from calling PopupClose a second time.
					Utils.CoroutinesProcessor.Remove(this.scapegoat);
					this.scapegoat = null;
				}
			}
			finally
			{
				// The finally block makes the base close run even if the cleanup above throws.
				base.PopupClose();
			}
		}

		/// <summary>
		/// @brief 終了した
		/// </summary>
		public override void OnEnd()
		{
			try
			{
				// リストの項目を削除します
				base.destroyAllChilds(this.ListParent);

				// ダイアログを非表示にします
				this.RootObject.SetActive(false);

				// 終わったことを通知します
				if (this.onClosed != null)
				{
					// The callback runs after the rows are removed and the dialog is hidden.
					this.onClosed();
				}
				this.onClosed = null;
			}
			finally
			{
				base.OnEnd(); // 終わりました
			}
		}
		#endregion


		#region ディーラー

		/// <summary>
		/// ディーラーを生成します
		/// </summary>
		private void CreateDealer()
		{
			// 「0件の広場」だけのメッセージを非表示にします
			this.ObjectForNoList.SetActive(false);

			// Shopディーラーを生成します
			this.dealer = new CurrencyDealer(this);

			// リストを作成します
			this.dealer.CreateList();
		}

		/// <summary>
		/// ディーラーを削除します
		/// </summary>
		private void DeleteDealer()
		{
			if (this.dealer != null)
			{
				this.dealer.Dispose();
				this.dealer = null;
			}
		}

		/// <summary>
		/// ディーラーを再作成します
		/// </summary>
		private void ResetDealer()
		{
			// 破棄
			this.DeleteDealer();

			// 再生成
			this.CreateDealer();
		}
		#endregion

		#region 店作成
		/// <summary>
		/// Called by the dealer after the masters are stored; the rows are built from
		/// ShopCurrencyMaster.
		/// </summary>
		public void CreateList()
		{
			// リストを作成します
			this.UpdateList(this.ShopCurrencyMaster);
		}

		/// <summary>
		/// リストをGridに取り付けます
		/// </summary>
		/// <param name="list"></param>
		private void UpdateList(List<ParsedShopCurrency> list)
		{
			// Old rows are removed first, so each load shows only the current list.
			this.destroyAllChilds(this.ListParent); // 項目を削除します

			// 項目を作ります
			var IsCreatedItem = CreateShopCurrencyItem(dealer, Node, ListParent, Grid, ScrollView, list);

			if(IsCreatedItem){
                this.ObjectForNoList.SetActive(false); // "0件の広場"だけのメッセージを消します
            }else{
                this.ObjectForNoList.SetActive(true); // "0件の広場"だけのメッセージを表示します
             }

		}

        /// <summary>
        /// Shop商品一覧を生成します
        /// </summary>
        /// <param name="Dealer"></param>
        /// <param name="Node"></param>
        /// <param name="ListParent"></param>
        /// <param name="Grid"></param>
        /// <param name="ScrollView"></param>
        /// <param name="List"></param>
        public static Boolean CreateShopCurrencyItem(
            CurrencyDealer Dealer,
            UIShopProductItem Node,
            GameObject ListParent,
            UIGrid Grid,
            GameObject ScrollView,
            List<Model.Master.ParsedShopCurrency> List)
        {

			// Sorts the passed list in place by ascending Id, which also reorders the master the
			// window holds. For example, Ids 3, 1, 2 become 1, 2, 3.
			List.Sort((l, r) =>
			{
				return (Int32)(l.Id-r.Id);
			});

			var count = 0;

            foreach (var ShopCurrency in List)
            {
                // Each closure captures its own entry, so each row asks the dealer about its own
                // pass.
                Func<Int32> onGetLeftAvailableDays = () =>
                {
                    return Dealer.GetLeftAvailableDays(ShopCurrency);
                };

                UIShopProductItem.PurchaseClickHandler OnPurchaseClick = (UIShopProductItem Clicked) =>
                {
                    Dealer.Buy(Clicked.ShopCurrencyData);
                };

                var uiShopProductItem = UIShopProductItem.create(Node, ListParent, ShopCurrency, onGetLeftAvailableDays, OnPurchaseClick);
                if (uiShopProductItem != null)
                {
                    // Rows for which create returns null are skipped without leaving a gap; the
                    // third created row sits at y = -2 * cellHeight.
                    uiShopProductItem.transform.localPosition = new Vector3(0.0f, count * -Grid.cellHeight);
                    count++;
                }
            }
            var uiScrollView = ScrollView.GetComponent<UIScrollView>();
            // Resets the drag amount and scroll position so each rebuilt list starts from its
            // beginning.
            uiScrollView.SetDragAmount(0f, 0f, false);
            uiScrollView.UpdateScrollbars(true);
            uiScrollView.ResetPosition();

			//1つ以上あるなら処理が成功したからtrueを返す
			return count > 0;
		}


		public void OnClick_Close()
		{
            // Closes through PopupClose, so the dealer is disposed before the base close runs.
            this.PopupClose();
		}
		#endregion

		#region 自分が死んでないか調査

		/// <summary>
		/// ボタンの動作判定を抑制します
		/// </summary>
		/// <param name="Enabled"></param>
		private void SetAllButtonEnabled(Boolean Enabled)
		{
			// allButtons comes from the base popup; disabling the components blocks clicks while
			// no dealer exists.
			foreach (var button in this.allButtons) // このウィンドウのボタンすべてに
			{
				button.enabled = Enabled; // ボタンが押されたか判定するスクリプトを一時的に止めます
			}
		}

		/// <summary>
		/// 自分が死んでないか調査
		/// </summary>
		private IEnumerator MonitoringAlive()
		{
			// The inactive object is destroyed by the using block when the coroutine finishes. If
			// anything else destroys it first, Unity's null comparison ends the loop and the popup
			// closes.
			var go = new GameObject("Scapegoat for UICurrencyWindow");
			go.SetActive(false);
			using (Disposable.Create(() =>
			{
				if (go != null)
				{
					GameObject.Destroy(go);
				}
			}))
			{
				while (go != null)
				{
					yield return null;
				}
				// Uses Unity's destroyed-object comparison, so PopupClose is not called on a
				// window that is already destroyed.
				if (this != null)
				{
					this.PopupClose();
				}
			}
		}
		#endregion
	}
}
