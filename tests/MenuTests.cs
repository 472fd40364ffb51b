using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	public MenuTests() => Scenes.Register();

	[Fact]
	public void PlayOpensTheLevelAndQuitClosesTheApp()
	{
		Application.LoadLevel("Menu");
		Object.FindObjectOfType<PLAYQUIT>().Quit();
		Assert.True(Engine.quit);
		Object.FindObjectOfType<PLAYQUIT>().Load();
		Assert.Equal("level", Engine.scene);
	}
}
