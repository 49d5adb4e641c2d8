// Stand-in for Unity IAP (UnityEngine.Purchasing), as src/Purchaser.cs and the analytics manager call it.
// Initialize answers on a later frame with the products the game registered (or fails when it registered
// none). There is no store to pay, so every purchase answers unpaid through OnPurchaseFailed; only a test
// that sets StandInStoreController.StandInAnswersPaid makes a purchase answer paid through ProcessPurchase.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable }

	public enum PurchaseProcessingResult { Complete }

	public enum PurchaseFailureReason { PaymentDeclined }

	public enum InitializationFailureReason { NoProductsAvailable }

	public static class AppleAppStore { public const string Name = "AppleAppStore"; }

	public static class GooglePlay { public const string Name = "GooglePlay"; }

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

	public interface IExtensionProvider { }

	/// <summary>Store-specific identifiers of one product: store name to the id in that store.</summary>
	public class IDs : IEnumerable<KeyValuePair<string, string>>
	{
		readonly Dictionary<string, string> idByStore = new Dictionary<string, string>();

		public void Add(string id, string store) => idByStore[store] = id;

		public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => idByStore.GetEnumerator();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class StandardPurchasingModule
	{
		static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
		public static StandardPurchasingModule Instance() => instance;
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		ConfigurationBuilder() { }

		public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

		/// <summary>The game runs as its Android build, so the Google Play id is the store-specific one.</summary>
		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
		{
			string storeId = id;
			if (storeIDs != null)
				foreach (var pair in storeIDs)
					if (pair.Key == GooglePlay.Name)
						storeId = pair.Value;
			products.RemoveAll(p => p.id == id);
			products.Add(new ProductDefinition(id, storeId, type));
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

	/// <summary>Price data comes from the store's dashboard; there is none here, so it stays blank.</summary>
	public class ProductMetadata
	{
		public string isoCurrencyCode { get; } = "";
		public decimal localizedPrice { get; }
	}

	public class Product
	{
		public ProductDefinition definition { get; }
		public ProductMetadata metadata { get; } = new ProductMetadata();
		public bool availableToPurchase { get; }
		public string receipt { get; internal set; }

		internal Product(ProductDefinition definition)
		{
			this.definition = definition;
			availableToPurchase = true;
		}
	}

	public class ProductCollection
	{
		readonly List<Product> all;

		internal ProductCollection(IEnumerable<Product> products) => all = products.ToList();

		public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; }

		internal PurchaseEventArgs(Product product) => purchasedProduct = product;
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var definitions = builder.products.ToList();
			Engine.Later(() =>
			{
				if (definitions.Count == 0)
				{
					listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
					return;
				}
				var controller = new StandInStoreController(listener, definitions.Select(d => new Product(d)));
				listener.OnInitialized(controller, new StandInExtensionProvider());
			});
		}
	}

	public class StandInStoreController : IStoreController
	{
		/// <summary>
		/// Tests only: when true, a purchase answers paid (ProcessPurchase) instead of unpaid (OnPurchaseFailed).
		/// </summary>
		public static bool StandInAnswersPaid = false;

		readonly IStoreListener listener;

		internal StandInStoreController(IStoreListener listener, IEnumerable<Product> products)
		{
			this.listener = listener;
			this.products = new ProductCollection(products);
		}

		public ProductCollection products { get; }

		public void InitiatePurchase(Product product)
		{
			bool paid = StandInAnswersPaid;
			Debug.Log("Unity IAP: purchase of '" + product.definition.id + "' answers " + (paid ? "paid" : "unpaid"));
			Engine.Later(() =>
			{
				if (paid)
				{
					product.receipt = "{\"Store\":\"" + GooglePlay.Name + "\",\"TransactionID\":\"" + Guid.NewGuid().ToString("N") + "\"}";
					listener.ProcessPurchase(new PurchaseEventArgs(product));
				}
				else
				{
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				}
			});
		}
	}

	class StandInExtensionProvider : IExtensionProvider { }
}
