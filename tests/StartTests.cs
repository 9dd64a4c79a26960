/*
 * Checks the start-up scripts: the splash delay, leaving the title, the 2D/3D choice, Escape
 * handling and player spawning. Each test builds a script on a new object, drives frames or input
 * through EngineHost, and asserts on the loaded level or on static flags that the scripts share.
 */
using UnityEngine;
using Xunit;

public class StartTests : EngineTest
{
	/// <summary>
	/// Keeps the last instance to wake, so the spawn test can find the clone the spawn script made.
	/// </summary>
	class Spawned : MonoBehaviour
	{
		public static Spawned last;
		void Awake() { last = this; }
	}

	[Fact]
	public void SplashLoadsPlayOptionsAfter350Frames()
	{
		Build<GUI_Splash_script>("Splash");
		// Nothing loads in 349 frames, but PlayOptions is loaded three frames later.
		EngineHost.Frames(349);
		Assert.Equal("", Application.loadedLevelName);
		EngineHost.Frames(3);
		Assert.Equal("PlayOptions", Application.loadedLevelName);
	}

	[Fact]
	public void TitleLeavesOnAnyKey()
	{
		Build<GameTitle_script>("Title");
		EngineHost.Frames(5);
		Assert.Equal("", Application.loadedLevelName);
		Press(KeyCode.Q);
		Assert.Equal("PlayOptions", Application.loadedLevelName);
	}

	[Fact]
	public void Choosing2DOr3DSetsTheViewAndLoadsTheGame()
	{
		foreach (bool twoD in new[] { true, false })
		{
			// Each case starts from a reset engine, and DosDe starts opposite to the expected
			// value so the assertion proves the click set it.
			EngineHost.Reset();
			DosTres_script.DosDe = !twoD;
			DosTres_script choice = Build<DosTres_script>("Choice", c => c.tag = twoD ? "2D" : "3D");
			EngineHost.Click(choice.gameObject);
			EngineHost.Frames(2);
			Assert.Equal(twoD, DosTres_script.DosDe);
			Assert.Equal(4, Application.loadedLevel);
		}
	}

	[Fact]
	public void EscapeGoesToTheFirstLevelOnlyWhilePausingIsAllowed()
	{
		InteraccionCuadro_script.AgarrarCuadro = true;
		InstantiatePlayer_script.PuedePausar = true;
		Build<Cuadro_script>("Cuadro", c => { c.cuadro = c.camera = c.transform; c.Sonido = new GameObject("Sonido"); });
		Build<SalirApp_script>("Salir");
		// With AgarrarCuadro set, three Escape frames leave the level at -1; after it is cleared
		// and the cutscene script is built, one frame loads level 0.
		EngineHost.SetKey(KeyCode.Escape, true);
		EngineHost.Frames(3);
		Assert.Equal(-1, Application.loadedLevel);
		InteraccionCuadro_script.AgarrarCuadro = false;
		Build<Cutscene6_script>("Cutscene6");
		EngineHost.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ThePlayerChosenAppearsWhereTheSpawnStands()
	{
		foreach (bool twoD in new[] { true, false })
		{
			DosTres_script.DosDe = twoD;
			GameObject d = new GameObject("DosD"), t = new GameObject("TresD");
			d.AddComponent<Spawned>();
			t.AddComponent<Spawned>();
			// The position is set in the callback, and the clone must appear at exactly that
			// point.
			Build<InstantiatePlayer_script>("Spawn", c => { c.DosD = d; c.TresD = t; c.transform.position = new Vector3(1, 2, 3); });
			EngineHost.Frame();
			Assert.Equal(twoD ? "DosD(Clone)" : "TresD(Clone)", Spawned.last.name);
			Assert.Equal(new Vector3(1, 2, 3), Spawned.last.transform.position);
		}
	}
}
