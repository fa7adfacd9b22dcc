// Stand-in for the billing store (UnityEngine.Purchasing), which can't be reached here. It knows the
// products it was configured with and answers every purchase unpaid (OnPurchaseFailed), unless a
// test's own call has set answerPaid.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { PaymentDeclined }

    public class ProductDefinition
    {
        public string id;
        public ProductType type;
    }

    public class Product
    {
        public ProductDefinition definition;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
    }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs purchaseEvent);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly ProductCollection products = new ProductCollection();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.all.Add(new Product { definition = new ProductDefinition { id = id, type = type } });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        // Only a test sets this; no host command or setting does.
        public static bool answerPaid;

        /// <summary>
        /// Unity IAP initializes asynchronously and can report a failure instead. This stub calls
        /// OnInitialized at once, with no extension provider, so the controller already exists when
        /// Initialize returns.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) =>
            listener.OnInitialized(new Store(listener, builder.products), null);

        class Store : IStoreController
        {
            readonly IStoreListener listener;
            public ProductCollection products { get; }

            public Store(IStoreListener listener, ProductCollection products)
            {
                this.listener = listener;
                this.products = products;
            }

            public void InitiatePurchase(Product product)
            {
                // This stub ignores the value ProcessPurchase returns; in Unity IAP, a Pending
                // result keeps the purchase open.
                if (answerPaid) listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
                else listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
