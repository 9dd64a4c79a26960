/*
 * Static front end for in-app purchases. The first instance copies its inspector item lists into
 * static fields and picks a billing backend component on its own object; every static call then
 * forwards to that backend. SetBillingListener must run after this Awake: it checks the lists,
 * hands the listener to the backend and then calls its Init. The premium helpers read premiumItem
 * from the surviving instance.
 */
using UnityEngine;

public class MVRBilling : MonoBehaviour
{
	public string premiumItem;
	
	///// Items to purchase /////
	
	public string[] consumableItems;
	public string[] nonConsumableItems;
	public string[] subscriptions;
	
	private static string[] _consumableItems;
	private static string[] _nonConsumableItems;
	private static string[] _subscriptions;
	
	private static IMVRBillingEnvironment environment;
	
	private static MVRBilling _instance;
	private void Awake()
	{
		if (_instance != null)
		{
			Destroy(gameObject);
		}
		else
		{
			_instance = this;
			DontDestroyOnLoad(transform.root.gameObject);
			
			_consumableItems = consumableItems;
			_nonConsumableItems = nonConsumableItems;
			_subscriptions = subscriptions;
			
			// Components are looked up by type name, and if both are attached the development
			// backend wins.
			environment = _instance.gameObject.GetComponent("MVRBillingDevel") as IMVRBillingEnvironment;
			if (environment == null) environment = _instance.gameObject.GetComponent("MVRBillingProd") as IMVRBillingEnvironment;
			
			// With neither backend attached, only an error is logged, and environment stays null
			// for every later static call.
			if (environment == null) 
			{
				Debug.LogError("You must add a IMVRBillingEnvironment component to MVRBilling object before call MVRBilling API");
				return;
			}
		}
	}
			
	public static string[] GetConsumableItems()
	{
		return _consumableItems;
	}
	
	public static string[] GetNonConsumableItems()
	{
		return _nonConsumableItems;
	}
	
	public static string[] GetSubscriptions()
	{
		return _subscriptions;
	}
	
	public static void SetBillingListener(IMVRBillingListener listener)
	{
		// Registration is refused with a warning if any list is null or all three are empty, so in
		// that case the backend is never given a listener or initialised.
		if 	(_consumableItems == null || 
			 _nonConsumableItems == null || 
			 _subscriptions == null ||
			 (_consumableItems.Length <= 0 &&
			  _nonConsumableItems.Length <= 0 &&
			  _subscriptions.Length <= 0)) 
		{
			Debug.LogWarning("You must set purchasable items in the MVRBilling inspector");
			return;
		}
		
		if (listener == null) 
		{
			Debug.LogError("You must set a billing listener before call MVRBilling API");
			return;
		}
		
		environment.SetBillingListener(listener);
		environment.Init();
	}
	
	public static void SetDLCListener(IMVRDLCListener listener)
	{
		environment.SetDLCListener(listener);
	}
	
	public static int GetItemCount(string item)
	{
		return environment.GetItemCount(item);		
	}
	
	public static int GetItemCount(MVRBillingItem item)
	{
		return GetItemCount(item.id);
	}
	
	public static bool IsPremium()
	{
		return GetItemCount(_instance.premiumItem) > 0;		
	}
	
	public static void RestoreAll()
	{
		environment.RestoreAll();
	}
	
	public static void PurchasePremium()
	{
		environment.Purchase(_instance.premiumItem);		
	}
	
	public static void Purchase(string id)
	{
		environment.Purchase(id);		
	}
	
	private static bool stringArrayContains(string[] items, string id)
	{
		foreach(string item in items)
			if (item == id) return true;
		return false;
	}
	
	/// <summary>
	/// Lists are checked in the order consumable, non-consumable, subscription, so an id listed
	/// twice takes the first matching type, and an id found in none gives UNKNOWN.
	/// </summary>
	public static MVRBillingPurchaseType GetPurchaseType(string id)
	{
		if (stringArrayContains(_consumableItems, id)) return MVRBillingPurchaseType.CONSUMABLE;
		if (stringArrayContains(_nonConsumableItems, id)) return MVRBillingPurchaseType.NONCONSUMABLE;
		if (stringArrayContains(_subscriptions, id)) return MVRBillingPurchaseType.SUBSCRIPTION;
		return MVRBillingPurchaseType.UNKNOWN;
	}
}
