// Plain stand-in for the store billing plugin's purchase record (Purchase.PurchaseTransaction:
// getProductId, getOrderId), handed out only by StoreBilling for a purchase a test has paid.
namespace Purchase
{
    public class PurchaseTransaction
    {
        private readonly string productId;
        private readonly string orderId;
        private readonly string receipt;
        private readonly string signature;

        public PurchaseTransaction(string productId, string orderId, string receipt, string signature)
        {
            this.productId = productId;
            this.orderId = orderId;
            this.receipt = receipt;
            this.signature = signature;
        }

        public string getProductId()
        {
            return productId;
        }

        public string getOrderId()
        {
            return orderId;
        }

        /// <summary>The purchase data the server checks (sent as ShopBuyCurrency's receipt).</summary>
        public string getReceipt()
        {
            return receipt;
        }

        /// <summary>The store's signature over the receipt; the stand-in signs nothing.</summary>
        public string getSignature()
        {
            return signature;
        }
    }
}
