/*
 * Runs the fish catalogue, level 3, which the Map button opens, with records of two caught fish.
 * The checks cover which grid fish show, what a mouse click or a key selection opens, the digit
 * frames the detail sets, and the return to level 1.
 */
using UnityEngine;
using Xunit;

public class CatalogueTests {
	/// <summary>
	/// These are key and value pairs for PlayerPrefs: liYu caught 3 times at size 40, and caoYu
	/// caught once at size 35.
	/// </summary>
	static readonly object[] records = {"liYuNumber", 3, "liYuSize", 40, "caoYuNumber", 1, "caoYuSize", 35};

	/// <summary>
	/// Takes the expected frames in the order of digits. Each sprite's name is put into both
	/// strings so that a failure shows which digit differs.
	/// </summary>
	static void AssertDetail (params int[] frames) {
		string[] digits = {"fishDetailPic", "fishSize", "fishTimesS", "fishTimesG", "longB", "longS", "longG", "scoreQ", "scoreB", "scoreS", "scoreG"};
		for(int i = 0; i < digits.Length; i++){
			// Gets each digit's sprite with Game.Sprite, which adds a component if the object has
			// none.
			Assert.Equal(digits[i] + " " + frames[i], digits[i] + " " + Game.Sprite(digits[i]).CurrentFrame);
		}
	}

	[Fact]
	public void ClickOnACaughtFishOpensItsDetailAndAClickClosesIt () {
		Player player = Game.Open("Map", records);
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(Game.Visible("fish_liYu") && Game.Visible("fish_caoYu"));
		Assert.False(Game.Visible("fish_xia") || Game.Visible("fish_wuGui"));
		Assert.False(Game.Find("fishDetail").active);

		// Clicks a fish that has not been caught: the detail stays shut, but sound 0 still plays.
		player.Click("fish_xia");
		player.Frame();
		Assert.False(Game.Find("fishDetail").active);
		Assert.True(Game.Find("FishPicture").GetComponents<AudioSource>()[0].isPlaying);

		player.Click("fish_liYu");
		player.Frame();
		Assert.True(Game.Find("fishDetail").active);
		Assert.True(Game.Find("FishPicture").GetComponents<AudioSource>()[6].isPlaying);
		// For liYu: 5 is its index in the grid, 3 in fishTimesG is its catch count, and 4 and 0 in
		// longS and longG are its size 40.
		AssertDetail(5, 1, 0, 3, 0, 4, 0, 0, 6, 3, 0);

		player.Click("fishDetail");
		Assert.False(Game.Find("fishDetail").active);
		player.Click("btn");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void OkOnTheGridOpensTheSelectedFishAndEscapeClosesIt () {
		Player player = Game.Open("Map", records);
		// Down and then right select liYu, which is marked by a scale of 1.1.
		player.Key(KeyCode.DownArrow);
		player.Key(KeyCode.RightArrow);
		Assert.Equal(1.1f, Game.Find("fish_liYu").transform.localScale.x);
		player.Ok();
		player.Frame();
		Assert.True(Game.Find("fishDetail").active);
		AssertDetail(5, 1, 0, 3, 0, 4, 0, 0, 6, 3, 0);
		Vector3 cursor = Game.Find("spCursor").transform.position;
		// While the detail is open, an arrow key leaves the cursor where it is.
		player.Key(KeyCode.LeftArrow);
		Assert.Equal(cursor, Game.Find("spCursor").transform.position);
		player.Key(KeyCode.Escape);
		Assert.False(Game.Find("fishDetail").active);
		// After Escape, up and two lefts reach the back button, so Ok returns to level 1.
		player.Key(KeyCode.UpArrow);
		player.Key(KeyCode.LeftArrow);
		player.Key(KeyCode.LeftArrow);
		Assert.Equal(1.1f, Game.Find("btn").transform.localScale.x);
		player.Ok();
		Assert.Equal(1, Application.loadedLevel);
	}
}
