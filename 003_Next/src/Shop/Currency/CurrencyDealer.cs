/*
 * Runs the currency shop's purchase flow between an owner window and the Purchase singleton, which
 * reports back through IPurchaseNotify. CreateList shows a blocking filter and waits for the store
 * to finish initializing. It then consumes leftover purchases, requests the product list, and
 * gives the owner the parsed lists plus lookup dictionaries. Buy runs the monthly-pass, birthday
 * and minor checks before starting a store purchase under a second filter. Store and server
 * callbacks hide that filter and mostly ask the owner to rebuild the dealer. Each callback first
 * checks IsDead, so nothing runs after Dispose or after the owner is destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Model;
using Model.Master;
using ModelsUtil;
using Purchase;
using Bellero.Kuzuryu.Disposables;
using UnityEngine;
using Utils;
using Utils.IsDestroyedObject;
using ShopCurrency = Model.ShopCurrency;

namespace Next.Shop.Currency
{
	/// <summary>
	/// 課金ダイアログ用 (No.137で一部改修)
	/// </summary>
	public class CurrencyDealer : IDisposable, IPurchaseNotify
	{
		#region コンストラクタ
		/// <summary>
		/// Holds both waiting filters while they are shown, so Dispose also releases any filter
		/// that was never hidden.
		/// </summary>
		private readonly DisposableCollector disposableCollector = new DisposableCollector();

		/// <summary>
		/// Set in the constructor and cleared in Dispose; a null owner makes IsDead true, which
		/// stops all later callbacks.
		/// </summary>
		private ICurrencyDealerOwner owner;

		/// <summary>
		/// Non-null exactly while the list-building filter is shown; ShowFilterForCreateList
		/// creates it and HideFilterForCreateList disposes it.
		/// </summary>
		private ViewerSwitcher filterForCreateList;

		/// <summary>
		/// Non-null while a purchase is in progress. Several callbacks show their message only when
		/// it is set, and ConsumeRemainPurchase stops early when it is set.
		/// </summary>
		private ViewerSwitcher filterForPurchase;

		/// <summary>
		/// Pending one-shot handler for the product list request; productSuccess or productFailed
		/// invokes it once and clears it, so a reply with nothing pending is dropped.
		/// </summary>
		private ProductListReceiver productListReceiver;

		public CurrencyDealer(ICurrencyDealerOwner Owner)
		{
			this.owner = Owner;
			// Registers this dealer as the notify target; Dispose calls terminate on the same
			// singleton.
			UniqueComponent<Purchase.Purchase>.Instance.initialize(this);
		}
		#endregion

		#region IPurchaseNotify メンバー

		/// <summary>
		/// Called by the store after payment. It shows the purchase filter and sends the PartyTrack
		/// event, then the GrowthPush event, each after its own reachability check. Only after both
		/// does it run StartSend to begin the server send.
		/// </summary>
		void IPurchaseNotify.storePurchaseSuccess(PurchaseTransaction purchaseTransaction, Action StartSend)
		{
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
			// ServerValidationフィルタを表示します
			this.ShowFilterForPurchase();

			// インターネット接続を調べます
			Purchase.Purchase.CheckInternetReachability(() =>
			{
				// Partytrackにトラッキングを送信します
				SendPartyTrackTracking(purchaseTransaction);

				// インターネット接続を調べます
				Purchase.Purchase.CheckInternetReachability(() =>
				{
					// GrowthPushにトラッキングを送信します
					SendGrowthPushTracking(purchaseTransaction);

					// サーバーに送信を始めます
					StartSend();
				});
			});
		}

		void IPurchaseNotify.storePurchaseFailed()
		{
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
			// The message appears only when a purchase filter exists, which is when a purchase was
			// started through Buy or storePurchaseSuccess; otherwise the failure passes without a
			// message.
			if (this.filterForPurchase != null)
			{
				// 購入に失敗したことを伝えます
				this.OpenOkOnly("Text_ItFailedToPurchase", () =>
				{
					if (CurrencyDealer.IsDead(this))
					{
						return;
					}
					// ServerValidationフィルタを非表示にします
					this.HideFilterForPurchase();
				});
			}
		}

		void IPurchaseNotify.storePurchaseCancel()
		{
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
			// ServerValidationフィルタを非表示にします
			this.HideFilterForPurchase();
		}

		/// <summary>
		/// Unlike a plain store failure, this also rebuilds the dealer after the message, so the
		/// list and leftover purchases are loaded again.
		/// </summary>
		void IPurchaseNotify.storePurchaseIncompleted()
		{
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
			if (this.filterForPurchase != null)
			{
				// 購入に未完了があることを伝えます
				this.OpenOkOnly("Text_ItIncompleteToPurchase", () =>
				{
					if (CurrencyDealer.IsDead(this))
					{
						return;
					}
					// ServerValidationフィルタを非表示にします
					this.HideFilterForPurchase();
					// ダイアログを作り直します
					this.owner.ResetDealer();
				});
			}
		}

		/// <summary>
		/// For E9999 the message and rebuild happen only if a purchase filter exists; any other
		/// code hides the filter and rebuilds at once without a message.
		/// </summary>
		void IPurchaseNotify.serverPurchaseFailed(String resultCode, String productKey)
		{
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
			// 購入は行われていますが、結果コードが不明
			if (resultCode == "E9999")
			{
				// 購入に未完了があることを伝えます
				if (this.filterForPurchase != null)
				{
					this.OpenOkOnly("Text_ItIncompleteToPurchase", () =>
					{
						if (CurrencyDealer.IsDead(this))
						{
							return;
						}
						// ServerValidationフィルタを非表示にします
						this.HideFilterForPurchase();
						// ダイアログを作り直します
						this.owner.ResetDealer();
					});
				}
			}
			else
			{
				// ServerValidationフィルタを非表示にします
				this.HideFilterForPurchase();
				// ダイアログを作り直します
				this.owner.ResetDealer();
			}
		}

		/// <summary>
		/// Rebuilding disposes this dealer and creates a new one through the owner, which loads the
		/// list again.
		/// </summary>
		void IPurchaseNotify.serverPurchaseSuccess(long currency, String productKey)
		{
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
			// ServerValidationフィルタを非表示にします
			this.HideFilterForPurchase();
			// ダイアログを作り直します
			this.owner.ResetDealer();
		}

		void IPurchaseNotify.productSuccess(List<Model.ShopCurrency> list, List<Model.Master.ParsedShopCurrency> master, List<Model.Master.ParsedItem> item, long agreeViewFlg)
		{
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
			// Forwards to the receiver stored by CreateList and clears it, so only the first reply
			// to a request is handled.
			if (this.productListReceiver != null)
			{
				this.productListReceiver.OnSucceeded(list, master, item, agreeViewFlg);
				this.productListReceiver = null;
			}
		}

		void IPurchaseNotify.productFailed(String error)
		{
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
			if (this.productListReceiver != null)
			{
				this.productListReceiver.OnFailed(error);
				this.productListReceiver = null;
			}
		}

		void IPurchaseNotify.showMessageBoxAtOKOnly(String Message, Action OnClose)
		{
			// Opens the box at once, without waiting for another open box and without IsDead
			// checks, unlike OpenOkOnly.
			UIMessageBox.Instance.Ok(String.Empty, Message, "Label_MessageBox_Ok", (UIMessageBox.Selected _) =>
			{
				OnClose();
			});
		}
		#endregion

		#region IDisposable メンバー
		public void Dispose()
		{
			// Terminates the Purchase singleton, disposes any filters still shown, and then clears
			// owner so pending coroutines and callbacks see IsDead and return.
			UniqueComponent<Purchase.Purchase>.Instance.terminate();
			this.disposableCollector.Dispose();
			this.owner = null;
		}
		#endregion

		#region リストの作成
		/// <summary>
		/// Builds the product list asynchronously. The outcome reaches the owner later as
		/// CreateList on success or FailureToCreateList on failure, and the create-list filter
		/// stays up until then.
		/// </summary>
		public void CreateList()
		{
			// ServerValidationフィルタを表示します
			this.ShowFilterForCreateList();

			// 検査したい条件が満たされるまで待ちます
			Utils.CoroutinesProcessor.Add(Methods.WaitUntilFalseBeforeCallback(() =>
			{
				// Polled each frame; the second callback runs once initialization reports false.
				return UniqueComponent<Purchase.Purchase>.Instance.isInitializing();
			}, () =>
			{
				if (CurrencyDealer.IsDead(this))
				{
					return;
				}
				// 購入を実行できないならば
				if (!Purchase.Purchase.isSupported())
				{
					// ServerValidationフィルタを非表示にします
					this.HideFilterForCreateList();
					// 失敗したことを通知します
					this.owner.FailureToCreateList();
					return;
				}

				// 消費し忘れた購入を消費します
				Utils.CoroutinesProcessor.Add(ConsumeRemainPurchase(() =>
				{
					if (CurrencyDealer.IsDead(this))
					{
						return;
					}
					// Stored before updateProductList is called, so the productSuccess or
					// productFailed reply finds it.
					productListReceiver = new ProductListReceiver()
					{
						OnSucceeded = (List<Model.ShopCurrency> list, List<Model.Master.ParsedShopCurrency> master, List<Model.Master.ParsedItem> item, long agreeViewFlg) =>
						{
							if (CurrencyDealer.IsDead(this))
							{
								return;
							}
							// Shop項目一覧を保存します
							this.owner.ShopCurrencyList = list;

							// Shop項目マスタを保存します
							this.owner.ShopCurrencyMaster = master;

							// Shop項目マスタ保存
							this.owner.ShopCurrencyMasterAtId = new Dictionary<long, Model.Master.ParsedShopCurrency>();
							// Both dictionaries are built fresh on each success; Dictionary.Add
							// throws if the master holds a duplicate Id or ProductKey.
							this.owner.ShopCurrencyMasterAtProductKey = new Dictionary<String, Model.Master.ParsedShopCurrency>();

							// アイテムマスタ保存
							this.owner.ItemMaster = item;

							// アイテムマスタ保存
							this.owner.ItemMasterAtId = new Dictionary<long, Model.Master.ParsedItem>();

							// For example, master records with Id 1 and 2 give
							// ShopCurrencyMasterAtId keys 1 and 2, plus one ProductKey entry each.
							foreach (Model.Master.ParsedShopCurrency ShopCurrencyMasterRecode in this.owner.ShopCurrencyMaster)
							{
								this.owner.ShopCurrencyMasterAtId.Add(ShopCurrencyMasterRecode.Id, ShopCurrencyMasterRecode);
								this.owner.ShopCurrencyMasterAtProductKey.Add(ShopCurrencyMasterRecode.ProductKey, ShopCurrencyMasterRecode);
							}

							// GetLeftAvailableDays reads ItemMasterAtId to map a shop entry's
							// ItemId to its premium membership.
							foreach (Model.Master.ParsedItem ItemMasterRecode in this.owner.ItemMaster)
							{
								this.owner.ItemMasterAtId.Add(ItemMasterRecode.Id, ItemMasterRecode);
							}
							// ServerValidationフィルタを非表示にします
							this.HideFilterForCreateList();

							// リストの作成を呼びます
							this.owner.CreateList();
						},
						OnFailed = (String resultCode) =>
						{
							if (CurrencyDealer.IsDead(this))
							{
								return;
							}
							// A code of E or N followed by exactly four digits, such as "E0001" or
							// "N1234", fails straight away. Any other string first shows the
							// Text_PurchaseNot message and fails when it is closed.
							if (Regex.IsMatch(resultCode, "^[EN][0-9]{4}$"))
							{
								// ServerValidationフィルタを非表示にします
								this.HideFilterForCreateList();
								// 失敗したことを通知します
								this.owner.FailureToCreateList();
							}
							else
							{
								// 購入は可能と言ったけど、購入可能な一覧がなかった場合です
								this.OpenOkOnly("Text_PurchaseNot", () =>
								{
									if (CurrencyDealer.IsDead(this))
									{
										return;
									}
									// ServerValidationフィルタを非表示にします
									this.HideFilterForCreateList();
									// 失敗したことを通知します
									this.owner.FailureToCreateList();
								});
							}
						},
					};

					// 商品一覧をStoreに問い合わせます
					UniqueComponent<Purchase.Purchase>.Instance.updateProductList();
				}));
			}));
		}

		/// <summary>
		/// 消費し忘れた購入を消費します
		/// </summary>
		/// <returns></returns>
		private IEnumerator ConsumeRemainPurchase(Action OnEnded)
		{
			// Runs as a coroutine before the list request. OnEnded runs only when no leftover
			// purchase is being resent and no purchase filter is active.
			if (CurrencyDealer.IsDead(this))
			{
				yield break;
			}
			// 購入ができるならば
			if (Purchase.Purchase.isSupported())
			{
				// 消費し忘れた購入を消費をする命令を発行します
				Purchase.Purchase.ConsumeRemainPurchase();

				// 消費をするかしないかを確認するクエリが完了するまで待ちます
				while (Purchase.Purchase.getCheckQueryInventory())
				{
					// Yields one frame per check while the inventory query runs, and re-checks
					// IsDead after each wait.
					yield return null;

					if (CurrencyDealer.IsDead(this))
					{
						yield break;
					}
				}

				// 消費をした結果の検査が完了するまで待ちます
				if (Purchase.Purchase.isValidQueryInventoryPurchases())
				{
					// When leftover purchases are found, it waits one frame and resends them with
					// an empty product key. It then stops without calling OnEnded, so no product
					// list is requested on this path.
					yield return null;

					if (CurrencyDealer.IsDead(this))
					{
						yield break;
					}

					// ServerValidationフィルタを非表示にします
					this.HideFilterForCreateList();

					// サーバーへ再接続するための空文字列を渡します
					UniqueComponent<Purchase.Purchase>.Instance.purchase(String.Empty);
					yield break;
				}
			}

			if (CurrencyDealer.IsDead(this))
			{
				yield break;
			}

			// 処理待ちフィルターが存在するならば
			if (this.filterForPurchase != null)
			{
				// ServerValidationフィルタを非表示にします
				this.HideFilterForCreateList();
				// An active purchase filter means a purchase is still running, so the list request
				// is skipped and only the create-list filter is removed.
				yield break;
			}

			// null でないならば
			if (OnEnded != null)
			{
				// 購入の問い合わせが完了したことを通知します
				OnEnded();
			}
		}
		#endregion

		#region 処理待ちフィルター
		/// <summary>
		/// 処理待ちフィルターを表示します
		/// </summary>
		private void ShowFilterForPurchase()
		{
			// Does nothing when the filter already exists, so repeated calls during one purchase
			// build only one switcher over GlobalFilter and ConnectingViewer.
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
			// 生成されていないならば
			if (this.filterForPurchase == null)
			{
                // 生成して通信中を管理する配列に格納します
                this.filterForPurchase = new ViewerSwitcher(new ViewerCollector()
                {
                    UniqueComponent<gv>.Instance.GlobalFilter,
                    UniqueComponent<gv>.Instance.ConnectingViewer,
                }, true);
                // Registering it lets Dispose release the filter even if no hide call ever comes.
                this.disposableCollector.Add(this.filterForPurchase);
			}
		}

		/// <summary>
		/// 処理待ちフィルターを非表示にします
		/// </summary>
		private void HideFilterForPurchase()
		{
			// Does nothing when no purchase filter exists, so several callbacks may call it in
			// turn.
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
			// 生成されているならば
			if (this.filterForPurchase != null)
			{
				this.disposableCollector.RemoveWithDisposeAndNullize(ref this.filterForPurchase);
			}
		}
		#endregion

        #region ServerValidation
        /// <summary>
        /// 処理待ちフィルターを表示します
        /// </summary>
        private void ShowFilterForCreateList()
        {
			// Same pattern as the purchase filter but tracked in its own field, so list building
			// and purchasing each clear only their own filter.
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
            // 生成されていないならば
            if (this.filterForCreateList == null)
            {
                // 生成して通信中を管理する配列に格納します
                this.filterForCreateList = new ViewerSwitcher(new ViewerCollector()
                {
                    UniqueComponent<gv>.Instance.GlobalFilter,
                    UniqueComponent<gv>.Instance.ConnectingViewer,
                }, true);
                this.disposableCollector.Add(this.filterForCreateList);
            }
        }

        /// <summary>
        /// 処理待ちフィルターを非表示にします
        /// </summary>
        private void HideFilterForCreateList()
        {
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
            // 生成されているならば
            if (this.filterForCreateList != null)
            {
                this.disposableCollector.RemoveWithDisposeAndNullize(ref this.filterForCreateList);
            }
        }
        #endregion

        #region IShopDealer メンバー
        /// <summary>
        /// 項目の購入を始めます
        /// </summary>
        /// <param name="shopCurrency"></param>
        public void Buy(ParsedShopCurrency shopCurrency)
        {
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
            // An entry with ItemId above zero is a monthly pass, and buying it is refused while
            // days remain. For example, 3 days left shows the NG message and returns.
            if (shopCurrency.ItemId > 0L && this.GetLeftAvailableDays(shopCurrency) > 0)
            {
                // 残りのある月パスは購入できません
                this.OpenOkOnly("Text_Shop_MonthlyTicketPurchase_NG", null);
                return;
            }
            // Birthday step shared by both paths below; its callback decides from the reported
            // status whether the purchase may start.
            Action phaseInputBirthday = delegate()
            {
                UIInputBirthday.Instance.OpenInCaseUnregistered(delegate(UIInputBirthday.InputResult InputResult, long Status)
                {
                    if (CurrencyDealer.IsDead(this))
                    {
                        return;
                    }
                    if (InputResult == UIInputBirthday.InputResult.Yes)
                    {
                        long num = Status;
                        // Status 0 buys at once and 1 needs the minor-check dialog to return Yes.
                        // Status 2 or any other value shows MsgDisableToBuy.
                        if (num >= 0L && num <= 2L)
                        {
                            switch ((int)num)
                            {
                            case 0:
                                this.ShowFilterForPurchase();
                                UniqueComponent<Purchase.Purchase>.Instance.purchase(shopCurrency.ProductKey);
                                return;
                            case 1:
                                UIMinorCheck.Instance.Open(delegate(UIMinorCheck.Result MinorResult)
                                {
                                    if (CurrencyDealer.IsDead(this))
                                    {
                                        return;
                                    }
                                    if (MinorResult == UIMinorCheck.Result.Yes)
                                    {
                                        this.ShowFilterForPurchase();
                                        UniqueComponent<Purchase.Purchase>.Instance.purchase(shopCurrency.ProductKey);
                                    }
                                });
                                return;
                            }
                        }
                        this.OpenOkOnly("MsgDisableToBuy", null);
                        return;
                    }
                    // Any result other than Yes hides the purchase filter instead of buying.
                    this.HideFilterForPurchase();
                }, shopCurrency.Id);
            };
            // Entries without an item go straight to the birthday step; passes first open the
            // monthly ticket dialog and continue only on Yes.
            if (shopCurrency.ItemId <= 0L)
            {
                phaseInputBirthday();
                return;
            }
            UIMonthlyTicket.Instance.Open(shopCurrency, delegate(UIMonthlyTicket.Result result)
            {
                if (result == UIMonthlyTicket.Result.Yes)
                {
                    phaseInputBirthday();
                }
            });
        }

        /// <summary>
        /// PartyTrackに送信します
        /// </summary>
        /// <param name="purchaseTransaction"></param>
        private void SendPartyTrackTracking(PurchaseTransaction purchaseTransaction)
        {
			// Looks up the bought product by the transaction's product id; a missing dictionary or
			// unknown id sends nothing. Otherwise it reports one unit at the master price in JPY.
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
            if (this.owner.ShopCurrencyMasterAtProductKey != null)
            {
                String buyProductKey = purchaseTransaction.getProductId();
                Model.Master.ParsedShopCurrency shopCurrency;
                if (this.owner.ShopCurrencyMasterAtProductKey.TryGetValue(buyProductKey, out shopCurrency))
                {
                    String currencyName = shopCurrency.Name;
                    int currencyCount = 1;
                    String iso = "JPY";
                    double price = shopCurrency.Price;
                    Partytrack.sendPayment(currencyName, currencyCount, iso, price);
                    String transactionId = purchaseTransaction.getOrderId();
                }
            }
        }

        /// <summary>
        /// GrowthPushに送信します
        /// </summary>
        /// <param name="purchaseTransaction"></param>
        private void SendGrowthPushTracking(PurchaseTransaction purchaseTransaction)
        {
			// Same lookup as the PartyTrack send, but it reports only the master price.
			if (CurrencyDealer.IsDead(this))
			{
				return;
			}
            if (this.owner.ShopCurrencyMasterAtProductKey != null)
            {
                String buyProductKey = purchaseTransaction.getProductId();
                Model.Master.ParsedShopCurrency shopCurrency;
                if (this.owner.ShopCurrencyMasterAtProductKey.TryGetValue(buyProductKey, out shopCurrency))
                {
                    Int64 price = shopCurrency.Price;
                    GrowthPushController.Controller.SendPayment(price);
                }
            }
        }

        /// <summary>
        /// 月パスの保有日数を取得します
        /// </summary>
        /// <param name="ShopCurrency"></param>
        /// <returns></returns>
        public Int32 GetLeftAvailableDays(ParsedShopCurrency ShopCurrency)
        {
            // Returns 0 at each missing link: no user data, no memberships, an entry without an
            // item, an unknown item, an item with no premium id, or no matching membership.
            if (UniqueComponent<gv>.Instance == null)
            {
                return 0;
            }
            if (UniqueComponent<gv>.Instance.UserData == null)
            {
                return 0;
            }
            if (UniqueComponent<gv>.Instance.UserData.PremiumMemberList == null)
            {
                return 0;
            }
            if (UniqueComponent<gv>.Instance.UserData.PremiumMemberList.Count <= 0)
            {
                return 0;
            }
            if (ShopCurrency.ItemId <= 0L)
            {
                return 0;
            }
            if (this.owner.ItemMasterAtId == null)
            {
                return 0;
            }
            Model.Master.ParsedItem item;
            if (!this.owner.ItemMasterAtId.TryGetValue(ShopCurrency.ItemId, out item))
            {
                return 0;
            }
            if (item.PremiumMemberId <= 0L)
            {
                return 0;
            }
            Model.User.PremiumMember premiumMember = UniqueComponent<gv>.Instance.UserData.PremiumMemberList.Find((Model.User.PremiumMember a) => a.PremiumMemberId == item.PremiumMemberId);
            if (premiumMember == null)
            {
                return 0;
            }
            DateTime expireDate = ModelsHelper.ToDateTime(premiumMember.ExpireDate);
            // TimeSpan.Days truncates toward zero, so an expiry 2 days 20 hours after server time
            // gives 2. An expired pass gives zero or less, which Buy treats as purchasable.
            return (expireDate - UniqueComponent<gv>.Instance.Now.ServerTime).Days;
        }
        #endregion

        #region ユーティリティ
        private static Boolean IsDead(CurrencyDealer Self)
        {
            // Dead when Dispose has cleared the owner or the owner's Unity object is destroyed;
            // store and coroutine callbacks can arrive after the window has closed.
            return Self == null || Self.owner == null || Self.owner.IsDestroyedObject();
        }
        #endregion

        #region メッセージをOKで閉じます
        private void OpenOkOnly(String Message, Action OnClose)
        {
            if (OnClose == null)
            {
                OnClose = () =>
                {
                };
            }
            // OnClose still runs when dead, so the caller's continuation is not left waiting.
            // Otherwise the box opens only after any other message box has closed.
            if (CurrencyDealer.IsDead(this))
            {
                OnClose();
                return;
            }
            Utils.CoroutinesProcessor.Add(Utils.Methods.WaitUntilFalseBeforeCallback(UIMessageBox.Instance.IsOpen, () =>
            {
                if (CurrencyDealer.IsDead(this))
                {
                    OnClose();
                    return;
                }
                UIMessageBox.Instance.Ok(String.Empty, Message, "Label_MessageBox_Ok", (UIMessageBox.Selected _) =>
                {
                    OnClose();
                });
            }));
        }
		#endregion

		/// <summary>
		/// Pairs the success and failure handlers for one pending product-list request.
		/// </summary>
		private class ProductListReceiver
		{
			public Action<List<ShopCurrency>, List<ParsedShopCurrency>, List<ParsedItem>, Int64> OnSucceeded;
			public Action<String> OnFailed;
		}
	}
}
