// Stand-in for Unity IAP 1.x (UnityEngine.Purchasing): products, their definitions and metadata, and the
// collection the store controller holds. No store answers here, so metadata is blank.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
	}

	public class ProductDefinition
	{
		public string id { get; private set; }

		public ProductDefinition(string id)
		{
			this.id = id;
		}
	}

	public class ProductMetadata
	{
		public string localizedPriceString { get; private set; }
		public string isoCurrencyCode { get; private set; }

		public ProductMetadata()
		{
			localizedPriceString = string.Empty;
			isoCurrencyCode = string.Empty;
		}
	}

	public class Product
	{
		public ProductDefinition definition { get; private set; }
		public ProductMetadata metadata { get; private set; }
		public bool availableToPurchase { get; private set; }

		public Product(ProductDefinition definition)
		{
			this.definition = definition;
			metadata = new ProductMetadata();
			availableToPurchase = true;
		}
	}

	public class ProductCollection
	{
		List<Product> m_All;

		public ProductCollection(List<Product> products)
		{
			m_All = products;
		}

		public Product[] all { get { return m_All.ToArray(); } }

		public Product WithID(string id)
		{
			foreach (Product p in m_All)
				if (p.definition.id == id)
					return p;
			return null;
		}
	}
}
