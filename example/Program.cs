// The start: plays the Unity player's part. Loads level 0, then runs the commands read from
// standard input, one a line, until quit, the end of input or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

class Program {
	static void Main () {
		// Numbers formatted or parsed without an explicit culture then use invariant rules, such
		// as '.' as the decimal mark.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Player player = new Player(Scenes.names, Scenes.builders);
		string line;
		// HasQuit is tested before each read, so no further line is consumed once the game has
		// called Quit.
		while(!player.HasQuit && (line = Console.ReadLine()) != null){
			// Runs of spaces and tabs count as one separator, so a blank line yields no words and
			// is skipped.
			string[] words = line.Split(new char[] {' ', '\t'}, StringSplitOptions.RemoveEmptyEntries);
			if(words.Length == 0){
				continue;
			}
			try {
				switch(words[0]){
				case "click": player.Click(words[1]); break;
				case "tap": player.Tap(words[1]); break;
				// Parses the key name case-sensitively. An unknown name throws ArgumentException,
				// and a missing argument throws IndexOutOfRangeException; both are reported as bad
				// commands below.
				case "key": player.Key(Enum.Parse<KeyCode>(words[1])); break;
				case "hold": player.Hold(Enum.Parse<KeyCode>(words[1]), float.Parse(words[2], CultureInfo.InvariantCulture)); break;
				case "ok": player.Ok(); break;
				case "wait": player.Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
				case "show":
					foreach(GameObject obj in player.Objects.ToArray()){
						// With no names every object is printed; otherwise only objects named
						// among the words are printed.
						if(words.Length == 1 || words.Contains(obj.name)){
							Console.WriteLine(Describe(obj));
						}
					}
					// Ends the command by running one frame.
					player.Frame();
					break;
				case "quit": return;
				default: Console.WriteLine("unknown command: " + words[0]); break;
				}
			} catch(Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
				Console.WriteLine("bad command: " + line);
			}
		}
	}

	static string Describe (GameObject obj) {
		string text = obj.name + " active=" + obj.active + " visible=" + obj.renderer.enabled + " position=" + obj.transform.position + " scale=" + obj.transform.localScale;
		foreach(tk2dAnimatedSprite sprite in obj.GetComponents<tk2dAnimatedSprite>()){
			text += " clip=" + sprite.clipName + " frame=" + sprite.CurrentFrame + " playing=" + sprite.isPlaying();
		}
		AudioSource[] sounds = obj.GetComponents<AudioSource>();
		// Lists the indices of the AudioSources that are playing: if sources 0 and 6 play, this
		// gives "0,6"; if none play, the sounds part is left out.
		string playing = string.Join(",", Enumerable.Range(0, sounds.Length).Where(i => sounds[i].isPlaying));
		if(playing.Length > 0){
			text += " sounds=" + playing;
		}
		return text;
	}
}
