// Starts the game afresh for a test, as a user would, and reads what the objects show.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game {
	/// <summary>
	/// Loads level 0 with the given records (key, value pairs) in PlayerPrefs and nothing else;
	/// the round is cleared as a new run of the game has it.
	/// </summary>
	public static Player Start (params object[] records) {
		File.Delete(PlayerPrefs.file);
		GameValue.InitValue();
		for(int i = 0; i < records.Length; i += 2){
			PlayerPrefs.SetInt((string)records[i], (int)records[i + 1]);
		}
		return new Player(Scenes.names, Scenes.builders);
	}

	/// <summary>
	/// Starts and goes from the title to the given level by the menu button of that name.
	/// </summary>
	public static Player Open (string button, params object[] records) {
		Player player = Start(records);
		player.Wait(0.2f);
		player.Click(button);
		player.Wait(1.1f);
		return player;
	}

	public static GameObject Find (string name) {
		return GameObject.Find(name);
	}

	public static tk2dAnimatedSprite Sprite (string name) {
		return Find(name).GetComponent<tk2dAnimatedSprite>();
	}

	public static bool Visible (string name) {
		return Find(name).renderer.enabled;
	}

	/// <summary>
	/// Runs frames until the condition holds, at most the given time; false if it never did.
	/// </summary>
	public static bool WaitFor (this Player player, System.Func<bool> condition, float seconds) {
		for(float t = 0; t < seconds; t += Time.frame){
			if(condition()){
				return true;
			}
			player.Frame();
		}
		return condition();
	}
}
