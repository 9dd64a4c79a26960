/*
 * Checks which level the menu buttons, the saved-progress value Avanzar and two cutscenes lead to.
 * It reads Application.loadedLevel, which stays -1 until something is loaded by index.
 */
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void NewGameCreditsAndBackEachLoadTheirLevel()
	{
		// Credits and Back are expected to load by scene name, leaving the index at -1 even after
		// the first pass loaded level 2.
		foreach (var (name, level, scene) in new[] { ("NewGame", 2, ""), ("Credits", -1, "Credits"), ("Back", -1, "GameTitle") })
		{
			EngineHost.Click(Build<Menu_script>(name).gameObject);
			EngineHost.Frames(2);
			Assert.Equal((level, scene), (Application.loadedLevel, Application.loadedLevelName));
		}
	}

	[Fact]
	public void ContinueMapsEverySavedValueAndIgnoresOthers()
	{
		// saved[i] maps to levels[i]: each value from 0 to 12 picks a level, while 2.5 and -1 load
		// nothing.
		int[] levels = { 3, 5, 7, 9, 10, 11, 13, 14, 15, 16, 18, 20, -1, -1, -1 };
		float[] saved = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 2.5f, -1 };
		for (int i = 0; i < saved.Length; i++)
		{
			EngineHost.Reset();
			PlayerPrefs.SetFloat("Avanzar", saved[i]);
			EngineHost.Click(Build<Menu_script>("Continue").gameObject);
			EngineHost.Frames(2);
			Assert.Equal(levels[i], Application.loadedLevel);
		}
	}

	[Fact]
	public void ValerieEnteringTheCutsceneShowsLoadingAndLoadsLevel9()
	{
		InstantiatePlayer_script.PuedePausar = false;
		GameObject loading = new GameObject("Loading");
		loading.SetActive(false);
		Build<Cutscene3_script>("Cutscene3", c => {
			c.Loading = loading;
			c.playerprefs = new GameObject("FPS");
			c.gameObject.AddComponent<Collider>().isTrigger = true;
		});
		EngineHost.Frame();
		Assert.True(InstantiatePlayer_script.PuedePausar);
		new GameObject("Valerie").AddComponent<Collider>();
		EngineHost.Frame();
		Assert.True(loading.activeSelf);
		Assert.Equal(9, Application.loadedLevel);
	}

	[Fact]
	public void FinishingAChapterNeverLowersProgressButChapter11AlwaysWrites11()
	{
		for (int n = 0; n < 12; n++)
			foreach (float s in new[] { n - .5f, n + 1f })
			{
				PlayerPrefs.SetFloat("Avanzar", s);
				new GameObject("Save").AddComponent("Nivel" + n + "Completado");
				EngineHost.Frame();
				// Example with n = 3: a saved 2.5 is raised to 3 and a saved 4 stays 4. For n =
				// 11, even a saved 12 becomes 11.
				Assert.Equal(s < n || n == 11 ? n : s, PlayerPrefs.GetFloat("Avanzar"));
			}
	}

	[Fact]
	public void TheIntroShowsThePlayerAndLoadsBySavedProgress()
	{
		// Tuples are (saved progress, player shown, level). Nothing loads in the first 99 frames,
		// then the level follows within 3 more.
		foreach (var (saved, shown, level) in new[] { (8f, true, 18), (9f, false, 18), (9.5f, false, -1), (10f, false, 12), (11f, false, -1) })
		{
			EngineHost.Reset();
			PlayerPrefs.SetFloat("Avanzar", saved);
			GameObject fps = new GameObject("FPS");
			fps.SetActive(false);
			Build<Cutscene1_script>("Cutscene1", c => c.playerprefs = fps);
			EngineHost.Frames(99);
			Assert.Equal(shown, fps.activeSelf);
			Assert.Equal(-1, Application.loadedLevel);
			EngineHost.Frames(3);
			Assert.Equal(level, Application.loadedLevel);
		}
	}
}
