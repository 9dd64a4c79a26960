/*
 * Exercises the registration flow: zone gates that route the player by stored prefs, the
 * extra-zone button and register menu, MVRRegister's address checks and web request, its error and
 * reminder dialogs, and the level-tracking event. Each test sets up the kit with a base URL (a
 * live WebApiServer, a disposed one, or empty), advances the engine frame by frame, and asserts on
 * the loaded level, object activity, stored prefs, logged responses or what the server recorded.
 * Steps that wait for a web reply poll with RunUntil up to a bound of 10 instead of a single
 * frame.
 */
using System.Collections.Generic;
using Stubs;
using UnityEngine;
using Xunit;

public class RegisterTests : PersistentKitTest
{
	// A zone trigger with the player standing in it, after the frame of entry.
	static GameObject Gate<T>() where T : Component
	{
		// Returning the gate's GameObject lets callers check activeSelf, which shows whether the
		// gate switched itself off for a player allowed through.
		Build<Collider>("Player");
		// The trigger collider is added in the build callback, before the frame runs, so the gate
		// is already a trigger when entry is processed.
		T gate = Build<T>("Gate", g => g.gameObject.AddComponent<Collider>().isTrigger = true);
		EngineHost.Frame();
		return gate.gameObject;
	}

	[Fact]
	public void FreeZoneSendsAnUnregisteredPlayerToTheFreeEnd()
	{
		using (WebApiServer server = new WebApiServer())
		{
			Kit(server.baseUrl);
			EngineHost.Frame();
			// The email is stored after the setup frame, with no paid or product flag, so the gate
			// treats this player as unregistered.
			PlayerPrefs.SetString("mvrEmail", "ana@example.com");
			Gate<FreeZoneLogic_script>();
			Assert.True(EngineHost.RunUntil(() => Application.loadedLevelName == "FinalZonaFree", 10));
			// Exactly one recorded request may match the validation path.
			Assert.Single(server.requests, "/customer_validation.php");
		}
	}

	[Fact]
	public void PaidOrPremiumPlayersPassAndOthersEndTheExtraZone()
	{
		Kit("");
		PlayerPrefs.SetInt("MVRPaidVersion", 1);
		// The paid flag alone makes the purchase marker switch itself off by the time Build
		// returns.
		Assert.False(Build<JuegoComprado_script>("JuegoComprado").gameObject.activeSelf);
		PlayerPrefs.DeleteAll();
		// With the product flag set, each gate deactivates itself on entry.
		PlayerPrefs.SetInt("mvrProductActive", 1);
		Assert.False(Gate<FreeZoneLogic_script>().activeSelf);
		Assert.False(Gate<ExtraZoneLogic_script>().activeSelf);
		PlayerPrefs.DeleteAll();
		// With every pref cleared, the extra zone loads its end level on the entry frame itself,
		// without waiting for anything.
		Gate<ExtraZoneLogic_script>();
		Assert.Equal("FinalZonaExtra", Application.loadedLevelName);
	}

	[Fact]
	public void ExtraZoneButtonOpensTheRegisterMenuForAnUnregisteredUser()
	{
		using (WebApiServer server = new WebApiServer())
		{
			Kit(server.baseUrl);
			// The zone sits under the menu and is given the menu and message objects it toggles;
			// the TextMesh is attached in the callback so it exists before the script's first
			// frame.
			TextZonaExtraGratis_script zone = Build<TextZonaExtraGratis_script>("ZonaExtra", z => {
				z.gameObject.AddComponent<TextMesh>();
				z.Menu = menu;
				z.message = message;
			}, menu.transform);
			EngineHost.Frame();
			PlayerPrefs.SetString("mvrEmail", "ana@example.com");
			EngineHost.Click(zone.gameObject);
			EngineHost.Frame();
			// While the request is pending the menu is hidden and the message reads the connecting
			// text; once the reply arrives the register menu opens, the menu returns and the
			// message is disabled.
			Assert.False(menu.activeSelf);
			Assert.Equal("Conectando...", message.guiText.text);
			Assert.True(EngineHost.RunUntil(() => registerMenu.activeSelf, 10));
			Assert.True(menu.activeSelf);
			Assert.False(message.guiText.enabled);
			EngineHost.Frame();
			// Button1 then typed input closes the register menu, replaces the stored email and
			// sends a register call whose logged reply is INACTIVE.
			Press(KeyCode.Joystick1Button1);
			EngineHost.TypeOnKeyboard("eva@example.com");
			EngineHost.Frame();
			Assert.False(registerMenu.activeSelf);
			Assert.Equal("eva@example.com", PlayerPrefs.GetString("mvrEmail"));
			Assert.True(EngineHost.RunUntil(() => Logged("Register response: INACTIVE"), 10));
		}
	}

	[Fact]
	public void RegisterChecksTheAddressThenAsksTheWebApi()
	{
		using (WebApiServer server = new WebApiServer())
		{
			Kit(server.baseUrl);
			EngineHost.Frame();
			// Empty input is refused with NO_EMAIL; an address without a dot after the domain
			// name, or ending in a dot, is refused with INVALID_EMAIL, and neither changes the
			// stored email.
			Assert.False(MVRRegister.Register(""));
			Assert.True(Logged("Register response: NO_EMAIL"));
			Assert.False(MVRRegister.Register("ana@example"));
			Assert.False(MVRRegister.Register("ana@example."));
			Assert.True(Logged("Register response: INVALID_EMAIL"));
			Assert.Equal("", PlayerPrefs.GetString("mvrEmail"));
			// A valid address returns true and is saved at once; the reply is only logged later.
			Assert.True(MVRRegister.Register("ana@example.com"));
			Assert.Equal("ana@example.com", PlayerPrefs.GetString("mvrEmail"));
			Assert.True(EngineHost.RunUntil(() => Logged("Register response: INACTIVE"), 10));
		}
	}

	[Fact]
	public void AFailedRegisterRequestShowsTheRegisterError()
	{
		// Disposing the server first leaves a base URL with nothing behind it, so the request
		// fails and the error panel has to appear.
		WebApiServer gone = new WebApiServer();
		gone.Dispose();
		Kit(gone.baseUrl);
		EngineHost.Frame();
		MVRRegister.Register("ana@example.com");
		Assert.True(EngineHost.RunUntil(() => registerError.activeSelf, 10));
	}

	[Fact]
	public void TheErrorWaitsForAClickAndTheReminderLeadsToTheRegisterMenu()
	{
		Kit("");
		EngineHost.Frame();
		bool touched = false, cancelled = false;
		// Button1 on the error panel runs its callback and hides the panel.
		MVRRegister.ShowRequestError(() => touched = true);
		Press(KeyCode.Joystick1Button1);
		Assert.True(touched);
		Assert.False(registerError.activeSelf);
		// Button0 on the reminder runs the cancel callback; with a null callback, Button1 leads to
		// the register menu instead.
		MVRRegister.Remind(() => cancelled = true);
		EngineHost.Frame();
		Press(KeyCode.Joystick1Button0);
		Assert.True(cancelled);
		Assert.False(reminder.activeSelf);
		MVRRegister.Remind(null);
		EngineHost.Frame();
		Press(KeyCode.Joystick1Button1);
		Assert.False(reminder.activeSelf);
		Assert.True(registerMenu.activeSelf);
	}

	[Fact]
	public void TrackingNivelSendsTheLevelCompletedEvent()
	{
		using (WebApiServer server = new WebApiServer())
		{
			Kit(server.baseUrl);
			Application.LoadLevel("Hospital");
			EngineHost.Frame();
			Build<TrackingNivel_script>("TrackingNivel");
			Assert.True(EngineHost.RunUntil(() => server.events.Count > 0));
			Dictionary<string, string> e = server.events[0];
			// Fields are joined in a fixed order so one string checks them all; info carries the
			// level loaded before the script was built.
			Assert.Equal("1 example 1 unknown es Nivel Actual: Hospital",
				string.Join(" ", e["event_id"], e["app_id"], e["system_id"], e["usercode"], e["idiom_id"], e["info"]));
		}
	}
}
