// Stand-in for Unity IAP (UnityEngine.Purchasing). No store is reached. Initialize succeeds at
// once with the configured products, each available to purchase but with no price ("-", 0).
// A purchase answers unpaid (OnPurchaseFailed, PaymentDeclined) unless a test has set
// StoreStandIn.AnswerPaid; then ProcessPurchase gets the product with a receipt in the stand-in's
// own format (see StoreStandIn.cs). The Apple restore answers false. Every answer is synchronous.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum PurchaseFailureReason { PurchasingUnavailable, ProductUnavailable, PaymentDeclined, UserCancelled, Unknown }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

	public static class AppleAppStore
	{
		public const string Name = "AppleAppStore";
	}

	public static class GooglePlay
	{
		public const string Name = "GooglePlay";
	}

	/// <summary>Store-specific ids of one product, by store name.</summary>
	public class IDs : IEnumerable<KeyValuePair<string, string>>
	{
		readonly Dictionary<string, string> byStore = new Dictionary<string, string>();

		public void Add(string id, string store) { byStore[store] = id; }
		public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => byStore.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		internal string For(string store)
		{
			string id;
			return byStore.TryGetValue(store, out id) ? id : null;
		}
	}

	public interface IPurchasingModule { }

	public class StandardPurchasingModule : IPurchasingModule
	{
		static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
		StandardPurchasingModule() { }
		public static StandardPurchasingModule Instance() => instance;
	}

	public interface IStoreConfiguration { }

	public interface IGooglePlayConfiguration : IStoreConfiguration
	{
		void SetPublicKey(string key);
	}

	class GooglePlayConfiguration : IGooglePlayConfiguration
	{
		internal string publicKey;
		public void SetPublicKey(string key) { publicKey = key; }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
		readonly GooglePlayConfiguration googlePlay = new GooglePlayConfiguration();

		ConfigurationBuilder() { }

		/// <summary>
		/// The module argument is ignored and every call returns a new, empty builder. Unity IAP
		/// uses the module to decide which store configurations exist.
		/// </summary>
		public static ConfigurationBuilder Instance(IPurchasingModule module) => new ConfigurationBuilder();

		/// <summary>
		/// Every configuration type is answered with the single Google Play object, so asking for
		/// any other store's interface makes this cast throw. Unity IAP returns the configuration
		/// for the store that was asked for.
		/// </summary>
		public T Configure<T>() where T : IStoreConfiguration => (T)(object)googlePlay;

		/// <summary>Adds (or replaces) a product; its store-specific id is the one for this device's store.</summary>
		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
		{
			string storeId = storeIDs == null ? null : storeIDs.For(StoreStandIn.StoreName);
			products.RemoveAll(p => p.id == id);
			products.Add(new ProductDefinition(id, storeId ?? id, type));
			return this;
		}
	}

	public class ProductDefinition
	{
		public string id { get; }
		public string storeSpecificId { get; }
		public ProductType type { get; }

		internal ProductDefinition(string id, string storeSpecificId, ProductType type)
		{
			this.id = id;
			this.storeSpecificId = storeSpecificId;
			this.type = type;
		}
	}

	public class ProductMetadata
	{
		public string localizedPriceString { get; internal set; }
		public decimal localizedPrice { get; internal set; }
	}

	public class Product
	{
		public ProductDefinition definition { get; internal set; }
		public ProductMetadata metadata { get; internal set; }
		public bool availableToPurchase { get; internal set; }
		public string receipt { get; internal set; }
	}

	public class ProductCollection
	{
		readonly List<Product> all = new List<Product>();

		internal ProductCollection(IEnumerable<Product> products) { all.AddRange(products); }

		public Product WithID(string id) => all.Find(p => p.definition.id == id);
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; }
		internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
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

	public interface IStoreExtension { }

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
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			List<Product> products = new List<Product>();
			foreach (ProductDefinition d in builder.products)
			{
				products.Add(new Product
				{
					definition = d,
					availableToPurchase = true,
					metadata = new ProductMetadata { localizedPriceString = "-", localizedPrice = 0m },
				});
			}
			StandInStore store = new StandInStore(listener, new ProductCollection(products));
			Debug.Log("[store] initialized with " + products.Count + " products, no prices");
			listener.OnInitialized(store, store);
		}
	}

	/// <summary>The controller, the extension provider and the Apple extension, as one object.</summary>
	class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
	{
		readonly IStoreListener listener;

		internal StandInStore(IStoreListener listener, ProductCollection products)
		{
			this.listener = listener;
			this.products = products;
		}

		public ProductCollection products { get; }

		public T GetExtension<T>() where T : IStoreExtension => this is T t ? t : default(T);

		public void InitiatePurchase(Product product)
		{
			if (!StoreStandIn.AnswerPaid)
			{
				Debug.Log("[store] purchase of " + product.definition.id + " answered unpaid (PaymentDeclined)");
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				return;
			}
			product.receipt = StoreStandIn.MakeReceipt(product);
			Debug.Log("[store] purchase of " + product.definition.id + " answered paid (" + StoreStandIn.ReceiptState + ")");
			// The returned result is only logged. Unity IAP would keep a Pending purchase open and
			// deliver it again on the next start, which never happens here.
			PurchaseProcessingResult result = listener.ProcessPurchase(new PurchaseEventArgs(product));
			Debug.Log("[store] purchase of " + product.definition.id + " processed: " + result);
		}

		public void RestoreTransactions(Action<bool> callback)
		{
			Debug.Log("[store] Apple restore answered false");
			if (callback != null) callback(false);
		}
	}
}
