// Stand-in for Unity IAP (UnityEngine.Purchasing). The store sells the products it is given, with
// no prices (the real store supplies them), and answers every purchase unpaid unless a test's own
// call to StandInStore.ApproveNextPurchase lets the next one through with a receipt.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	/// <summary>
	/// Only Consumable exists here, while Unity IAP also has NonConsumable and Subscription.
	/// </summary>
	public enum ProductType { Consumable }
	public enum InitializationFailureReason { NoProductsAvailable }
	public enum PurchaseFailureReason { PaymentDeclined }
	public enum PurchaseProcessingResult { Complete }

	public interface IPurchasingModule { }

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new ProductDefinition(id));
			return this;
		}
	}

	public class ProductDefinition
	{
		public string id { get; private set; }

		internal ProductDefinition(string id)
		{
			this.id = id;
		}
	}

	public class ProductMetadata
	{
		public string localizedPriceString { get { return string.Empty; } }
	}

	public class Product
	{
		public ProductDefinition definition { get; private set; }
		public ProductMetadata metadata { get; private set; }
		public bool availableToPurchase { get { return true; } }
		public string receipt { get; internal set; }

		internal Product(ProductDefinition definition)
		{
			this.definition = definition;
			metadata = new ProductMetadata();
		}
	}

	public class ProductCollection
	{
		public Product[] all { get; private set; }

		internal ProductCollection(Product[] all)
		{
			this.all = all;
		}

		public Product WithID(string id)
		{
			return Array.Find(all, p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; private set; }

		internal PurchaseEventArgs(Product purchasedProduct)
		{
			this.purchasedProduct = purchasedProduct;
		}
	}

	public interface IStoreExtension { }

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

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
		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			if (builder.products.Count == 0)
			{
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				return;
			}
			StandInStore store = new StandInStore(listener, builder.products.ConvertAll(d => new Product(d)).ToArray());
			// The listener hears back at once inside this call, while Unity IAP first fetches
			// product details from the store and answers later.
			listener.OnInitialized(store, store);
		}
	}

	/// <summary>The store the game talks to: no payment can be made here.</summary>
	public class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
	{
		static bool approveNext;
		static int transactions;
		readonly IStoreListener listener;

		public ProductCollection products { get; private set; }

		internal StandInStore(IStoreListener listener, Product[] products)
		{
			this.listener = listener;
			this.products = new ProductCollection(products);
		}

		/// <summary>For tests only: the next purchase is paid, once.</summary>
		public static void ApproveNextPurchase()
		{
			approveNext = true;
		}

		public void InitiatePurchase(Product product)
		{
			if (!approveNext)
			{
				Debug.Log("Store: payment declined (" + product.definition.id + ")");
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				return;
			}
			approveNext = false;
			transactions++;
			// Unity IAP's unified receipt; this store signs nothing, so its payload is empty.
			product.receipt = "{\"Store\":\"StandInStore\",\"TransactionID\":\"" + transactions + "\",\"Payload\":\"\"}";
			// The returned result is ignored, so nothing can stay pending, while Unity IAP keeps a
			// Pending purchase and delivers it again later. Both the failure and the purchase also
			// arrive inside this call, where Unity IAP answers asynchronously.
			listener.ProcessPurchase(new PurchaseEventArgs(product));
		}

		public T GetExtension<T>() where T : IStoreExtension
		{
			return this is T ? (T)(object)this : default(T);
		}

		// Only consumables are sold, and those are never restored.
		public void RestoreTransactions(Action<bool> callback)
		{
			callback(true);
		}
	}
}
