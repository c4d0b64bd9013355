/*
 * Walks the Help scene through six steps, alternating mouse clicks on HelpViewBtn with remote Ok,
 * then checks that a seventh click returns to level 1.
 */
using UnityEngine;
using Xunit;

public class TutorialTests {
	[Fact]
	public void EachClickShowsTheNextStepAndTheSeventhReturnsToTheTitle () {
		Player player = Game.Open("Help");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(6, Game.Sprite("WenZi").CurrentFrame);
		Assert.False(Game.Visible("Point"));
		// frames and pointer hold the expected WenZi frame and Point position after each step; the
		// first pointer entry goes unused because Point is only checked from step 2.
		int[] frames = {0, 1, 2, 4, 3, 5};
		float[,] pointer = {{0, 0}, {0.3038048f, 0.6228289f}, {1.390244f, 0.6316178f}, {1.390244f, -0.16725326f}, {1.390244f, -0.48285675f}, {-1.495902f, 0.3225365f}};
		for(int step = 1; step <= 6; step++){
			if(step % 2 == 0){
				player.Ok();
			}else{
				player.Click("HelpViewBtn");
			}
			Assert.Equal(frames[step - 1], Game.Sprite("WenZi").CurrentFrame);
			if(step >= 2){
				Assert.True(Game.Visible("Point"));
				Assert.Equal(pointer[step - 1, 0], Game.Find("Point").transform.position.x);
				Assert.Equal(pointer[step - 1, 1], Game.Find("Point").transform.position.y);
			}
			if(step == 2){
				Assert.True(Game.Find("WaveKuang").active);
				float y = Game.Find("Buoy").transform.position.y;
				player.Wait(0.3f);
				Assert.NotEqual(y, Game.Find("Buoy").transform.position.y);
			}
		}
		Assert.True(Game.Find("FishTape").active && Game.Find("FishLife").active);
		// After the last step the buoy must stay still, unlike at step 2.
		float still = Game.Find("Buoy").transform.position.y;
		player.Wait(0.3f);
		Assert.Equal(still, Game.Find("Buoy").transform.position.y);
		player.Click("HelpViewBtn");
		Assert.Equal(1, Application.loadedLevel);
	}
}
