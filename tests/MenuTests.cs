using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void ContinueLoadsTheSavedChapter()
	{
		PlayerPrefs.SetFloat("Avanzar", 4);
		Menu_script menu = Build<Menu_script>("Continue");
		EngineHost.Click(menu.gameObject);
		EngineHost.Frames(2);
		Assert.Equal(10, Application.loadedLevel);
	}
}
