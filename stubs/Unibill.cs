// Stand-in for the Unibill in-app purchase library: an app store that answers unpaid. Purchases fail
// unless a test calls Unibiller.CompleteNextPurchase(); nothing is restored or downloaded.
using System;
using System.Collections.Generic;
using System.IO;

namespace Unibill
{
	public enum PurchaseType { Consumable, NonConsumable, Subscription }

	public enum UnibillState { SUCCESS, SUCCESS_WITH_ERRORS, CRITICAL_ERROR }

	public class ProductDefinition
	{
		public string Id { get; private set; }
		public PurchaseType Type { get; private set; }

		public ProductDefinition(string id, PurchaseType type)
		{
			Id = id;
			Type = type;
		}
	}

	public class PurchasableItem
	{
		public string Id { get; private set; }
		public string LocalId { get; private set; }
		public string localizedTitle { get; private set; }
		public string localizedDescription { get; private set; }
		public string localizedPriceString { get; private set; }
		public PurchaseType PurchaseType { get; private set; }
		public bool AvailableToPurchase { get; private set; }

		internal PurchasableItem(ProductDefinition definition)
		{
			Id = definition.Id;
			LocalId = definition.Id;
			// The title is the id, and the price and description are empty; Unibill fills these
			// from the store.
			localizedTitle = definition.Id;
			localizedDescription = string.Empty;
			localizedPriceString = string.Empty;
			PurchaseType = definition.Type;
			AvailableToPurchase = true;
		}
	}

	public class PurchaseEvent
	{
		public PurchasableItem PurchasedItem { get; private set; }
		public string Receipt { get; private set; }

		internal PurchaseEvent(PurchasableItem item, string receipt)
		{
			PurchasedItem = item;
			Receipt = receipt;
		}
	}

	public static class Unibiller
	{
		public static event Action<UnibillState> onBillerReady;
		public static event Action<bool> onTransactionsRestored;
		public static event Action<PurchasableItem> onPurchaseCancelled;
		public static event Action<PurchasableItem> onPurchaseFailed;
		public static event Action<PurchasableItem> onPurchaseDeferred;
		public static event Action<PurchasableItem> onPurchaseRefunded;
		public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
		public static event Action<string, int> onDownloadProgressedEvent;
		public static event Action<string, string> onDownloadFailedEvent;
		public static event Action<string, DirectoryInfo> onDownloadCompletedEvent;

		private static readonly Dictionary<string, PurchasableItem> items = new Dictionary<string, PurchasableItem>();
		private static readonly Dictionary<string, int> counts = new Dictionary<string, int>();
		private static bool completeNext;
		private static int receiptCounter;

		public static void Initialise(List<ProductDefinition> productDefinitions)
		{
			items.Clear();
			foreach (ProductDefinition definition in productDefinitions)
				items[definition.Id] = new PurchasableItem(definition);
			// This always reports SUCCESS at once, where Unibill waits for the store.
			if (onBillerReady != null) onBillerReady(UnibillState.SUCCESS);
		}

		// Test hook: the next purchase of a known item completes instead of failing.
		public static void CompleteNextPurchase()
		{
			completeNext = true;
		}

		// An unknown id does nothing.
		public static void initiatePurchase(string purchasableId, string developerPayload)
		{
			PurchasableItem item;
			if (purchasableId == null || !items.TryGetValue(purchasableId, out item)) return;
			if (!completeNext)
			{
				if (onPurchaseFailed != null) onPurchaseFailed(item);
				return;
			}
			completeNext = false;
			counts[item.Id] = GetPurchaseCount(item.Id) + 1;
			receiptCounter++;
			string receipt = "receipt-" + item.Id + "-" + receiptCounter;
			if (onPurchaseCompleteEvent != null) onPurchaseCompleteEvent(new PurchaseEvent(item, receipt));
		}

		public static void restoreTransactions()
		{
			// This reports success at once and restores nothing, where Unibill restores through
			// the store.
			if (onTransactionsRestored != null) onTransactionsRestored(true);
		}

		public static int GetPurchaseCount(string purchasableId)
		{
			int count;
			return purchasableId != null && counts.TryGetValue(purchasableId, out count) ? count : 0;
		}

		public static void clearTransaction(string purchasableId)
		{
			if (purchasableId != null) counts.Remove(purchasableId);
		}

		public static void clearTransactions()
		{
			counts.Clear();
		}

		internal static void Reset()
		{
			onBillerReady = null;
			onTransactionsRestored = null;
			onPurchaseCancelled = null;
			onPurchaseFailed = null;
			onPurchaseDeferred = null;
			onPurchaseRefunded = null;
			onPurchaseCompleteEvent = null;
			onDownloadProgressedEvent = null;
			onDownloadFailedEvent = null;
			onDownloadCompletedEvent = null;
			items.Clear();
			counts.Clear();
			completeNext = false;
			receiptCounter = 0;
		}
	}
}
