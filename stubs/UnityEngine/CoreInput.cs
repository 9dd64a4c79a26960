// Stand-in for the game engine (UnityEngine): input that the host sets (keys, buttons, axes, mouse, touches, joysticks) and the immediate GUI's Button/Label. Nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape,
		Q,
		Joystick1Button0,
		Joystick1Button1,
		Joystick1Button2,
		Joystick1Button3,
		Joystick1Button4,
		Joystick1Button5,
		Joystick1Button6,
		Joystick1Button7,
		Joystick1Button8,
		Joystick1Button9,
		Joystick1Button10,
		Joystick1Button11,
		Joystick1Button12,
		Joystick1Button13,
		Joystick1Button14,
		Joystick1Button15,
		Joystick1Button16,
		Joystick1Button17,
		Joystick1Button18,
		Joystick1Button19
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Touch(int fingerId, Vector2 position, TouchPhase phase)
		{
			this.fingerId = fingerId;
			this.position = position;
			this.phase = phase;
		}

		public int fingerId { get; private set; }
		public Vector2 position { get; private set; }
		public TouchPhase phase { get; private set; }
	}

	public static class Input
	{
		// Held now as the host set it; "frame" is the state read at the start of this frame, "last" of the one before.
		// Keys and buttons are held by name (lower case for keys), a KeyCode by its enum name.
		internal static readonly HashSet<string> held = new HashSet<string>();
		static HashSet<string> frame = new HashSet<string>();
		static HashSet<string> last = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static Touch[] touches = new Touch[0];
		internal static string[] joystickNames = new string[0];
		internal static Vector3 mouse;
		static Gyroscope gyroscope = new Gyroscope();

		internal const string MouseButton = "mouse 0";

		// The name a key is held under: a KeyCode's name where one exists, else the name itself.
		internal static string KeyName(string name)
		{
			foreach (KeyCode k in Enum.GetValues(typeof(KeyCode)))
				if (string.Equals(k.ToString(), name, StringComparison.OrdinalIgnoreCase))
					return KeyName(k);
			return "key " + name.ToLowerInvariant();
		}

		internal static string KeyName(KeyCode key)
		{
			return "key " + key.ToString().ToLowerInvariant();
		}

		internal static string ButtonName(string name)
		{
			return "button " + name;
		}

		internal static void BeginFrame()
		{
			last = frame;
			frame = new HashSet<string>(held);
		}

		internal static void Clear()
		{
			held.Clear();
			frame.Clear();
			last.Clear();
			axes.Clear();
			touches = new Touch[0];
			joystickNames = new string[0];
			mouse = Vector3.zero;
			gyroscope = new Gyroscope();
		}

		static bool Down(string name) { return frame.Contains(name) && !last.Contains(name); }
		static bool Up(string name) { return !frame.Contains(name) && last.Contains(name); }

		public static bool GetKey(KeyCode key) { return frame.Contains(KeyName(key)); }
		public static bool GetKey(string name) { return frame.Contains(KeyName(name)); }
		public static bool GetKeyDown(KeyCode key) { return Down(KeyName(key)); }
		public static bool GetKeyDown(string name) { return Down(KeyName(name)); }
		public static bool GetKeyUp(KeyCode key) { return Up(KeyName(key)); }
		public static bool GetKeyUp(string name) { return Up(KeyName(name)); }

		public static bool GetButtonDown(string buttonName) { return Down(ButtonName(buttonName)); }
		public static bool GetButtonUp(string buttonName) { return Up(ButtonName(buttonName)); }

		public static float GetAxis(string axisName)
		{
			float v;
			return axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		// Mouse button 0 only.
		public static bool GetMouseButtonDown(int button) { return button == 0 && Down(MouseButton); }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Up(MouseButton); }

		public static Vector3 mousePosition { get { return mouse; } }

		// Any key, button or the mouse button pressed this frame.
		public static bool anyKeyDown
		{
			get
			{
				foreach (string name in frame)
					if (!last.Contains(name))
						return true;
				return false;
			}
		}

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static string[] GetJoystickNames()
		{
			return joystickNames;
		}

		public static Gyroscope gyro { get { return gyroscope; } }
	}

	public static class GUI
	{
		// True on the frame mouse button 0 goes down inside position (GUI y counts from the top of the screen).
		public static bool Button(Rect position, string text)
		{
			if (!Input.GetMouseButtonDown(0))
				return false;
			Vector3 m = Input.mousePosition;
			return position.Contains(new Vector2(m.x, Screen.height - m.y));
		}

		public static void Label(Rect position, string text)
		{
		}
	}
}
