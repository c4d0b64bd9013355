// Stand-in for Unity's Time, Application, Screen, QualitySettings, Debug, PlayerPrefs and AudioSource.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	/// <summary>
	/// One frame is 0.02 s; deltaTime follows timeScale, realTime does not.
	/// </summary>
	public static class Time {
		public const float frame = 0.02f;
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float fixedTime { get; internal set; }
		internal static float realTime;
	}

	public static class Application {
		internal static string[] levelNames = new string[0];
		internal static int pendingLevel = -1;
		internal static bool quit;

		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The level is switched at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index) {
			pendingLevel = index;
		}

		public static void LoadLevel (string name) {
			LoadLevel(Array.IndexOf(levelNames, name));
		}

		public static void LoadLevelAsync (string name) {
			LoadLevel(name);
		}

		public static void Quit () {
			if(!quit){
				Console.WriteLine("quit");
			}
			quit = true;
		}
	}

	public static class Screen {
		public static int width { get; private set; } = 960;
		public static int height { get; private set; } = 640;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum QualityLevel { Good }

	public static class QualitySettings {
		public static QualityLevel currentLevel;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Kept as key=value lines in playerprefs.txt in the working folder, written at each SetInt.
	/// </summary>
	public static class PlayerPrefs {
		public const string file = "playerprefs.txt";

		static Dictionary<string, int> Load () {
			Dictionary<string, int> values = new Dictionary<string, int>();
			if(File.Exists(file)){
				foreach(string line in File.ReadAllLines(file)){
					int at = line.IndexOf('=');
					if(at > 0){
						values[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
					}
				}
			}
			return values;
		}

		public static int GetInt (string key, int defaultValue) {
			int value;
			return Load().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, int> values = Load();
			values[key] = value;
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, int> pair in values){
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(file, lines);
		}
	}

	/// <summary>
	/// Every clip is a blank second of real time.
	/// </summary>
	public class AudioSource : Component {
		float end = -1;

		public bool isPlaying {
			get { return Time.realTime < end; }
		}

		public void Play () {
			end = Time.realTime + 1;
		}

		public void Stop () {
			end = -1;
		}

		public void Pause () {
			Stop();
		}
	}
}
