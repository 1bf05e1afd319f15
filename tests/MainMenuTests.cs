using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void PlayLeadsToTheChartAfterTheLogoChain ()
	{
		GameObject menu = new GameObject ("Mainmenu");
		menu.AddComponent<BVI_Mainmenu> ();
		EngineHost.Frame ();
		menu.SendMessage ("playBtnPressed");
		EngineHost.Run (3f);
		Assert.Equal (1, Application.loadedLevel);
	}
}
