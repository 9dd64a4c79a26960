/*
 * Drives zone and pause scripts that are attached by type name through Obj and Script, with the
 * script's fields given as name and value pairs. Zone tests place the player, run a counted number
 * of frames and assert on positions, animation clips and queues, materials, activity and the
 * loaded level, so the frame counts encode each script's delays. Static fields on the scripts are
 * reset at the start of a test because they persist between tests. The pause tests share Pause(),
 * which reads the overlay from a private field by reflection, then press Fire3 or hold
 * Joystick1Button0 with explicit frame durations.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class ZoneTests : SceneTest
{
	[Fact]
	public void EnteringTheSpiderTrapAndJacksZoneSendsTheSpiderAndJackAtThePlayer()
	{
		// The last assertion expects Jack to settle at x 0.5, the Cerca value, while the player
		// stands at the origin.
		AnimJack_script.Anda = false;
		AnimJack_script.Cerca = 0.5f;
		GameObject player = Player(new Vector3(0, 0, -10)), d = new GameObject("d");
		GameObject spider = Obj("Arana", new Vector3(20, 0, 0), "Animation"), jack = Obj("Jack", new Vector3(3, 0, 0));
		Script(spider, "AranaHospital_script", "Sonido", d);
		Script(jack, "AnimJack_script", "Jugador", player.transform);
		Script(Obj("Trampa", Vector3.zero, "Collider", "AudioSource"), "TrampaArana_script", "Arana", spider, "Audioo", d, "Respiracion", d);
		Script(Obj("Encontrar", Vector3.zero, "Collider", "AudioSource"), "EncontrarJack_script", "Jack", jack, "Muere", d, "Andar", d, "Arrastrar", d, "Andar1", d, "Arrastrar1", d);
		// The first frame runs with the player at z -10; moving it to the origin afterwards makes
		// the next frame an entry into both trigger zones.
		EngineHost.Frame();
		player.transform.position = Vector3.zero;
		EngineHost.Frames(61);
		// After 61 frames the spider plays its walk clip and is at z 1, and Jack has moved from x
		// 3 to 2.
		Assert.Equal("AranaAndar", spider.animation.clip);
		Assert.Equal(1f, spider.transform.position.z, 2);
		Assert.Equal(2f, jack.transform.position.x, 2);
		EngineHost.Frames(150);
		Assert.Equal(0.5f, jack.transform.position.x, 3);
	}

	[Fact]
	public void TheFirstEntrySwapsTheMaterialAndTheLiftZoneSavesAndLoads14()
	{
		// UnaVez is static, so it is cleared first; the entry must set it.
		CambiarMaterial_script.UnaVez = false;
		GameObject wall = Obj("Pared", new Vector3(9, 0, 0), "Renderer"), saving = new GameObject("Saving");
		saving.SetActive(false);
		Material m = new Material();
		Script(Obj("Zona", Vector3.zero, "Collider"), "CambiarMaterial_script", "Objeto", wall, "NuevoMaterial", m);
		Script(Obj("Ascensor", Vector3.zero, "Collider"), "SubeAscensor_script", "Saving", saving);
		Player(Vector3.zero);
		EngineHost.Frame();
		Assert.Same(m, wall.renderer.sharedMaterial);
		Assert.True(CambiarMaterial_script.UnaVez);
		// The lift loads level 14 somewhere between 98 and 102 frames after entry, with the saving
		// object switched on.
		EngineHost.Frames(97);
		Assert.NotEqual(14, Application.loadedLevel);
		EngineHost.Frames(5);
		Assert.True(saving.activeSelf);
		Assert.Equal(14, Application.loadedLevel);
	}

	// Counts the objects that wake with it, copies included.
	class Woken : MonoBehaviour
	{
		public static int count;
		void Awake() { count++; }
	}

	[Fact]
	public void ValerieAndTheTrapdoorActOnceOnEntryAndTheDiningRoomLoads16()
	{
		GameObject fade = new GameObject("Fade"), saving = new GameObject("Saving"), d = new GameObject("d");
		fade.AddComponent<Woken>();
		// The count is cleared after the fade object's own wake, so the later count of 1 means
		// exactly one further Woken wake.
		Woken.count = 0;
		saving.SetActive(false);
		GameObject valerie = Obj("Valerie", Vector3.zero, "Animation"), trapdoor = Obj("Trampilla", Vector3.zero, "Animation");
		GameObject school = Obj("Colegio", Vector3.zero, "Collider", "AudioSource");
		Script(school, "ValerieColegio_script");
		Script(Obj("Cerrar", Vector3.zero, "Collider"), "CerrarTrampilla_script", "Trampilla", trapdoor);
		Script(Obj("Comedor", Vector3.zero, "Collider", "AudioSource"), "ValerieComedor_script", "camera", d.transform, "Valerie", valerie.transform,
			"ValerieMirada", d.transform, "SubirComedor", Obj("Sube", Vector3.zero, "Animation"), "Fade", fade, "Saving", saving);
		Player(Vector3.zero);
		EngineHost.Frames(2);
		// Equal y and w of 0.7071 describe a 90 degree turn about the y axis.
		Assert.Equal(0.7071f, school.transform.rotation.y, 3);
		Assert.Equal(0.7071f, school.transform.rotation.w, 3);
		EngineHost.Frames(195);
		// Each queue holds a single clip, so each entry acted once over those 195 frames.
		Assert.Equal(new[] { "Trampilla_AranaDentro" }, trapdoor.animation.queue);
		Assert.Equal(new[] { "Valerie_Levitar" }, valerie.animation.queue);
		Assert.Equal(1, Woken.count);
		EngineHost.Frames(10);
		Assert.True(saving.activeSelf);
		Assert.Equal(16, Application.loadedLevel);
	}

	[Fact]
	public void AHintShowsAfter1000FramesForAnother500AgainAndAgainAndQuitarRemovesItsTargets()
	{
		GameObject msg = new GameObject("Mensaje"), a = new GameObject("A"), b = new GameObject("B");
		msg.SetActive(false);
		Script(Obj("Pista", Vector3.zero, "Collider"), "Help_DarPista", "Mensaje", msg);
		GameObject quitar = Obj("Quitar", Vector3.zero, "Collider");
		Script(quitar, "Help_Quitar", "ParaQuitar", a, "ParaQuitar2", b);
		Player(Vector3.zero);
		EngineHost.Frame();
		// Help_Quitar destroys both targets and its own object on the entry frame.
		Assert.True(a == null && b == null && quitar == null);
		// The hint is still hidden after 996 frames, shown by 1006, hidden again 500 frames later
		// and shown again after 1000 more.
		EngineHost.Frames(995);
		Assert.False(msg.activeSelf);
		EngineHost.Frames(10);
		Assert.True(msg.activeSelf);
		EngineHost.Frames(500);
		Assert.False(msg.activeSelf);
		EngineHost.Frames(1000);
		Assert.True(msg.activeSelf);
	}

	/// <summary>
	/// Set by Pause() for each pause test; overlay is the object held in Pause_script's private
	/// pause field.
	/// </summary>
	Pause_script pause;
	GameObject overlay;

	// The headset and the pause script after its first frame (of 0.5 s), with the overlay it made.
	void Pause()
	{
		Headset();
		pause = Build<Pause_script>("Pause", p => p.PausePrefab = new GameObject("PauseOverlay"));
		EngineHost.Frame(0.5f);
		overlay = (GameObject)typeof(Pause_script).GetField("pause", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pause);
	}

	[Fact]
	public void Fire3PausesAndARightClickWhilePausedRestoresTimeAndLoadsPlayOptions()
	{
		Pause();
		EngineHost.SetButton("Fire3", true);
		EngineHost.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(overlay.activeSelf);
		// While paused, Button1 puts the time scale back to 1 and loads PlayOptions.
		Press(KeyCode.Joystick1Button1);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("PlayOptions", Application.loadedLevelName);
	}

	[Fact]
	public void HoldingLeftOver1Point5UnscaledSecondsPausesAndALeftPressResumes()
	{
		Pause();
		EngineHost.SetKey(KeyCode.Joystick1Button0, true);
		EngineHost.Frames(4, 0.5f);
		// Pressed at 1 s, held exactly 1.5 s: no pause; 1.51 s: paused.
		Assert.Equal(1f, Time.timeScale);
		Assert.False(overlay.activeSelf);
		EngineHost.Frame(0.01f);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(overlay.activeSelf);
		EngineHost.SetKey(KeyCode.Joystick1Button0, false);
		// The key stays up for 60 frames before the single press that resumes.
		EngineHost.Frames(60);
		Press(KeyCode.Joystick1Button0);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(overlay.activeSelf);
		// A hold of 1 s after a 1 s pause, in unscaled time, is still too short.
		EngineHost.SetKey(KeyCode.Joystick1Button0, true);
		EngineHost.Frames(60);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ReEnablingThePauseScriptClearsAStalePauseSoALeftPressStartsANewHold()
	{
		Pause();
		EngineHost.SetButton("Fire3", true);
		EngineHost.Frame();
		EngineHost.SetButton("Fire3", false);
		// The script is disabled while paused, time is forced back to 1 and the script is
		// re-enabled; a held Button0 must then pause again within 100 frames.
		pause.enabled = false;
		Time.timeScale = 1;
		pause.enabled = true;
		EngineHost.SetKey(KeyCode.Joystick1Button0, true);
		EngineHost.Frames(100);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(overlay.activeSelf);
	}
}
