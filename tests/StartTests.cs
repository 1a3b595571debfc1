/*
 * Checks, through Game's scripted input, that the start menu's Play and StartButton lead to
 * Scene1, that escape there sets Engine.quit, and that escape or BackToMenu in Scene1 returns to
 * StartMenu.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartMenuOpensTheStudioAndEscapeQuits()
	{
		Game.Load("StartMenu");
		Assert.Contains("scene Scene1", Game.Do("tap Play"));
		// Reloading before each action lets every check begin from the start menu rather than from
		// the scene the previous action left.
		Game.Load("StartMenu");
		Game.Do("tap StartButton");
		Assert.Equal("Scene1", Application.loadedLevelName);
		Game.Load("StartMenu");
		Game.Do("key escape down");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void EscapeOrThePianosBackButtonReturnsToTheStartMenu()
	{
		Game.Load("Scene1");
		Game.Do("frames 2", "key escape down");
		Assert.Equal("StartMenu", Application.loadedLevelName);
		Game.Load("Scene1");
		Game.Do("frames 2", "tap BackToMenu");
		Assert.Equal("StartMenu", Application.loadedLevelName);
	}
}
