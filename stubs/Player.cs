// Stand-in for the Unity player: holds the build list, loads levels, runs frames and feeds input.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Player {
		readonly Action[] builders;

		/// <summary>
		/// Starts the game afresh: loads level 0 of the build list and runs one frame.
		/// </summary>
		public Player (string[] levelNames, Action[] builders) {
			this.builders = builders;
			Application.levelNames = levelNames;
			Application.quit = false;
			Time.time = Time.fixedTime = Time.realTime = 0;
			Time.timeScale = 1;
			Input.Clear();
			Load(0);
			Frame();
		}

		public bool HasQuit {
			get { return Application.quit; }
		}

		public IEnumerable<GameObject> Objects {
			get { return GameObject.scene; }
		}

		void Load (int level) {
			GameObject.scene.Clear();
			MonoBehaviour.all.Clear();
			Application.pendingLevel = -1;
			Application.loadedLevel = level;
			Console.WriteLine("level " + level + " " + Application.levelNames[level]);
			builders[level]();
		}

		/// <summary>
		/// One frame: Start for each behaviour not yet started, then Update, on active objects in
		/// the order they were added; a level asked for is loaded at the end.
		/// </summary>
		public void Frame () {
			if(HasQuit){
				return;
			}
			Time.deltaTime = Time.frame * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.fixedTime += Time.deltaTime;
			Time.realTime += Time.frame;
			foreach(MonoBehaviour b in MonoBehaviour.all.ToArray()){
				if(b.gameObject.active && !b.started){
					b.started = true;
					b.Call("Start");
				}
			}
			foreach(MonoBehaviour b in MonoBehaviour.all.ToArray()){
				if(b.gameObject.active && b.started){
					b.Call("Update");
				}
			}
			Input.Clear();
			if(Application.pendingLevel >= 0){
				Load(Application.pendingLevel);
			}
		}

		public void Wait (float seconds) {
			int frames = Math.Max(1, (int)Math.Round(seconds / Time.frame));
			for(int i = 0; i < frames; i++){
				Frame();
			}
		}

		/// <summary>
		/// Mouse button 0 down on the object's screen point, up on the next frame.
		/// </summary>
		public void Click (string name) {
			Input.mouse = Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position);
			Input.mouseDown = true;
			Frame();
			Input.mouseUp = true;
			Frame();
		}

		/// <summary>
		/// A touch that begins and ends on the object; it reports mouse button 0 too.
		/// </summary>
		public void Tap (string name) {
			Touch touch = new Touch();
			touch.position = Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position);
			Input.mouse = touch.position;
			Input.touches.Add(touch);
			Input.mouseDown = true;
			Frame();
			touch.phase = TouchPhase.Ended;
			Input.touches.Add(touch);
			Input.mouseUp = true;
			Frame();
		}

		public void Key (KeyCode key) {
			Hold(key, 0);
		}

		/// <summary>
		/// Key down on one frame, up after the given time (the next frame when it is 0).
		/// </summary>
		public void Hold (KeyCode key, float seconds) {
			Input.keysDown.Add(key);
			Input.keyAnyDown = true;
			Frame();
			if(seconds > 0){
				Wait(seconds);
			}
			Input.keysUp.Add(key);
			Frame();
		}

		/// <summary>
		/// A remote's OK: a key is pressed that is none of the listed KeyCodes.
		/// </summary>
		public void Ok () {
			Input.keyAnyDown = true;
			Frame();
		}
	}
}
