/*
 * Checks the menu and end screens: each button is clicked by its text through Game.Do, and the
 * returned text should start with the scene that the click loads.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Theory]
	[InlineData("Play Game", "Level01", "buttonSound")]
	[InlineData("INSTRUCTIONS", "Instructions", "buttonSound1")]
	[InlineData("CREDITS", "Credits", "buttonSound1")]
	public void MainMenuButtonPlaysItsSoundAndLoadsItsScreen(string button, string scene, string sound)
	{
		// Each main-menu button plays its own clip on the GUI object and loads its screen.
		Assert.Contains("button(MenuButton): Play Game", Play.Start("ScreenMainMenu"));
		string shown = Game.Do("click " + button);
		Assert.StartsWith("scene " + scene, shown);
		Assert.Contains("sound GUI: " + sound, shown);
	}

	[Theory]
	[InlineData("Instructions", "label(simple): INSTRUCTIONS")]
	[InlineData("Credits", "label(simple): CREDITS")]
	public void TextScreenShowsItsTextAndLeadsToTheLevelOrTheMenu(string scene, string text)
	{
		Assert.Contains(text, Play.Start(scene));
		Assert.StartsWith("scene Level01", Game.Do("click Start Game"));
		// The screen is started again because the first click has left it for Level01.
		Play.Start(scene);
		Assert.StartsWith("scene ScreenMainMenu", Game.Do("click Main Menu"));
	}

	[Fact]
	public void WinScreenShowsTheSavedScore()
	{
		// The win screen reads the score saved under Score, which PlayerPrefs keeps for the whole
		// run.
		PlayerPrefs.SetInt("Score", 40);
		string shown = Play.Start("ScreenWin");
		Assert.Contains("label(win): YOU WON!", shown);
		Assert.Contains("label(simple): Your Score is 40", shown);
		Assert.StartsWith("scene ScreenMainMenu", Game.Do("click Main Menu"));
	}

	[Fact]
	public void LoseScreenRestartsAtTheMainMenu()
	{
		// Restart on the lose screen leads back to the main menu.
		Assert.Contains("label(lose): YOU LOSE", Play.Start("ScreenLose"));
		Assert.StartsWith("scene ScreenMainMenu", Game.Do("click Restart"));
	}
}
