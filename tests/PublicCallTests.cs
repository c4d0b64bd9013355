/*
 * Runs each level index from 0 to 5 for ten seconds, then checks three public helpers: the
 * GameValue save and load round trip, tk2dCameraResolutionOverride.Match, and ScriptCursor's
 * clamped movement.
 */
using UnityEngine;
using Xunit;

public class PublicCallTests {
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void EachLevelBuildsAndRunsTenSeconds (int level) {
		Player player = Game.Start();
		Application.LoadLevel(level);
		player.Frame();
		Assert.Equal(level, Application.loadedLevel);
		player.Wait(10);
		Assert.False(player.HasQuit);
	}

	[Fact]
	public void SaveDataWritesEveryRecordForGetData () {
		Game.Start();
		for(int i = 0; i < 12; i++){
			GameValue.fishNumberSize[i, 0] = i + 1;
			GameValue.fishNumberSize[i, 1] = 100 + i;
		}
		GameValue.SaveData();
		// Replacing the array with zeros means the assertions pass only if GetData reloads all 12
		// rows.
		GameValue.fishNumberSize = new int[12, 2];
		GameValue.GetData();
		for(int i = 0; i < 12; i++){
			Assert.Equal(new[] {i + 1, 100 + i}, new[] {GameValue.fishNumberSize[i, 0], GameValue.fishNumberSize[i, 1]});
		}
	}

	[Fact]
	public void ResolutionOverrideMatchesOnlyItsExactSize () {
		tk2dCameraResolutionOverride size = new tk2dCameraResolutionOverride();
		size.width = 960;
		size.height = 640;
		Assert.True(size.Match(960, 640));
		Assert.False(size.Match(960, 641));
		// A size that is one pixel off in either dimension must not match.
		Assert.False(size.Match(961, 640));
	}

	[Fact]
	public void CursorMovesWithHeldArrowsAndStopsAtItsBoxEdges () {
		Player player = Game.Start();
		player.Wait(0.2f);
		GameObject cursor = new GameObject("cursor");
		cursor.AddComponent<ScriptCursor>();
		player.Hold(KeyCode.RightArrow, 0.5f);
		// Holding for half a second moves the cursor 0.5 to 0.54, which is about one unit per
		// second.
		Assert.InRange(cursor.transform.position.x, 0.5f, 0.54f);
		player.Hold(KeyCode.RightArrow, 3);
		Assert.Equal(2f, cursor.transform.position.x);
		// Long holds pin the cursor to its box, x from -1.9 to 2 and y from -1.25 to 1, and it
		// must not drift after release.
		player.Hold(KeyCode.DownArrow, 3);
		Assert.Equal(-1.25f, cursor.transform.position.y);
		player.Hold(KeyCode.LeftArrow, 5);
		Assert.Equal(-1.9f, cursor.transform.position.x);
		player.Hold(KeyCode.UpArrow, 5);
		Assert.Equal(1f, cursor.transform.position.y);
		player.Wait(0.5f);
		Assert.Equal(new Vector3(-1.9f, 1, 0), cursor.transform.position);
	}
}
