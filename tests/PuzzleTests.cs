/*
 * Drives the cemetery tombs, the hospital photo pieces, the puzzle exit and the ResetAll script
 * through scenes built from named engine parts. SceneTest gives the shared builders: Obj adds
 * parts by name, Script attaches a game script by name and fills its fields, Player makes the
 * tagged trigger, and Eye makes the gaze along +z from the origin. The puzzle scripts keep their
 * progress in public static fields such as CogerTrozo and Interactuar6, which the tests set to a
 * start value and read after pressing.
 */
using UnityEngine;
using Xunit;

// Scene parts shared by PuzzleTests and ZoneTests.
public abstract class SceneTest : EngineTest
{
	// An active object at pos with the named engine parts (e.g. "Collider", "Animation").
	protected static GameObject Obj(string name, Vector3 pos, params string[] parts)
	{
		GameObject go = new GameObject(name);
		go.transform.position = pos;
		foreach (string p in parts)
			go.AddComponent(p);
		return go;
	}

	// Adds the script named by type to go, with the given field/value pairs set while go is inactive.
	protected static void Script(GameObject go, string type, params object[] fields)
	{
		// The object is inactive while the script is added and its fields are set, so the values
		// are in place when SetActive(true) reactivates it. Fields come as name, value pairs, each
		// looked up as a public field by reflection.
		go.SetActive(false);
		Component c = go.AddComponent(type);
		for (int i = 0; i < fields.Length; i += 2)
			c.GetType().GetField((string)fields[i]).SetValue(c, fields[i + 1]);
		go.SetActive(true);
	}

	// The player: tagged "Player", its box a trigger so that it meets every zone's collider.
	protected static GameObject Player(Vector3 pos)
	{
		GameObject p = Obj("Player", pos, "Collider");
		p.tag = "Player";
		p.collider.isTrigger = true;
		return p;
	}

	// The headset and the gaze: a ray from the origin along +z.
	protected static RaycastInteraccion_script Eye()
	{
		Headset();
		return Build<RaycastInteraccion_script>("Eye", r => r.raycastObject = r.transform);
	}
}

public class PuzzleTests : SceneTest
{
	RaycastInteraccion_script eye;
	/// <summary>
	/// Index 0 is unused, so tomb n sits at tombs[n].
	/// </summary>
	GameObject[] tombs = new GameObject[7], icons = new GameObject[7];
	GameObject lid;

	// Six tombs in a row, tomb n at x = 2n and z = 5, each with its icon; tomb 6 with the lid.
	void Cemetery()
	{
		InteractuarPoder_script.PuedeInteractuar = false;
		eye = Eye();
		lid = Obj("Tapa", Vector3.zero, "Animation", "AudioSource");
		for (int n = 1; n <= 6; n++)
		{
			tombs[n] = Obj("Cementerio_Lapida" + n, new Vector3(2 * n, 0, 5), "Collider", "Renderer", "AudioSource", "Animation");
			icons[n] = new GameObject("Icono");
			tombs[n].renderer.material = new Material();
			// Each tomb script gets its own object as Anim, so the clip checks read the tomb's own
			// Animation.
			Script(tombs[n], "Tumba" + n + "_script", "Icono", icons[n], "Anim", tombs[n], "MatNormal", new Material(), "MatBrillo", new Material());
		}
		tombs[6].GetComponent<Tumba6_script>().TapaTumba = lid;
	}

	// Looks at tomb n for a frame, then presses the headset's left button.
	void PressTomb(int n)
	{
		// Moving the eye to x = 2n puts the +z ray onto tomb n at z = 5.
		eye.transform.position = new Vector3(2 * n, 0, 0);
		EngineHost.Frame();
		Press(KeyCode.Joystick1Button0);
	}

	[Fact]
	public void TombsPressedInOrderRiseAndTheLastOpensTheLid()
	{
		Cemetery();
		for (int n = 1; n <= 6; n++)
			PressTomb(n);
		for (int n = 1; n <= 6; n++)
		{
			Assert.Equal("Tumba_Levanta", tombs[n].animation.clip);
			Assert.False(icons[n].activeSelf);
			Assert.False(tombs[n].collider.enabled);
		}
		Assert.Equal("Tumba_Abrirse", lid.animation.clip);
	}

	[Fact]
	public void ATombPressedBeforeThePreviousIsUpDropsAllSix()
	{
		Cemetery();
		PressTomb(1);
		PressTomb(2);
		Assert.Equal("Tumba_Levanta", tombs[2].animation.clip);
		// Tomb 3 is skipped. The press on 4 must drop every tomb, including 1 and 2 that had
		// risen, and show all six icons again.
		PressTomb(4);
		for (int n = 1; n <= 6; n++)
		{
			Assert.Equal("Tumba_Cae", tombs[n].animation.clip);
			Assert.True(icons[n].activeSelf);
		}
	}

	GameObject piece, icon, text1, textAscensor2, lift;

	// The lift's piece counter with its texts and doors, and photo piece 1 before the gaze.
	void Hospital()
	{
		eye = Eye();
		icon = new GameObject("IconoTrozo");
		text1 = new GameObject("Text1");
		textAscensor2 = new GameObject("TextAscensor2");
		GameObject t = new GameObject("Text");
		lift = Obj("Ascensor", new Vector3(50, 0, 0), "Collider", "AudioSource");
		// Text2, Text3 and Text4 share one object t. The lift sits at x = 50, off the gaze, and
		// only its counter, texts and doors matter.
		Script(lift, "CogerTrozoFoto_script", "Text1", text1, "Text2", t, "Text3", t, "Text4", t, "TextAscensor2", textAscensor2,
			"AscensorPuerta1", Obj("P1", Vector3.zero, "Animation"), "AscensorPuerta2", Obj("P2", Vector3.zero, "Animation"), "AscensorPuerta3", Obj("P3", Vector3.zero, "Animation"));
		piece = Obj("Hospital_TrozoFoto_1", new Vector3(0, 0, 5), "Collider", "Renderer");
		piece.renderer.material = new Material();
		Script(piece, "TrozosFoto1_script", "IconoTrozo", icon, "MatNormal", new Material(), "MatBrillo", new Material(), "audios", new GameObject("Sonido"));
		// One frame lets the gaze meet the piece at z = 5 before the test presses.
		EngineHost.Frame();
	}

	[Fact]
	public void PressingALitPhotoPieceCountsItHidesItAndShowsTheFirstTextFor500Frames()
	{
		Hospital();
		Press(KeyCode.Joystick1Button0);
		Assert.Equal(1f, CogerTrozoFoto_script.CogerTrozo);
		Assert.False(piece.activeSelf);
		Assert.False(icon.activeSelf);
		Assert.False(textAscensor2.activeSelf);
		// Text1 must still be shown 495 frames after the press and gone by 500.
		EngineHost.Frames(495);
		Assert.True(text1.activeSelf);
		EngineHost.Frames(5);
		Assert.False(text1.activeSelf);
	}

	[Fact]
	public void TheFourthPieceOpensTheThreeLiftDoorsAndTheCountReturnsTo0()
	{
		Hospital();
		// Starting the count at 3 makes this press take the fourth piece: the doors open, the
		// lift's sound plays and the count goes back to 0.
		CogerTrozoFoto_script.CogerTrozo = 3;
		Press(KeyCode.Joystick1Button0);
		Assert.True(lift.audio.isPlaying);
		CogerTrozoFoto_script c = lift.GetComponent<CogerTrozoFoto_script>();
		Assert.Equal("AscensorPuerta1_Abrir", c.AscensorPuerta1.animation.clip);
		Assert.Equal("AscensorPuerta2_Abrir", c.AscensorPuerta2.animation.clip);
		Assert.Equal("AscensorPuerta3_Abrir", c.AscensorPuerta3.animation.clip);
		Assert.Equal(0f, CogerTrozoFoto_script.CogerTrozo);
	}

	[Fact]
	public void AnObstacleMovesThePlayerOntoTheExitThatSavesAndLoads11()
	{
		GameObject player = Player(Vector3.zero);
		player.AddComponent<PuzzlePlayer_script>();
		// The obstacle shares the player's position. One frame later the player is expected at the
		// exit's x of -11.44952, to 4 decimals.
		Obj("2Obstaculo", Vector3.zero, "Collider");
		GameObject saving = new GameObject("Saving");
		saving.SetActive(false);
		Script(Obj("Salida", new Vector3(-11.44952f, 0, 0), "Collider"), "PuzzleCambiarEscena_script", "Fade", new GameObject("Fade"), "Saving", saving);
		EngineHost.Frame();
		Assert.Equal(-11.44952f, player.transform.position.x, 4);
		// saving stays off through 48 more frames and is on after 5 more, with level 11 loaded.
		EngineHost.Frames(48);
		Assert.False(saving.activeSelf);
		EngineHost.Frames(5);
		Assert.True(saving.activeSelf);
		Assert.Equal(11, Application.loadedLevel);
	}

	[Fact]
	public void ResetAllPutsTheSharedPuzzleFlagsBackEveryFrame()
	{
		Build<ResetAll_script>("ResetAll");
		// Two passes show the flags are put back on each frame, not only on the first.
		for (int i = 0; i < 2; i++)
		{
			Tumba6_script.Interactuar6 = true;
			CogerTrozoFoto_script.CogerTrozo = 3;
			CogerTrozoFoto_script.UnaVezText2 = false;
			AnimJack_script.Cerca = 2;
			RaycastInteraccion_script.MoverTumba3 = true;
			RaycastInteraccion_script.DejarBaul = true;
			InteractuarPoder_script.PuedeInteractuar = true;
			EngineHost.Frame();
			Assert.False(Tumba6_script.Interactuar6);
			Assert.Equal(0f, CogerTrozoFoto_script.CogerTrozo);
			Assert.True(CogerTrozoFoto_script.UnaVezText2);
			Assert.Equal(0.5f, AnimJack_script.Cerca);
			Assert.False(RaycastInteraccion_script.MoverTumba3 || RaycastInteraccion_script.DejarBaul);
			Assert.False(InteractuarPoder_script.PuedeInteractuar);
		}
	}
}
