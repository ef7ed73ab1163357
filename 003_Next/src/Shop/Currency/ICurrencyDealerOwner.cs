/*
 * Contract for an owner of shop currency data and item master data, with lookup tables and hooks
 * for building the list, handling failure and resetting.
 */
using System.Collections.Generic;
using Model;
using Model.Master;
using ShopCurrency = Model.ShopCurrency;

namespace Next.Shop.Currency {
    public interface ICurrencyDealerOwner {
        List<ShopCurrency> ShopCurrencyList         { get; set; }
        List<ParsedShopCurrency> ShopCurrencyMaster { get; set; }

        /// <summary>
        /// These index the currency master by id and by product key, and each can be set apart from
        /// ShopCurrencyMaster.
        /// </summary>
        Dictionary<long, ParsedShopCurrency> ShopCurrencyMasterAtId           { get; set; }
        Dictionary<string, ParsedShopCurrency> ShopCurrencyMasterAtProductKey { get; set; }

        List<ParsedItem> ItemMaster                  { get; set; }
        /// <summary>
        /// Id index over ItemMaster. It is settable on its own, like the currency indexes.
        /// </summary>
        Dictionary<long, ParsedItem> ItemMasterAtId  { get; set; }

        void CreateList();
        void FailureToCreateList();
        void ResetDealer();
    }
}
