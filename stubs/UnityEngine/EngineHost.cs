// Stand-in for the game engine (UnityEngine): the host-facing side (not engine API) that runs frames, resets and feeds input. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
	public static class EngineHost
	{
		// Called after a level load has taken effect, so the host can build the new level's objects.
		public static Action onLevelLoaded;

		// What Application.systemLanguage reports.
		public static SystemLanguage language = SystemLanguage.Spanish;

		// As a scene loads: the object is built inactive, the host sets its fields (the inspector's part), then it is activated.
		public static T Build<T>(string name, Action<T> set = null, Transform parent = null) where T : Component
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			if (parent != null)
				go.transform.parent = parent;
			T c = go.AddComponent<T>();
			if (set != null)
				set(c);
			go.SetActive(true);
			return c;
		}

		// One frame: clocks, input edges, clicks, Start, Update, invokes, coroutines, triggers, OnGUI,
		// then destroys and a level load.
		public static void Frame(float dt = 1f / 60f)
		{
			Engine.RunFrame(dt);
		}

		public static void Frames(int n, float dt = 1f / 60f)
		{
			for (int i = 0; i < n; i++)
				Frame(dt);
		}

		// Frames of 1/60 s, 1 ms of wall time apart, until done() or the wall-clock seconds have passed.
		public static bool RunUntil(Func<bool> done, float seconds = 5f)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (!done() && clock.Elapsed.TotalSeconds < seconds)
			{
				Frame();
				Thread.Sleep(1);
			}
			return done();
		}

		// Everything back to the start: no objects, clocks at zero, no input, prefs, log, level or quit.
		public static void Reset()
		{
			Engine.Clear();
			Time.Clear();
			Input.Clear();
			Application.Clear();
			PlayerPrefs.DeleteAll();
			Debug.Clear();
			TouchScreenKeyboard.Clear();
			WebCamTexture.SetFrame(null, 0, 0);
			Unibill.Unibiller.Reset();
			language = SystemLanguage.Spanish;
			Screen.width = 1280;
			Screen.height = 720;
			onLevelLoaded = null;
		}

		// The next frame the object's scripts get OnMouseDown, the frame after OnMouseUp.
		public static void Click(GameObject go)
		{
			Engine.clicks.Add(new KeyValuePair<GameObject, int>(go, 1));
		}

		// Sends OnApplicationPause(paused) to the scripts on active objects (the app going to or from the background).
		public static void ApplicationPause(bool paused)
		{
			Engine.SendPause(paused);
		}

		// Input, read from the next frame on.
		public static void SetKey(KeyCode key, bool held) { Hold(Input.KeyName(key), held); }
		public static void SetKey(string name, bool held) { Hold(Input.KeyName(name), held); }
		public static void SetButton(string name, bool held) { Hold(Input.ButtonName(name), held); }
		public static void SetMouseButton(bool held) { Hold(Input.MouseButton, held); }

		static void Hold(string name, bool held)
		{
			if (held)
				Input.held.Add(name);
			else
				Input.held.Remove(name);
		}

		public static void SetAxis(string name, float v)
		{
			Input.axes[name] = v;
		}

		// Screen pixels, y from the bottom.
		public static Vector3 mousePosition
		{
			get { return Input.mouse; }
			set { Input.mouse = value; }
		}

		// The touches seen from now on, until set again.
		public static void SetTouches(params Touch[] touches)
		{
			Input.touches = touches ?? new Touch[0];
		}

		public static void SetJoystickNames(params string[] names)
		{
			Input.joystickNames = names ?? new string[0];
		}

		// The frame the device camera shows.
		public static void SetCameraFrame(Color32[] pixels, int width, int height)
		{
			WebCamTexture.SetFrame(pixels, width, height);
		}

		// Types into the open on-screen keyboard and closes it (done).
		public static void TypeOnKeyboard(string text)
		{
			TouchScreenKeyboard.Type(text);
		}

		public static bool KeyboardOpen
		{
			get { return TouchScreenKeyboard.current != null; }
		}
	}
}
