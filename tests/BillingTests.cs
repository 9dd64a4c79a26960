/*
 * Runs the billing flow end to end. Kit builds the kit's persistent objects and the main menu for
 * each test, Buy adds the buy button under the free-version options, and the tests click it, step
 * frames until the menu returns and read the shown message. Receipt checks go to a local
 * WebApiServer whose base URL becomes MVRSystemInfo.apiURL, while tests that pass an empty URL
 * reach no server. The static fields hold the objects of the latest Kit call, so Kit must run
 * before Buy or Result in each test.
 */
using System.Reflection;
using Stubs;
using Unibill;
using UnityEngine;
using Xunit;

// The kit's persistent objects and the main menu's parts, as the program joins them.
public abstract class PersistentKitTest : EngineTest
{
	/// <summary>
	/// Item id read from a fresh BillingItem_script and used both as the premium item and as the
	/// only non-consumable.
	/// </summary>
	protected static string Premium;
	protected static GameObject menu, free, registerMenu, registerError, reminder;
	protected static MVRUserMessage message;

	// devel puts MVRBillingDevel where the program puts MVRBillingProd.
	protected static MVRBilling Kit(string apiURL, bool devel = false)
	{
		// MVRRegister keeps a private static flag named requesting, and static fields outlive each
		// test object, so it is set back to false before every kit.
		typeof(MVRRegister).GetField("requesting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Build<MVRSystemInfo>("MVRSystemInfo", s => s.apiURL = apiURL);
		Build<MVRAppTracking>("MVRAppTracking", t => t.appId = "example");
		Headset();
		Premium = new GameObject("BillingItem").AddComponent<BillingItem_script>().id;
		MVRBilling billing = Build<MVRBilling>("MVRBilling", b => {
			b.premiumItem = Premium;
			b.consumableItems = new[] { "coins" };
			b.nonConsumableItems = new[] { Premium };
			b.subscriptions = new[] { "monthly" };
			if (devel) b.gameObject.AddComponent<MVRBillingDevel>(); else b.gameObject.AddComponent<MVRBillingProd>();
		});
		Build<MVRAppReceipt>("MVRAppReceipt");
		Build<MVRRegister>("MVRRegister", r => {
			// The controller is built as a child of MVRRegister; its error message starts inactive
			// and its reminder menu hidden, as KitMenu leaves it.
			Build<MVRRegisterController>("MVRRegisterController", c => {
				c.registerError = Build<MVRUserTouchMessage>("MVRRegisterError", null, c.transform);
				registerError = c.registerError.gameObject;
				registerError.SetActive(false);
				c.registerReminder = KitMenu<MVRRegisterReminder>(c.transform);
				reminder = c.registerReminder.gameObject;
			}, r.transform);
			registerMenu = KitMenu<MVRRegisterMenu>(r.transform).gameObject;
		});
		Build<MVRPremiumController>("MVRPremiumController");
		message = Build<MVRUserMessage>("MVRUserMessage", m => m.gameObject.AddComponent<GUIText>());
		menu = new GameObject("Menu");
		free = new GameObject("OpcionesVersionFree");
		free.transform.parent = menu.transform;
		return billing;
	}

	// A kit menu with its two buttons and its title, hidden until the kit enters it.
	static T KitMenu<T>(Transform parent) where T : MVRMenu
	{
		T menu = Build<T>(typeof(T).Name, m => {
			m.leftButton = Build<MVRButton>("Left", null, m.transform);
			m.rightButton = Build<MVRButton>("Right", null, m.transform);
			Build<GUIText>("Title", null, m.transform);
		}, parent);
		menu.gameObject.SetActive(false);
		return menu;
	}

	// The menu's buy button.
	protected static Billing_script Buy()
	{
		return Build<Billing_script>("Comprar", b => { b.Menu = menu; b.OpcionesVersionFree = free; b.message = message; }, free.transform);
	}
}

public class BillingTests : PersistentKitTest
{
	[Fact]
	public void BuyingThePremiumItemUnlocksTheFullGame()
	{
		using (WebApiServer server = new WebApiServer())
		{
			// The server answers ok to paths ending in _verify_receipt.php only when this is "ok";
			// left null, every receipt gets the error answer.
			server.receiptStatus = "ok";
			Kit(server.baseUrl);
			Billing_script buy = Buy();
			Unibiller.CompleteNextPurchase();
			EngineHost.Click(buy.gameObject);
			// One frame after the click the menu is already hidden and the processing message
			// shown, before any receipt answer is awaited.
			EngineHost.Frame();
			Assert.False(menu.activeSelf);
			Assert.Equal("Procesando...", message.guiText.text);
			Assert.True(EngineHost.RunUntil(() => menu.activeSelf));
			Assert.False(free.activeSelf);
			Assert.Equal("¡Juego completo desbloqueado!", message.guiText.text);
			Assert.Contains("/google_verify_receipt.php", server.requests);
		}
	}

	[Fact]
	public void RestoreWithoutPremiumShowsTheMenuAndTheRestoreError()
	{
		// An empty API URL, so the restore path runs with no server to reach.
		Kit("");
		Buy();
		Restore_script restore = Build<Restore_script>("Restaurar", r => { r.Menu = menu; r.message = message; }, free.transform);
		EngineHost.Frame();
		EngineHost.Click(restore.gameObject);
		EngineHost.Frame();
		Assert.True(menu.activeSelf);
		Assert.Equal("No se pudo restaurar la compra.", message.guiText.text);
		// With the saved progress Avanzar at 3, a newly built Restore_script is expected to have
		// deactivated its own object.
		PlayerPrefs.SetFloat("Avanzar", 3);
		Assert.False(Build<Restore_script>("Restaurar").gameObject.activeSelf);
	}

	[Fact]
	public void ARejectedReceiptFailsThePurchaseAndClearsIt()
	{
		using (WebApiServer server = new WebApiServer())
		{
			// receiptStatus stays null, so the server refuses the receipt and the purchase must
			// end in the error message with premium still off.
			Kit(server.baseUrl);
			Billing_script buy = Buy();
			Unibiller.CompleteNextPurchase();
			EngineHost.Click(buy.gameObject);
			EngineHost.Frame();
			Assert.True(EngineHost.RunUntil(() => menu.activeSelf));
			Assert.True(free.activeSelf);
			Assert.Equal("Error en la compra.", message.guiText.text);
			Assert.False(MVRBilling.IsPremium());
		}
	}

	[Fact]
	public void DevelEnvironmentGivesTheSetOutcome()
	{
		MVRBillingDevel devel = Kit("", true).GetComponent<MVRBillingDevel>();
		Buy();
		Assert.Equal(MVRBillingPurchaseType.CONSUMABLE, MVRBilling.GetPurchaseType("coins"));
		Assert.Equal(MVRBillingPurchaseType.NONCONSUMABLE, MVRBilling.GetPurchaseType(Premium));
		Assert.Equal(MVRBillingPurchaseType.SUBSCRIPTION, MVRBilling.GetPurchaseType("monthly"));
		Assert.Equal(MVRBillingPurchaseType.UNKNOWN, MVRBilling.GetPurchaseType("x"));
		devel.nextPurchaseState = MVRBillingPurchaseState.COMPLETED;
		// With the state left COMPLETED, the first premium purchase unlocks and a second purchase
		// of the same id gives the error message.
		Assert.Equal("¡Juego completo desbloqueado!", Result(Premium));
		Assert.Equal("Error en la compra.", Result(Premium));
		devel.itemCount = 0;
		Assert.Equal("Error en la compra.", Result("x"));
		devel.nextPurchaseState = MVRBillingPurchaseState.CANCELED;
		Assert.Equal("Compra cancelada por el usuario.", Result(Premium));
		devel.nextPurchaseState = MVRBillingPurchaseState.FAILED;
		Assert.Equal("Error en la compra.", Result(Premium));
	}

	// The message Billing_script shows for the result of a purchase of id.
	static string Result(string id)
	{
		// Hiding first makes the wait below end only when the purchase result shows a new message,
		// not on one left from before.
		message.Hide();
		MVRBilling.Purchase(id);
		EngineHost.RunUntil(() => message.guiText.enabled);
		return message.guiText.text;
	}

	[Fact]
	public void CompareVersionsOrdersVersionsPartByPart()
	{
		// Each tuple is (a, b, expected result). 1.2 against 1.10 gives -1, so parts compare as
		// numbers, not text. A longer version with the same leading parts is greater, and an empty
		// string against 1.0 is expected to give 0.
		foreach (var (a, b, r) in new[] { ("1.0", "1.0", 0), ("1.2", "1.10", -1), ("2.0", "1.9", 1), ("1.0.1", "1.0", 1), ("1.0", "1.0.1", -1), ("", "1.0", 0) })
			Assert.Equal(r, MVRAppReceipt.CompareVersions(a, b));
	}
}
