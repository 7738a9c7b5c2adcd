// Stand-in for Unity IAP 1.x (UnityEngine.Purchasing): ConfigurationBuilder, StandardPurchasingModule,
// UnityPurchasing.Initialize and the store controller. There is no store: initializing hands the listener a
// controller with the added products, and every purchase it starts fails (PaymentDeclined). Only a test's own
// call to StoreController.TestCompletePurchase completes one.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public class StandardPurchasingModule
	{
		static StandardPurchasingModule s_Instance = new StandardPurchasingModule();

		public static StandardPurchasingModule Instance() { return s_Instance; }
	}

	public class ConfigurationBuilder
	{
		internal List<ProductDefinition> m_Products = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			m_Products.RemoveAll(p => p.id == id);
			m_Products.Add(new ProductDefinition(id));
			return this;
		}
	}

	public static class UnityPurchasing
	{
		// For tests only: the controller handed out by the last Initialize.
		public static StoreController TestController { get; private set; }

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			if (builder.m_Products.Count == 0)
			{
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				return;
			}
			List<Product> products = new List<Product>();
			foreach (ProductDefinition d in builder.m_Products)
				products.Add(new Product(d));
			StoreController controller = new StoreController(listener, new ProductCollection(products));
			TestController = controller;
			listener.OnInitialized(controller, new ExtensionProvider());
		}

		class ExtensionProvider : IExtensionProvider
		{
		}
	}

	public class StoreController : IStoreController
	{
		IStoreListener m_Listener;
		ProductCollection m_Products;

		internal StoreController(IStoreListener listener, ProductCollection products)
		{
			m_Listener = listener;
			m_Products = products;
		}

		public ProductCollection products { get { return m_Products; } }

		// Nothing is ever paid here: the purchase is declined.
		public void InitiatePurchase(Product product)
		{
			m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
		}

		// For tests only: completes a purchase of the product as a paying store would. False if no such product.
		public bool TestCompletePurchase(string productId)
		{
			Product product = m_Products.WithID(productId);
			if (product == null)
				return false;
			m_Listener.ProcessPurchase(new PurchaseEventArgs(product));
			return true;
		}
	}
}
