/*
 * Checks the statistics scene, which reveals three catch rows, a total, stars and a title in timed
 * steps. Open seeds GameValue.Fish before loading the scene: column 0 sets a row's picture frame
 * (5 gives frame 5) and column 1 sets its score. Digits joins the frames of the Q, B, S and G
 * digit sprites into a four-character string.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StatisticsTests {
	static Player Open (int first, int second, int third) {
		Player player = Game.Start();
		int[] scores = {first, second, third};
		for(int i = 0; i < 3; i++){
			GameValue.Fish[i, 0] = 5 + i;
			GameValue.Fish[i, 1] = scores[i];
		}
		Application.LoadLevel("scenc5_statistics");
		player.Frame();
		return player;
	}

	static string Digits (string prefix) {
		return "" + Game.Sprite(prefix + "Q").CurrentFrame + Game.Sprite(prefix + "B").CurrentFrame + Game.Sprite(prefix + "S").CurrentFrame + Game.Sprite(prefix + "G").CurrentFrame;
	}

	[Fact]
	public void CatchesTotalStarsAndTitleShowInTurnAndTheButtonClearsTheRound () {
		Player player = Open(120, 300, 45);
		player.Frame();
		Assert.True(Game.Visible("first_pic"));
		Assert.False(Game.Visible("second_pic"));
		Assert.Equal("0120", Digits("first"));
		Assert.Equal(5, Game.Sprite("first_pic").CurrentFrame);
		player.Wait(0.63f);
		Assert.True(Game.Visible("second_pic"));
		Assert.Equal("0300", Digits("second"));
		Assert.Equal(6, Game.Sprite("second_pic").CurrentFrame);
		Assert.False(Game.Visible("third_pic"));
		player.Wait(0.63f);
		Assert.Equal("0045", Digits("third"));
		// Each step appears about 0.63 s after the previous one, and the total reads 0000 until
		// its own step, when it shows 120 + 300 + 45 = 465.
		Assert.Equal("0000", Digits("allScore"));
		player.Wait(0.63f);
		Assert.Equal("0465", Digits("allScore"));
		Assert.False(Game.Visible("start1"));
		player.Wait(0.63f);
		Assert.True(Game.Visible("start1"));
		Assert.Equal(1.3f, Game.Find("start1").transform.localScale.x);
		Assert.False(Game.Visible("title"));
		player.Wait(0.9f);
		// start1 keeps its 1.3 scale until the title shows, then drops back to 1.
		Assert.Equal(1.3f, Game.Find("start1").transform.localScale.x);
		Assert.True(player.WaitFor(() => Game.Visible("title"), 0.2f));
		Assert.Equal(1f, Game.Find("start1").transform.localScale.x);
		Assert.Equal(1, Game.Sprite("title").CurrentFrame);
		Assert.False(Game.Visible("start2"));
		player.Click("StatisticsBtn");
		Assert.Equal(1, Application.loadedLevel);
		// Clicking StatisticsBtn returns to level 1 and leaves Fish row 0 as {12, 0}.
		Assert.Equal(new[] {12, 0}, new[] {GameValue.Fish[0, 0], GameValue.Fish[0, 1]});
	}

	[Theory]
	[InlineData(200, 0, 0)]
	[InlineData(800, 2, 2)]
	[InlineData(1500, 3, 3)]
	[InlineData(2501, 3, 5)]
	public void StarsAndTitleFollowTheTotal (int total, int stars, int title) {
		// Rows of total − 2, 1 and 1 add up to total; for 800 the test expects two stars and title
		// frame 2.
		Player player = Open(total - 2, 1, 1);
		player.Wait(8);
		Assert.Equal(stars, new[] {"start1", "start2", "start3"}.Count(Game.Visible));
		Assert.True(Game.Visible("title"));
		Assert.Equal(title, Game.Sprite("title").CurrentFrame);
	}
}
