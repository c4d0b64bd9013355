/*
 * Builds each level's objects in place of scene files. names and builders are parallel arrays
 * indexed by level number, and the Player runs builders[level] right after emptying the scene.
 * Each builder adds the scripted objects, then collider buttons at fixed world positions, and
 * spCursor last. Frames run Start and Update in the order objects were added, so that order
 * matters. Objects with sounds get their AudioSources before their script, so index i of
 * GetComponents<AudioSource> is the i-th source added.
 */
using UnityEngine;

/// <summary>
/// The build list and, per level, the objects that carry the scripts, in place of Unity's scene
/// files. Every other object a script looks up is a blank placeholder. Buttons sit where each
/// scene's cursor points, so the OK key reaches the same objects as the mouse.
/// </summary>
public class Scenes {
	/// <summary>
	/// LoadLevel(string) looks a name up here by Array.IndexOf, so position i must name the level
	/// that builders[i] builds.
	/// </summary>
	public static string[] names = {"scenc0_logo", "scenc1_welcome", "scenc2_help", "scenc3_picture", "scenc4_game", "scenc5_statistics"};
	public static System.Action[] builders = {Logo, Welcome, Tutorial, Catalogue, Fishing, Results};

	/// <summary>
	/// The collider keeps the 0.3 unit default size, so a ray hits within 0.15 units, or 30 screen
	/// pixels, of the given point at scale 1.
	/// </summary>
	static GameObject Button(string name, float x, float y, float z) {
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, z);
		obj.AddComponent<BoxCollider>();
		return obj;
	}

	static GameObject Sounds(GameObject obj, int count) {
		for(int i=0;i<count;i++){
			obj.AddComponent<AudioSource>();
		}
		return obj;
	}

	static void Logo() {
		new GameObject("Logo").AddComponent<LogoJump>();
		new GameObject("spCursor").AddComponent<ScriptCursor0>();
	}

	static void Welcome() {
		new GameObject("WelcomeView").AddComponent<WelcomAnim>();
		Button("Begin", 1.54f, -0.05f, 0).AddComponent<WelcomeBtn>();
		Button("Help", 1.62f, -0.386f, 0).AddComponent<WelcomeBtn>();
		Button("Map", 1.53f, -0.696f, 0).AddComponent<WelcomeBtn>();
		Button("ExitGame", 1.71f, 0.88f, 0).AddComponent<Exit>();
		new GameObject("spCursor").AddComponent<ScriptCursor1>();
	}

	static void Tutorial() {
		new GameObject("HelpView").AddComponent<HelpView>();
		// The buttons made here with no script are only found by name from other levels' scripts.
		Button("HelpViewBtn", 1.39f, -0.75f, 0);
		new GameObject("spCursor").AddComponent<ScriptCursor2>();
	}

	static void Catalogue() {
		Sounds(new GameObject("FishPicture"), 13).AddComponent<FishPicture>();
		string[] fish = {"caoYu", "huangShan", "wuGui", "lianYu", "pangXie", "liYu", "liQiu", "lianYu1", "yongYu", "qingYu", "xia", "jiYu"};
		for(int i=0;i<fish.Length;i++){
			// Lays the 12 fish out in 4 columns and 3 rows; for example, liYu at i = 5 gets column
			// 1 and row 1, which puts it at (-0.34, -0.055).
			Button("fish_" + fish[i], -0.97f + 0.63f * (i % 4), 0.442f - 0.497f * (i / 4), 0);
		}
		new GameObject("fishDetail").AddComponent<FishPictureDetail>();
		Button("btn", 1.77f, -0.77f, 0).AddComponent<backBtn>();
		new GameObject("spCursor").AddComponent<ScriptCursor3>();
	}

	static void Fishing() {
		GameObject game = Sounds(new GameObject("GameControl"), 20);
		game.AddComponent<GameControl>();
		// Sized to the whole screen (960 / 200 = 4.8 by 640 / 200 = 3.2 units at the default
		// resolution), so a click anywhere reaches GameControl unless a nearer object is hit.
		game.AddComponent<BoxCollider>().size = new Vector3(Screen.width / 200f, Screen.height / 200f, 0);
		Sounds(new GameObject("fishDetail_"), 17).AddComponent<FishPictureDetail>();
		new GameObject("FishJump").AddComponent<FishJump>();
		// Puts the button at z = -1, in front of GameControl at z = 0; Raycast keeps the smallest
		// z, so clicks on these buttons are not taken by the full-screen collider.
		Button("PauseGame", 1.80f, -0.77f, -1).AddComponent<PauseGame>();
		Button("ContinueGame", -0.58f, -0.07f, -1);
		Button("ReturnGame", 0.64f, -0.07f, -1);
		new GameObject("spCursor").AddComponent<ScriptCursor4>();
	}

	static void Results() {
		Sounds(new GameObject("Statistics"), 10).AddComponent<Statistics>();
		Button("StatisticsBtn", 1.75f, -0.77f, 0).AddComponent<StatisticsBtn>();
		new GameObject("spCursor").AddComponent<ScriptCursor5>();
	}
}
