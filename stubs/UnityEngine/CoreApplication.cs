// Stand-in for the game engine (UnityEngine): Time, Application, platform and language, sleep timeout, and the social namespaces. Nothing is drawn or heard.

namespace UnityEngine
{
	public static class Time
	{
		static double unscaled;
		static float scale = 1f;

		public static float deltaTime { get; private set; }
		public static float time { get { return (float)Engine.time; } }
		public static float unscaledTime { get { return (float)unscaled; } }
		public static float realtimeSinceStartup { get { return (float)unscaled; } }

		public static float timeScale
		{
			get { return scale; }
			set { scale = value; }
		}

		internal static void Advance(float dt)
		{
			deltaTime = dt * scale;
			unscaled += dt;
		}

		internal static void Clear()
		{
			unscaled = 0;
			scale = 1f;
			deltaTime = 0f;
		}
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer,
		WindowsEditor,
		OSXEditor
	}

	public enum SystemLanguage
	{
		Basque,
		Catalan,
		English,
		French,
		German,
		Italian,
		Portuguese,
		Spanish,
		Unknown
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		static bool loadPending;
		static int nextLevel;
		static string nextLevelName;

		public static int loadedLevel { get; private set; } = -1;
		public static string loadedLevelName { get; private set; } = "";
		public static bool quitRequested { get; private set; }

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return EngineHost.language; } }

		// Takes effect at the end of the frame (the last call wins).
		public static void LoadLevel(int index)
		{
			loadPending = true;
			nextLevel = index;
			nextLevelName = "";
		}

		public static void LoadLevel(string name)
		{
			loadPending = true;
			nextLevel = -1;
			nextLevelName = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}

		internal static void FinishLoad()
		{
			if (!loadPending)
				return;
			loadPending = false;
			Engine.UnloadLevel();
			loadedLevel = nextLevel;
			loadedLevelName = nextLevelName;
			if (EngineHost.onLevelLoaded != null)
				EngineHost.onLevelLoaded();
		}

		internal static void Clear()
		{
			loadPending = false;
			loadedLevel = -1;
			loadedLevelName = "";
			quitRequested = false;
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	// The namespace is imported by a script; nothing in it is used.
	internal static class Namespace
	{
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	// The namespace is imported by a script; nothing in it is used.
	internal static class Namespace
	{
	}
}