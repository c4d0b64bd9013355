/*
 * Drives the splash and title scenes through the Player helper and checks them only through Unity
 * state: the loaded level, Time.time, object scales and positions, audio playback and the quit
 * flag. Every test begins with Game.Start, so the splash is level 0 and the title is level 1. Most
 * tests then wait 0.2 s so the title is up before input arrives. The highlighted button is read
 * from its x scale, which is 1.1 when selected and 1 otherwise.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void SplashOpensTheTitleAfterATenthOfASecond () {
		Player player = Game.Start();
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(player.WaitFor(() => Application.loadedLevel == 1, 1));
		// The range allows up to 0.03 s of frame overshoot past the 0.1 s delay.
		Assert.InRange(Time.time, 0.1f, 0.13f);
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
	}

	[Fact]
	public void TitleSquashesTheLettersInTurnAndSlidesHengOut () {
		// The extra arguments seed the two values that are then read back from row 10 of
		// fishNumberSize.
		Player player = Game.Start("xiaNumber", 4, "xiaSize", 11);
		player.Wait(0.15f);
		Assert.Equal(new[] {4, 11}, new[] {GameValue.fishNumberSize[10, 0], GameValue.fishNumberSize[10, 1]});
		Assert.False(Game.Visible("Heng"));
		// The letters squash one after the other: while ZiMi is below 0.7, ZiLu is still at full
		// height, and then the reverse.
		player.WaitFor(() => Game.Find("ZiMi").transform.localScale.y < 0.7f, 1);
		Assert.Equal(1f, Game.Find("ZiLu").transform.localScale.y);
		player.WaitFor(() => Game.Find("ZiLu").transform.localScale.y < 0.7f, 1);
		Assert.Equal(1f, Game.Find("ZiMi").transform.localScale.y);
		Assert.Equal(Game.Find("ZiLu").transform.position.y + 0.25f, Game.Find("Basket").transform.position.y, 2);
		player.Wait(2);
		Assert.True(Game.Visible("Heng"));
		float x = Game.Find("Heng").transform.position.x;
		// Heng must stop within 0.08 to the left of -0.947 and still be there a second later.
		Assert.InRange(x, -0.947f - 0.08f, -0.947f);
		player.Wait(1);
		Assert.Equal(x, Game.Find("Heng").transform.position.x);
		// Escape must still quit with a second WelcomAnim in the scene.
		new GameObject("Other").AddComponent<WelcomAnim>();
		player.Wait(0.1f);
		player.Key(KeyCode.Escape);
		Assert.True(player.HasQuit);
	}

	[Theory]
	[InlineData("Begin", false, 4)]
	[InlineData("Help", true, 2)]
	[InlineData("Map", false, 3)]
	public void MenuButtonOpensItsLevelOnceTheClickSoundEnds (string button, bool tap, int level) {
		Player player = Game.Start();
		player.Wait(0.2f);
		if(tap){
			player.Tap(button);
		}else{
			player.Click(button);
		}
		Assert.True(Game.Find(button).GetComponent<AudioSource>().isPlaying);
		// After 0.9 s the level must not have changed yet, and it must change within the next 0.2
		// s.
		player.Wait(0.9f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(player.WaitFor(() => Application.loadedLevel == level, 0.2f));
	}

	[Fact]
	public void ExitGameQuitsAndAReleaseOffTheButtonsOnlyRestoresTheScale () {
		Player player = Game.Start();
		player.Wait(0.2f);
		Assert.Equal(1.1f, Game.Find("Begin").transform.localScale.x);
		player.Click("WelcomeView");
		player.Wait(1.5f);
		Assert.Equal(1f, Game.Find("Begin").transform.localScale.x);
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(player.HasQuit);
		player.Click("ExitGame");
		Assert.True(player.HasQuit);
	}

	[Fact]
	public void RemoteArrowsWrapOverTheMenuAndOkPressesTheSelection () {
		Player player = Game.Start();
		player.Wait(0.2f);
		player.Key(KeyCode.UpArrow);
		Assert.Equal(1.1f, Game.Find("ExitGame").transform.localScale.x);
		Assert.Equal(1f, Game.Find("Begin").transform.localScale.x);
		player.Key(KeyCode.LeftArrow);
		Assert.Equal(1.1f, Game.Find("Map").transform.localScale.x);
		player.Hold(KeyCode.RightArrow, 0.55f);
		Assert.Equal(1.1f, Game.Find("Begin").transform.localScale.x);
		player.Key(KeyCode.DownArrow);
		Assert.Equal(1.1f, Game.Find("Help").transform.localScale.x);
		player.Ok();
		Assert.True(player.WaitFor(() => Application.loadedLevel == 2, 1.2f));
	}

	[Fact]
	public void RemoteOkOnExitGameQuits () {
		Player player = Game.Start();
		player.Wait(0.2f);
		player.Key(KeyCode.UpArrow);
		player.Ok();
		Assert.True(player.HasQuit);
	}
}
