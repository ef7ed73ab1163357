using Model;
using System.Collections.Generic;
using Model.Master;

namespace Purchase
{
    /// <summary>
    /// Callbacks for the purchase flow: store payment, server-side settlement and product list
    /// retrieval each report success or failure separately.
    /// </summary>
    public interface IPurchaseNotify
    {
        /// <summary> ストア決済成功 </summary>
        void storePurchaseSuccess(PurchaseTransaction purchaseTransaction, System.Action StartSend);
        /// <summary> ストア決済失敗 </summary>
        void storePurchaseFailed();
        /// <summary> ストア決済キャンセル </summary>
        void storePurchaseCancel();
        /// <summary> ストア決済中断 </summary>
        void storePurchaseIncompleted();
        /// <summary> サーバー決済成功 </summary>
        void serverPurchaseSuccess(long currency, string productKey);
        /// <summary> サーバー決済失敗 </summary>
        void serverPurchaseFailed(string resultCode, string productKey);
        /// <summary> 商品リスト取得成功 </summary>
        void productSuccess(List<Model.ShopCurrency> list, List<ParsedShopCurrency> master, List<ParsedItem> item, long agreeViewFlg);
        /// <summary> 商品リスト取得失敗 </summary>
        void productFailed(string error);
        /// <summary> Shows a message with only an OK button; OnClose runs when it closes. </summary>
        void showMessageBoxAtOKOnly(string Message, System.Action OnClose);
    }
}
