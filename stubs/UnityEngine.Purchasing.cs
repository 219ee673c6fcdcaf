// Stand-in for Unity IAP (UnityEngine.Purchasing), the billing service: it initialises at once with the
// products that the game's store listener adds, and declines every purchase. Only a test's own call to
// StandInStore.ApprovePurchases(true) makes it approve; EngineHost.Reset sets it back to declining.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public class ProductDefinition
    {
        public string id { get; }
        public ProductType type { get; }
        public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; }
        internal Product(ProductDefinition definition, string price)
        {
            this.definition = definition;
            metadata = new ProductMetadata { localizedPriceString = price };
        }
    }

    public class ProductCollection
    {
        readonly List<Product> all;
        internal ProductCollection(List<Product> all) { this.all = all; }
        public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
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
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        /// <summary>
        /// The module argument is ignored here; in Unity IAP it decides which store the
        /// configuration is built for.
        /// </summary>
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var controller = new StandInStore(listener, builder.products.Select(d => new Product(d, StandInStore.PriceOf(d.id))).ToList());
            // The listener hears OnInitialized before Initialize returns, and OnInitializeFailed
            // never comes; Unity IAP calls one of them later, once the store has answered.
            listener.OnInitialized(controller, controller);
        }
    }

    /// <summary>The billing stand-in's store: declines every purchase unless a test approves.</summary>
    public sealed class StandInStore : IStoreController, IExtensionProvider
    {
        static bool approve;
        static readonly Dictionary<string, string> prices = new Dictionary<string, string>();
        static StandInStore() { EngineHost.Resetting += () => { approve = false; prices.Clear(); }; }

        /// <summary>Test-only: let the store approve (true) or decline (false) the purchases that follow.</summary>
        public static void ApprovePurchases(bool value) { approve = value; }
        /// <summary>Host control: the price string the store reports for a product (none is known otherwise).</summary>
        public static void SetPrice(string productId, string price) { prices[productId] = price; }
        internal static string PriceOf(string id) { return prices.TryGetValue(id, out string p) ? p : ""; }

        readonly IStoreListener listener;
        public ProductCollection products { get; }

        internal StandInStore(IStoreListener listener, List<Product> products)
        {
            this.listener = listener;
            this.products = new ProductCollection(products);
        }

        public void InitiatePurchase(Product product)
        {
            if (product == null) return;
            // The purchase is answered at once and the returned PurchaseProcessingResult is
            // dropped; in Unity IAP the answer follows the store's own purchase flow, and a
            // Pending result leaves the purchase open until ConfirmPendingPurchase.
            if (approve) listener.ProcessPurchase(new PurchaseEventArgs(product));
            else listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }
    }
}
