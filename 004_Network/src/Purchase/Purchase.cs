using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Model;
using Model.Master;
using Network;

namespace Purchase
{
    /// <summary>
    /// The game's purchase flow. The store side (products, payment, unconsumed purchases) goes to
    /// the billing plugin, StoreBilling; the settlement of a paid purchase goes to the server
    /// (ShopBuyCurrency), and a purchase is consumed only once the server has settled it. Every
    /// outcome is reported to the IPurchaseNotify given to initialize.
    /// </summary>
    public class Purchase : UniqueComponent<Purchase>
    {
        private static readonly List<PurchaseTransaction> remainPurchases = new List<PurchaseTransaction>();

        private IPurchaseNotify notify;

        public static bool isSupported()
        {
            return StoreBilling.IsSupported();
        }

        /// <summary>
        /// Runs OnReachable once a network interface is up (the loopback one counts: the game server
        /// may be on this machine), checking once a frame.
        /// </summary>
        public static void CheckInternetReachability(Action OnReachable)
        {
            Utils.CoroutinesProcessor.Add(Utils.Methods.WaitUntilFalseBeforeCallback(
                () => !NetworkInterface.GetAllNetworkInterfaces().Any(x => x.OperationalStatus == OperationalStatus.Up), OnReachable));
        }

        /// <summary>
        /// Asks the store for the paid purchases not yet consumed; the query is answered at once,
        /// so getCheckQueryInventory is never true, and isValidQueryInventoryPurchases tells
        /// whether some were found (purchase("") then settles them).
        /// </summary>
        public static void ConsumeRemainPurchase()
        {
            remainPurchases.Clear();
            remainPurchases.AddRange(StoreBilling.GetUnconsumedPurchases());
        }

        public static bool getCheckQueryInventory()
        {
            return false;
        }

        public static bool isValidQueryInventoryPurchases()
        {
            return remainPurchases.Count > 0;
        }

        public void initialize(IPurchaseNotify Notify)
        {
            notify = Notify;
        }

        public void terminate()
        {
            notify = null;
        }

        /// <summary>The billing plugin's store connection opens at once, so nothing stays initializing.</summary>
        public bool isInitializing()
        {
            return false;
        }

        /// <summary>
        /// The products on sale: the server's shop currency list, with their master rows and the
        /// master rows of the items they give (passes), go to productSuccess; a failure of the
        /// request goes to productFailed with its result code.
        /// </summary>
        public void updateProductList()
        {
            var listener = new RequestHelper.Listeners.ShopGetCurrencyList();
            listener.OnSucceeded = response =>
            {
                RequestHelper.GetParsedShopCurrencyListVer2(new RequestHelper.Listeners.ShopCurrency(master =>
                {
                    var itemIdList = master.Where(x => x.ItemId > 0).Select(x => x.ItemId).ToList();
                    Action<List<ParsedItem>> onItem = items =>
                    {
                        if (notify != null)
                        {
                            notify.productSuccess(response.ShopCurrencyList, master, items, response.AgreeViewFlg);
                        }
                    };
                    if (itemIdList.Count == 0)
                    {
                        onItem(new List<ParsedItem>());
                        return;
                    }
                    RequestHelper.GetParsedItemListVer2(new RequestHelper.Listeners.Item(onItem), itemIdList);
                }), response.ShopCurrencyList.Select(x => x.Id).ToList());
            };
            listener.OnFailed = errorCode =>
            {
                if (notify != null)
                {
                    notify.productFailed(errorCode);
                }
            };
            RequestHelper.ShopGetCurrencyList(listener, new RequestOption.EnableFilter());
        }

        /// <summary>
        /// Buys productId at the store; a paid purchase goes to storePurchaseSuccess, whose
        /// StartSend sends it to the server, an unpaid one to storePurchaseFailed. An empty
        /// productId sends the purchases ConsumeRemainPurchase found to the server instead.
        /// </summary>
        public void purchase(string productId)
        {
            if (string.IsNullOrEmpty(productId))
            {
                remainPurchases.ToList().ForEach(SendToServer);
                return;
            }
            StoreBilling.Buy(productId, transaction =>
            {
                if (notify != null)
                {
                    notify.storePurchaseSuccess(transaction, () => SendToServer(transaction));
                }
            }, () =>
            {
                if (notify != null)
                {
                    notify.storePurchaseFailed();
                }
            });
        }

        /// <summary>
        /// The server checks the receipt and adds the currency; only then is the purchase consumed.
        /// A refused or unanswered purchase stays with the store, to be sent again later.
        /// </summary>
        private void SendToServer(PurchaseTransaction transaction)
        {
            string productKey = transaction.getProductId();
            var listener = new RequestHelper.Listeners.ShopBuyCurrency();
            listener.OnSucceeded = response =>
            {
                StoreBilling.Consume(transaction);
                remainPurchases.Remove(transaction);
                if (notify != null)
                {
                    notify.serverPurchaseSuccess(response.AddedCurrency, productKey);
                }
            };
            listener.OnFailed = resultCode =>
            {
                if (notify != null)
                {
                    notify.serverPurchaseFailed(resultCode, productKey);
                }
            };
            RequestHelper.ShopBuyCurrency(listener, productKey, ((int)Define.DeviceType.Android).ToString(), transaction.getReceipt(),
                transaction.getOrderId(), transaction.getSignature(), new RequestOption.EnableFilter());
        }
    }
}
