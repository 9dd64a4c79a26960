// The start: does the engine's part for the game's first scenes. It builds the kit's persistent
// objects and the main menu in code (no scenes here), then reads one command a line from stdin.
using System;
using System.Collections.Generic;
using Stubs;
using UnityEngine;
using static UnityEngine.EngineHost;

static class Program
{
	static MVRUserMessage message;
	static GameObject menu;
	static Dictionary<string, GameObject> buttons = new Dictionary<string, GameObject>();

	// An object with a GUIText child of the given name (menus' "Title", buttons' "Text").
	static void TextChild(Transform parent, string name)
	{
		Build<GUIText>(name, null, parent);
	}

	// A kit menu with its two buttons and its title, inactive until the kit enters it.
	static T BuildMenu<T>(string name, Transform parent) where T : MVRMenu
	{
		T menu = Build<T>(name, m => {
			m.leftButton = Build<MVRButton>("Left", null, m.transform);
			m.rightButton = Build<MVRButton>("Right", null, m.transform);
			TextChild(m.leftButton.transform, "Text");
			TextChild(m.rightButton.transform, "Text");
			TextChild(m.transform, "Title");
		}, parent);
		menu.gameObject.SetActive(false);
		return menu;
	}

	static void BuildKit(string apiURL)
	{
		Build<MVRSystemInfo>("MVRSystemInfo", s => s.apiURL = apiURL);
		Build<MVRAppTracking>("MVRAppTracking", t => t.appId = "example");
		Build<MVRInput>("MVRInput", i => {
			i._leftButton = Build<MVRButton>("LeftButton", null, i.transform);
			i._rightButton = Build<MVRButton>("RightButton", null, i.transform);
		});
		string premium = new GameObject("BillingItem").AddComponent<BillingItem_script>().id;
		Build<MVRBilling>("MVRBilling", b => {
			b.premiumItem = premium;
			b.consumableItems = new string[0];
			b.nonConsumableItems = new string[] { premium };
			b.subscriptions = new string[0];
			b.gameObject.AddComponent<MVRBillingProd>();
		});
		Build<MVRAppReceipt>("MVRAppReceipt");
		Build<MVRRegister>("MVRRegister", r => {
			Build<MVRRegisterController>("MVRRegisterController", c => {
				c.registerReminder = BuildMenu<MVRRegisterReminder>("MVRRegisterReminder", c.transform);
				c.registerError = Build<MVRUserTouchMessage>("MVRRegisterError", e => {
					e.gameObject.AddComponent<GUIText>();
					e.gameObject.AddComponent<TextError_script>().mensaje = e.guiText;
				}, c.transform);
				c.registerError.gameObject.SetActive(false);
			}, r.transform);
			BuildMenu<MVRRegisterMenu>("MVRRegisterMenu", r.transform);
		});
		Build<MVRPremiumController>("MVRPremiumController");
	}

	// The main menu ("PlayOptions"): its buttons, the objects they hide and show, and the message.
	static void BuildMainMenu()
	{
		message = Build<MVRUserMessage>("MVRUserMessage", m => m.gameObject.AddComponent<GUIText>());
		menu = new GameObject("Menu");
		GameObject free = new GameObject("OpcionesVersionFree");
		free.transform.parent = menu.transform;
		Button("NewGame", menu, go => { go.AddComponent<Menu_script>(); go.AddComponent<TextNewGame_script>(); });
		Button("Continue", menu, go => { go.AddComponent<Menu_script>(); go.AddComponent<TextContinue_script>(); });
		Button("Credits", menu, go => { go.AddComponent<Menu_script>(); go.AddComponent<TextCredits_script>(); });
		Button("Back", menu, go => { go.AddComponent<Menu_script>(); go.AddComponent<TextVolver_script>(); });
		Button("Comprar", free, go => {
			Billing_script b = go.AddComponent<Billing_script>();
			b.Menu = menu; b.OpcionesVersionFree = free; b.message = message;
			go.AddComponent<TextComprar_script>();
		});
		Button("Restaurar", free, go => {
			Restore_script r = go.AddComponent<Restore_script>();
			r.Menu = menu; r.message = message;
			go.AddComponent<TextRestaurar_script>();
		});
		Button("ZonaExtra", menu, go => {
			TextZonaExtraGratis_script z = go.AddComponent<TextZonaExtraGratis_script>();
			z.Menu = menu; z.message = message;
		});
	}

	// A menu button: a TextMesh label and the scripts that add adds, clicked by its name.
	static void Button(string name, GameObject parent, Action<GameObject> add)
	{
		buttons[name] = Build<TextMesh>(name, t => add(t.gameObject), parent.transform).gameObject;
	}

	static string shown = "";

	// Runs frames until the result settles, printing each level loaded and message shown, then the menu's state.
	static void Settle()
	{
		EngineHost.RunUntil(() => {
			string now = message != null && message.guiText.enabled ? message.guiText.text + "" : "";
			if (now != shown && now != "") Console.WriteLine("message: " + now);
			shown = now;
			return false;
		}, 1.5f);
		if (menu != null) Console.WriteLine(menu.activeSelf ? "menu shown" : "menu hidden");
	}

	static void Press(KeyCode key)
	{
		EngineHost.SetKey(key, true);
		EngineHost.Frame();
		EngineHost.SetKey(key, false);
	}

	static void Main()
	{
		using (WebApiServer server = new WebApiServer())
		{
			EngineHost.onLevelLoaded = () => {
				Console.WriteLine("level: " + (Application.loadedLevelName != "" ? Application.loadedLevelName : Application.loadedLevel.ToString()));
				if (Application.loadedLevelName == "PlayOptions") BuildMainMenu();
			};
			BuildKit(server.baseUrl);
			Build<GUI_Splash_script>("GUI_Splash");
			EngineHost.RunUntil(() => Application.loadedLevelName == "PlayOptions");
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (line == "left") Press(KeyCode.Joystick1Button0);
				else if (line == "right") Press(KeyCode.Joystick1Button1);
				else if (buttons.ContainsKey(line)) EngineHost.Click(buttons[line]);
				else if (EngineHost.KeyboardOpen) EngineHost.TypeOnKeyboard(line);
				Settle();
			}
		}
	}
}
