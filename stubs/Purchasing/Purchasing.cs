// Stand-in for the store's billing client (UnityEngine.Purchasing): billing is not rebuilt; this stand-in answers unpaid.
// Initialize reports the configured products (price "$0.99") on the next frame; a purchase fails as unpaid unless a test
// has set StandInStore.PurchasesSucceed; restore finds nothing; the tangles hold no key and the validator accepts only
// receipts this stand-in issued.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Purchasing.Extension;
using UnityEngine.Purchasing.Security;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable }
	public enum InitializationFailureReason { }
	public enum PurchaseFailureReason { PaymentDeclined }
	public enum PurchaseProcessingResult { Complete, Pending }

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IStoreExtension { }

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public class ProductDefinition
	{
		public string id { get; internal set; }
	}

	public class ProductMetadata
	{
		public string localizedPriceString { get; internal set; }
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
		internal readonly List<Product> all = new List<Product>();
		public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; internal set; }
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<string> ids = new List<string>();
		/// <summary>
		/// The modules passed are ignored in this stub; Unity IAP builds its store from them.
		/// </summary>
		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }
		/// <summary>
		/// The product type is not kept in this stub; Unity IAP stores it on the product's
		/// definition.
		/// </summary>
		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			ids.Add(id);
			return this;
		}
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var store = new StandInStore(listener);
			foreach (string id in builder.ids.Distinct())
				store.products.all.Add(new Product { definition = new ProductDefinition { id = id }, metadata = new ProductMetadata { localizedPriceString = "$0.99" }, availableToPurchase = true });
			StandInStore.NextFrame(() => listener.OnInitialized(store, store));
		}
	}

	/// <summary>The store the stand-in plays: answers on the next frame, as a store answers later.</summary>
	public class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
	{
		/// <summary>Off: every purchase fails as unpaid. Only a test's own call sets it.</summary>
		public static bool PurchasesSucceed;

		internal static readonly HashSet<string> issued = new HashSet<string>();
		static readonly List<Action> pending = new List<Action>();
		readonly IStoreListener listener;

		static StandInStore()
		{
			Engine.PerFrame += RunPending;
			Engine.Resetting += pending.Clear;
		}

		internal StandInStore(IStoreListener listener) { this.listener = listener; }

		public ProductCollection products { get; } = new ProductCollection();

		public void InitiatePurchase(Product product)
		{
			if (!PurchasesSucceed)
			{
				NextFrame(() => listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined));
				return;
			}
			product.receipt = "stand-in:" + product.definition.id + ":" + Guid.NewGuid().ToString("N");
			issued.Add(product.receipt);
			// The result ProcessPurchase returns is ignored here; Unity IAP keeps a purchase
			// returned as Pending unfinished until it is confirmed.
			NextFrame(() => listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product }));
		}

		public T GetExtension<T>() where T : IStoreExtension { return (T)(object)this; }

		public void RestoreTransactions(Action<bool> callback) { NextFrame(() => callback(true)); }

		internal static void NextFrame(Action action) { pending.Add(action); }

		static void RunPending()
		{
			Action[] due = pending.ToArray();
			pending.Clear();
			foreach (Action action in due)
			{
				try { action(); }
				catch (Exception e) { Debug.LogException(e); }
			}
		}
	}
}

namespace UnityEngine.Purchasing.Extension
{
	public interface IPurchasingModule { }
}

namespace UnityEngine.Purchasing.Security
{
	public interface IPurchaseReceipt { }

	public class IAPSecurityException : Exception { }

	public static class GooglePlayTangle
	{
		public static byte[] Data() { return new byte[0]; }
	}

	public static class AppleTangle
	{
		public static byte[] Data() { return new byte[0]; }
	}

	public class CrossPlatformValidator
	{
		class Receipt : IPurchaseReceipt { }

		/// <summary>
		/// The keys and bundle id are ignored in this stub; Unity's validator checks receipts
		/// against them.
		/// </summary>
		public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId) { }

		/// <summary>Accepts only a receipt the stand-in store issued; anything else is refused as a real validator refuses a forged one.</summary>
		public IPurchaseReceipt[] Validate(string unityIAPReceipt)
		{
			if (unityIAPReceipt == null || !StandInStore.issued.Contains(unityIAPReceipt))
				throw new IAPSecurityException();
			return new IPurchaseReceipt[] { new Receipt() };
		}
	}
}
