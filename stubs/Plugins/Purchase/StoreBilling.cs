// Plain stand-in for the store billing plugin (the app store's in-app purchase service) under the
// game's Purchase.Purchase. It answers unpaid: every purchase comes back unpaid, unless a test's
// own call to PayNextPurchaseForTest lets the next single purchase through. A paid purchase stays
// in the unconsumed list until it is consumed, as a store keeps it until the game has settled it.
using System;
using System.Collections.Generic;

namespace Purchase
{
    public static class StoreBilling
    {
        private static readonly List<PurchaseTransaction> unconsumed = new List<PurchaseTransaction>();
        private static bool nextPurchasePaid;
        private static int orderCount;

        /// <summary>The store is there, so product lists can be shown; paying is what it refuses.</summary>
        public static bool IsSupported()
        {
            return true;
        }

        /// <summary>
        /// For tests only: the next purchase is paid. This is the only way a purchase succeeds.
        /// </summary>
        public static void PayNextPurchaseForTest()
        {
            nextPurchasePaid = true;
        }

        /// <summary>
        /// Buys one product: onPaid with the store's record when paid, else onUnpaid.
        /// </summary>
        public static void Buy(string productId, Action<PurchaseTransaction> onPaid, Action onUnpaid)
        {
            if (!nextPurchasePaid)
            {
                onUnpaid();
                return;
            }
            nextPurchasePaid = false;
            orderCount++;
            string orderId = "STAND-IN." + orderCount;
            Dictionary<string, object> receipt = new Dictionary<string, object>
            {
                { "orderId", orderId },
                { "productId", productId },
            };
            PurchaseTransaction transaction = new PurchaseTransaction(productId, orderId, MiniJSON.Json.Serialize(receipt), string.Empty);
            unconsumed.Add(transaction);
            onPaid(transaction);
        }

        /// <summary>Paid purchases not yet consumed, oldest first.</summary>
        public static List<PurchaseTransaction> GetUnconsumedPurchases()
        {
            return new List<PurchaseTransaction>(unconsumed);
        }

        /// <summary>Marks a paid purchase as settled, so it leaves the unconsumed list.</summary>
        public static void Consume(PurchaseTransaction transaction)
        {
            unconsumed.Remove(transaction);
        }
    }
}
