/*
 * Plays the fishing level, 4, which the Begin button opens. Hook casts, waits for the bite and
 * strikes; Reel then clicks according to the marker's height until the Fishing object goes
 * inactive. The tests check a catch saved to PlayerPrefs and shown in the detail, early and
 * red-zone losses that use up all three baits and then open the statistics, a strike that comes
 * too late, and the timing of the fish's jump. They read GameValue's static fields directly, so
 * each test begins with Game.Open, which resets them.
 */
using System;
using UnityEngine;
using Xunit;

public class FishingTests {
	/// <summary>
	/// These are PlayerPrefs key prefixes indexed by fish id, so keys[id] + "Number" is the saved
	/// catch count for that fish.
	/// </summary>
	static readonly string[] keys = {"caoYu", "huangShan", "wugui", "lianYu", "pangXie", "liYu", "liQiu", "lianYu1", "yongYu", "qingYu", "xia", "jiYu"};

	/// <summary>
	/// FishingLevel's column for the fish on the hook: 6 and 7 bound zone 2.
	/// </summary>
	static float Bound (int column) {
		// fishMsg[withcFished, 4] is a 1-based row, so a value of 2 reads row 1 of FishingLevel.
		return GameValue.FishingLevel[GameValue.fishMsg[GameValue.withcFished, 4] - 1, column];
	}

	static float Marker () {
		// Reads the reel marker's height, which Reel compares with the zone bounds.
		return Game.Find("FishLocation").transform.position.y;
	}

	/// <summary>
	/// Casts, waits for the bite and strikes.
	/// </summary>
	static void Hook (Player player) {
		// The first click casts, and the next frame shows the "pao" clip.
		player.Click("GameControl");
		player.Frame();
		Assert.Equal("pao", Game.Sprite("XiaoMao").clipName);
		Assert.True(player.WaitFor(() => Game.Find("FishWaiting").active, 3));
		Assert.Equal("deng", Game.Sprite("XiaoMao").clipName);
		float start = Time.time;
		// The bite is expected between 8 and 17.1 s after waiting begins, shown by frame 2 of
		// FishStateWord.
		Assert.True(player.WaitFor(() => Game.Find("FishStateWord").active, 18));
		Assert.InRange(Time.time - start, 8, 17.1f);
		Assert.Equal(2, Game.Sprite("FishStateWord").CurrentFrame);
		// Striking while the bite is shown starts the reeling round.
		player.Click("GameControl");
		Assert.True(Game.Find("Fishing").active);
	}

	/// <summary>
	/// Reels until the round ends, clicking whenever the marker is above the given height.
	/// </summary>
	static void Reel (Player player, Func<float> clickAbove, float seconds) {
		// t advances one frame per pass, but a Click runs two frames, so the time really spent can
		// reach twice the seconds given.
		for(float t = 0; t < seconds && Game.Find("Fishing").active; t += Time.frame){
			// The bound is read on every pass because it depends on which fish is hooked.
			if(Marker() > clickAbove()){
				player.Click("GameControl");
			}else{
				player.Frame();
			}
		}
		Assert.False(Game.Find("Fishing").active);
	}

	[Fact]
	public void FishKeptInZoneTwoIsCaughtSavedAndShown () {
		Player player = Game.Open("Begin");
		Assert.Equal(4, Application.loadedLevel);
		Assert.True(Game.Visible("Bait3"));
		Hook(player);
		// Clicking only while the marker is above 0.03 below column 7 keeps it inside zone 2 until
		// the fish is caught.
		Reel(player, () => Bound(7) - 0.03f, 12);
		int id = GameValue.withcFished;
		Assert.True(Game.Find("Success").active);
		Assert.InRange(GameValue.FishedSize, GameValue.fishMsg[id, 0], GameValue.fishMsg[id, 3]);
		// The first row of Fish holds the caught fish's id and its score.
		Assert.Equal(new[] {id, GameValue.CoundScore(GameValue.FishedSize, id)}, new[] {GameValue.Fish[0, 0], GameValue.Fish[0, 1]});
		Assert.Equal(1, PlayerPrefs.GetInt(keys[id] + "Number", 0));
		Assert.Equal(GameValue.FishedSize, PlayerPrefs.GetInt(keys[id] + "Size", 0));
		Assert.Equal(3, GameControl.fishedState);
		Assert.False(Game.Visible("Bait3"));

		AudioSource[] sounds = Game.Find("fishDetail_").GetComponents<AudioSource>();
		Assert.True(player.WaitFor(() => Game.Find("fishDetail_").active, 3));
		player.Frame();
		Assert.Equal(id, Game.Sprite("fishDetailPic").CurrentFrame);
		// longG is expected to show the last digit of the size: a size of 40, for example, gives
		// frame 0.
		Assert.Equal(GameValue.FishedSize % 10, Game.Sprite("longG").CurrentFrame);
		Assert.Equal(1, Game.Sprite("fishTimesG").CurrentFrame);
		Assert.True(sounds[id].isPlaying);
		// Each stub sound lasts 1 s of real time, so sound 15 must start within 1.1 s of the
		// fish's own sound.
		Assert.True(player.WaitFor(() => sounds[15].isPlaying, 1.1f));
		Assert.True(player.WaitFor(() => FishPictureDetail.soundOver, 1.1f));
		player.Click("GameControl");
		player.Frame();
		Assert.True(Game.Find("WaitFishing").active);
		player.Click("GameControl");
		player.Frame();
		Assert.Equal("pao", Game.Sprite("XiaoMao").clipName);

		// Pausing and then returning leaves for level 1 and resets the round, including the hooked
		// flag and the first Fish row.
		player.Click("PauseGame");
		player.Click("ReturnGame");
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(GameValue.isHangFish);
		Assert.Equal(new[] {12, 0}, new[] {GameValue.Fish[0, 0], GameValue.Fish[0, 1]});
	}

	static void AssertLost (Player player) {
		Assert.True(Game.Find("Fail").active);
		Assert.Equal(1, Game.Sprite("FishStateWord").CurrentFrame);
		Assert.Equal("fail", Game.Sprite("FishSuccessFail").clipName);
	}

	[Fact]
	public void EarlyPullAndFiveRedZoneHitsLoseBaitsUntilTheStatisticsOpen () {
		Player player = Game.Open("Begin");
		player.Click("GameControl");
		Assert.True(player.WaitFor(() => Game.Find("FishWaiting").active, 3));
		// Pulling while the float is still waiting, before any bite, loses the bait.
		player.Click("GameControl");
		player.Frame();
		AssertLost(player);
		Assert.False(Game.Visible("Bait3"));
		Assert.True(Game.Visible("Bait2"));

		for(int round = 0; round < 2; round++){
			// The 2.6 s wait outlasts the 2.5 s the stub clips run.
			player.Wait(2.6f);
			player.Click("GameControl");
			player.Frame();
			Assert.True(Game.Find("WaitFishing").active);
			Hook(player);
			// Clicks only above 0.05 below column 6, which the test expects to end in a loss.
			Reel(player, () => Bound(6) - 0.05f, 6);
			AssertLost(player);
		}
		Assert.False(Game.Visible("Bait1") || Game.Visible("Bait2"));
		player.Wait(1.1f);
		player.Click("GameControl");
		// With no baits left, one click opens the statistics, level 5.
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void ALateStrikeMissesAndAnUnreeledFishDriftsAway () {
		Player player = Game.Open("Begin");
		player.Ok();
		Assert.True(player.WaitFor(() => Game.Find("FishStateWord").active, 20));
		// Left unstruck for 2.1 s, the bite passes: the fish waits again and the bait is kept.
		player.Wait(2.1f);
		Assert.False(Game.Find("FishStateWord").active);
		Assert.True(Game.Find("FishWaiting").active);
		Assert.True(Game.Visible("Bait3"));
		Assert.True(player.WaitFor(() => Game.Find("FishStateWord").active, 18));
		player.Ok();
		player.Frame();
		Assert.True(Game.Find("Fishing").active);
		// Without reeling, the marker rises past the upper bound of zone 2.
		Assert.True(player.WaitFor(() => Marker() > Bound(7), 3));
		// The threshold can never be exceeded, so Reel only runs frames until the fish gets away.
		Reel(player, () => float.MaxValue, 4);
		AssertLost(player);
		Assert.False(Game.Visible("Bait3"));
	}

	[Fact]
	public void AfterACatchTheFishJumpsEveryEightSeconds () {
		Player player = Game.Open("Begin");
		Vector3 start = Game.Find("FishJump").transform.position;
		// Before any catch, no jump has started after 9 s.
		player.Wait(9);
		Assert.False(Game.Sprite("FishJump").isPlaying());
		Hook(player);
		Reel(player, () => Bound(7) - 0.03f, 12);
		Assert.True(player.WaitFor(() => Game.Sprite("FishJump").isPlaying(), 0.1f));
		float began = Time.time;
		Assert.True(Game.Visible("FishJump") && Game.Visible("FishJumpWorter"));
		Assert.True(Game.Sprite("FishJumpWorter").isPlaying());
		player.Wait(1);
		float top = Game.Find("FishJump").transform.position.y;
		// In its first second the jump rises between 0.55 and 0.65 units.
		Assert.InRange(top - start.y, 0.55f, 0.65f);
		player.Wait(0.8f);
		Assert.InRange(Game.Find("FishJump").transform.position.y, start.y, top - 0.4f);
		Assert.True(player.WaitFor(() => !Game.Visible("FishJump"), 0.3f));
		Assert.False(Game.Visible("FishJumpWorter"));
		Assert.Equal(start, Game.Find("FishJump").transform.position);
		Assert.True(player.WaitFor(() => Game.Sprite("FishJump").isPlaying(), 7));
		// The next jump starts 8 s later, within 5 frames of 0.02 s either way.
		Assert.InRange(Time.time - began, 7.9f, 8.1f);
	}
}
