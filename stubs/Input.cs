// Stand-in for Unity's Input, Touch, TouchPhase and KeyCode: the Player sets each frame's input.
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// Only Began and Ended exist here; Unity's TouchPhase also has Moved, Stationary and Canceled.
	/// </summary>
	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public TouchPhase phase;
		public Vector3 position;
	}

	public static class Input {
		internal static bool mouseDown, mouseUp, keyAnyDown;
		internal static Vector3 mouse;
		internal static List<Touch> touches = new List<Touch>();
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		internal static void Clear () {
			mouseDown = mouseUp = keyAnyDown = false;
			touches.Clear();
			keysDown.Clear();
			keysUp.Clear();
		}

		/// <summary>
		/// Only button 0 can read true here; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp (int button) {
			return button == 0 && mouseUp;
		}

		public static Vector3 mousePosition {
			get { return mouse; }
		}

		public static int touchCount {
			get { return touches.Count; }
		}

		public static Touch GetTouch (int index) {
			return touches[index];
		}

		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains(key);
		}

		public static bool GetKeyUp (KeyCode key) {
			return keysUp.Contains(key);
		}

		public static bool anyKeyDown {
			get { return keyAnyDown; }
		}
	}

	/// <summary>
	/// The keys the game's scripts name.
	/// </summary>
	public enum KeyCode {
		/// <summary>
		/// These members take sequential values from 0, and there is no None. In Unity each KeyCode
		/// has a fixed value, such as Backspace = 8 and None = 0, so casts between ints and keys
		/// differ.
		/// </summary>
		Backspace, Delete, Tab, Clear, Return, Pause, Escape, Space, Keypad0, Keypad1, Keypad2, Keypad3,
		Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadPeriod, KeypadDivide, KeypadMultiply,
		KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals, UpArrow, DownArrow, RightArrow, LeftArrow,
		Insert, Home, End, PageUp, PageDown, F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14,
		F15, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, Exclaim,
		DoubleQuote, Hash, Dollar, Ampersand, Quote, LeftParen, RightParen, Asterisk, Plus, Comma, Minus,
		Period, Slash, Colon, Semicolon, Less, Equals, Greater, Question, At, LeftBracket, Backslash,
		RightBracket, Caret, Underscore, BackQuote, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R,
		S, T, U, V, W, X, Y, Z, Numlock, CapsLock, ScrollLock, RightShift, LeftShift, RightControl,
		LeftControl, RightAlt, LeftAlt, LeftCommand, LeftWindows, RightCommand, RightWindows, AltGr, Help,
		Print, SysReq, Break, Menu, Mouse0, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
		JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4,
		JoystickButton5, JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9,
		JoystickButton10, JoystickButton11, JoystickButton12, JoystickButton13, JoystickButton14,
		JoystickButton15, JoystickButton16, JoystickButton17, JoystickButton18, JoystickButton19,
		Joystick1Button0, Joystick1Button1, Joystick1Button2, Joystick1Button3, Joystick1Button4,
		Joystick1Button5, Joystick1Button6, Joystick1Button7, Joystick1Button8, Joystick1Button9,
		Joystick1Button10, Joystick1Button11, Joystick1Button12, Joystick1Button13, Joystick1Button14,
		Joystick1Button15, Joystick1Button16, Joystick1Button17, Joystick1Button18, Joystick1Button19,
		Joystick2Button0, Joystick2Button1, Joystick2Button2, Joystick2Button3, Joystick2Button4,
		Joystick2Button5, Joystick2Button6, Joystick2Button7, Joystick2Button8, Joystick2Button9,
		Joystick2Button10, Joystick2Button11, Joystick2Button12, Joystick2Button13, Joystick2Button14,
		Joystick2Button15, Joystick2Button16, Joystick2Button17, Joystick2Button18, Joystick2Button19,
		Joystick3Button0, Joystick3Button1, Joystick3Button2, Joystick3Button3, Joystick3Button4,
		Joystick3Button5, Joystick3Button6, Joystick3Button7, Joystick3Button8, Joystick3Button9,
		Joystick3Button10, Joystick3Button11, Joystick3Button12, Joystick3Button13, Joystick3Button14,
		Joystick3Button15, Joystick3Button16, Joystick3Button17, Joystick3Button18, Joystick3Button19
	}
}
