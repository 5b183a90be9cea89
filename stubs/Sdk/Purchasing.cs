/*
 * Stand-in for the in-app purchasing SDK (UnityEngine.Purchasing) with the members InAppPurchaser
 * calls. Initialize always succeeds. Every purchase answers unpaid (OnPurchaseFailed, declined)
 * unless a test sets UnityPurchasing.PurchasesSucceed, and an Apple restore finds no items. Each
 * store action prints one "[store] ..." line.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        NonConsumable
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    public enum InitializationFailureReason
    {
    }

    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        private static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance() { return instance; }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        /// <summary>
        /// The module argument is ignored here and a fresh empty builder is returned; Unity's
        /// builder takes its store configuration from the module.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; }
        public string storeSpecificId { get; }
        public ProductType type { get; }

        internal ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            storeSpecificId = id;
            this.type = type;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        /// <summary>
        /// Always true in this stub; in Unity it depends on the product metadata the store returned
        /// during initialization.
        /// </summary>
        public bool availableToPurchase { get { return true; } }

        internal Product(ProductDefinition definition) { this.definition = definition; }
    }

    public class ProductCollection
    {
        private readonly List<Product> all = new List<Product>();

        internal ProductCollection(IEnumerable<ProductDefinition> definitions)
        {
            foreach (ProductDefinition definition in definitions)
                all.Add(new Product(definition));
        }

        public Product WithID(string id) { return all.Find(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }

        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension
    {
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public static class UnityPurchasing
    {
        // Stand-in only, for tests: when true, a purchase is paid and reaches ProcessPurchase.
        public static bool PurchasesSucceed;

        /// <summary>
        /// The listener's OnInitialized runs before Initialize returns, unlike Unity, where
        /// initialization finishes later on a store callback.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Console.WriteLine("[store] initialized");
            StandInStore store = new StandInStore(listener, new ProductCollection(builder.products));
            listener.OnInitialized(store, store);
        }

        private class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
        {
            private readonly IStoreListener listener;

            public ProductCollection products { get; }

            public StandInStore(IStoreListener listener, ProductCollection products)
            {
                this.listener = listener;
                this.products = products;
            }

            public void InitiatePurchase(Product product)
            {
                if (PurchasesSucceed)
                {
                    Console.WriteLine("[store] purchase " + product.definition.id + " paid");
                    // The result from ProcessPurchase is ignored here; in Unity a Pending result
                    // keeps the transaction open until ConfirmPendingPurchase.
                    listener.ProcessPurchase(new PurchaseEventArgs(product));
                }
                else
                {
                    Console.WriteLine("[store] purchase " + product.definition.id + " declined");
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            }

            public T GetExtension<T>() where T : IStoreExtension
            {
                return this is T extension ? extension : default(T);
            }

            public void RestoreTransactions(Action<bool> callback)
            {
                Console.WriteLine("[store] restore: no items");
                callback(true);
            }
        }
    }
}
