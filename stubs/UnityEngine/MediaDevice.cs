// Stand-in for the game engine (UnityEngine): screen, device camera, on-screen keyboard and native Java objects (routed to the AndroidNative stand-ins). Nothing is drawn or heard.
using System;
using System.Reflection;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
		public static int sleepTimeout { get; set; }
	}

	// The device camera: the host supplies the frame (EngineHost.SetCameraFrame).
	public sealed class WebCamTexture : Texture
	{
		static Color32[] framePixels;
		static int frameWidth;
		static int frameHeight;
		static int frameCount;

		int frameCountAtPlay;
		float timeAtPlay;
		bool hasFrame;

		public bool isPlaying { get; private set; }

		internal static void SetFrame(Color32[] pixels, int width, int height)
		{
			framePixels = pixels;
			frameWidth = width;
			frameHeight = height;
			frameCount++;
		}

		public void Play()
		{
			isPlaying = true;
			frameCountAtPlay = frameCount;
			timeAtPlay = Time.realtimeSinceStartup;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		// A frame arrives after Play when the host sets one, or when one is standing and a frame has run since.
		bool HasFrame()
		{
			if (!hasFrame && isPlaying && framePixels != null
				&& (frameCount > frameCountAtPlay || Time.realtimeSinceStartup > timeAtPlay))
				hasFrame = true;
			return hasFrame;
		}

		public override int width { get { return HasFrame() ? frameWidth : 16; } }
		public override int height { get { return HasFrame() ? frameHeight : 16; } }

		public void GetPixels32(Color32[] colors)
		{
			if (framePixels == null || colors == null)
				return;
			Array.Copy(framePixels, colors, Math.Min(framePixels.Length, colors.Length));
		}
	}

	public enum TouchScreenKeyboardType
	{
		Default,
		EmailAddress
	}

	// The on-screen keyboard: the host types into the open one (EngineHost.TypeOnKeyboard).
	public sealed class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard current;

		public string text { get; private set; }
		public bool done { get; private set; }
		public bool active { get { return current == this; } }

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type)
		{
			current = new TouchScreenKeyboard();
			current.text = text;
			return current;
		}

		internal static void Type(string text)
		{
			if (current == null)
				return;
			current.text = text;
			current.done = true;
			current = null;
		}

		internal static void Clear()
		{
			current = null;
		}
	}

	// A native Java object: stands in with the class AndroidNative.<last part of the Java class name>.
	public class AndroidJavaObject
	{
		readonly object target;

		public AndroidJavaObject(string className, params object[] args)
		{
			string shortName = className.Substring(className.LastIndexOf('.') + 1);
			Type type = typeof(AndroidJavaObject).Assembly.GetType("AndroidNative." + shortName);
			if (type == null)
				throw new InvalidOperationException("No stand-in for the Java class " + className);
			target = Activator.CreateInstance(type, args ?? new object[0]);
		}

		object Invoke(string methodName, object[] args)
		{
			if (args == null)
				args = new object[0];
			foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
			{
				if (method.Name == methodName && method.GetParameters().Length == args.Length)
					return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			throw new MissingMethodException(target.GetType().Name, methodName);
		}

		public void Call(string methodName, params object[] args)
		{
			Invoke(methodName, args);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			object result = Invoke(methodName, args);
			if (result == null)
				return default(ReturnType);
			if (result is ReturnType)
				return (ReturnType)result;
			return (ReturnType)Convert.ChangeType(result, typeof(ReturnType));
		}
	}
}
