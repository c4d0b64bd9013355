/*
 * Checks that pausing in the Begin scene freezes the round and that the pause panel works by mouse
 * and by remote keys. AssertPaused ties three signals together: timeScale is 0 or 1, PauseGame is
 * hidden while paused, and all three panel objects are shown.
 */
using UnityEngine;
using Xunit;

public class PauseTests {
	static void AssertPaused (bool paused) {
		Assert.Equal(paused ? 0 : 1, Time.timeScale);
		Assert.Equal(!paused, Game.Visible("PauseGame"));
		Assert.Equal(paused, Game.Visible("ContinueGame") && Game.Visible("ReturnGame") && Game.Visible("PauseBj"));
	}

	[Fact]
	public void PauseStopsTheRoundUntilContinueAndReturnGoesToTheTitle () {
		Player player = Game.Open("Begin");
		player.Frame();
		AssertPaused(false);
		player.Click("GameControl");
		Assert.True(player.WaitFor(() => Game.Find("FishWaiting").active, 3));
		player.Click("PauseGame");
		AssertPaused(true);
		float buoy = Game.Find("Buoy").transform.position.y;
		float time = Time.time;
		// Twenty seconds of pause must leave both the buoy height and Time.time unchanged.
		player.Wait(20);
		Assert.Equal(buoy, Game.Find("Buoy").transform.position.y);
		Assert.Equal(time, Time.time);
		Assert.False(Game.Find("FishStateWord").active);
		Assert.True(Game.Find("FishWaiting").active);
		player.Click("ContinueGame");
		player.Frame();
		AssertPaused(false);
		Assert.True(Game.Find("FishWaiting").active);
		player.Wait(0.1f);
		Assert.NotEqual(buoy, Game.Find("Buoy").transform.position.y);

		player.Key(KeyCode.RightArrow);
		// Highlighted pause buttons scale to 2.2, and ReturnGame must also reset timeScale to 1.
		Assert.Equal(2.2f, Game.Find("PauseGame").transform.localScale.x);
		player.Ok();
		AssertPaused(true);
		player.Frame();
		Assert.Equal(2.2f, Game.Find("ContinueGame").transform.localScale.x);
		player.Key(KeyCode.LeftArrow);
		Assert.Equal(2.2f, Game.Find("ReturnGame").transform.localScale.x);
		player.Ok();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}
}
