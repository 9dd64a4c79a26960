// Stand-in for the game engine (UnityEngine): the frame loop, messages to scripts, invokes and coroutines. Nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static partial class Engine
	{
		// Everything alive, in creation order.
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();

		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		// Clicked objects and the frames left until OnMouseDown (1) and OnMouseUp (0).
		internal static readonly List<KeyValuePair<GameObject, int>> clicks = new List<KeyValuePair<GameObject, int>>();

		// Scaled clock (Time.time) as a double, so long runs keep their exact frame counts.
		internal static double time;
		internal static int frame;

		internal sealed class Invocation
		{
			internal readonly MonoBehaviour owner;
			internal readonly string method;
			internal double due;
			internal readonly float repeatRate;

			internal Invocation(MonoBehaviour owner, string method, double due, float repeatRate)
			{
				this.owner = owner;
				this.method = method;
				this.due = due;
				this.repeatRate = repeatRate;
			}
		}

		// One frame, in the engine's order.
		internal static void RunFrame(float dt)
		{
			frame++;
			Time.Advance(dt);
			time += Time.deltaTime;
			Input.BeginFrame();

			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.started && Runs(mb))
					StartBehaviour(mb);
			DeliverClicks();
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (!Runs(mb))
					continue;
				if (!mb.started)
					StartBehaviour(mb);
				if (Runs(mb))
					Send(mb, "Update");
			}
			RunInvokes();
			RunCoroutines();
			Physics.CheckTriggers();
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.started && Runs(mb))
					Send(mb, "OnGUI");
			EndOfFrame();
		}

		// A snapshot of the scripts, in creation order.
		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Component c in components)
				if (c is MonoBehaviour)
					list.Add((MonoBehaviour)c);
			return list;
		}

		static bool Runs(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static void StartBehaviour(MonoBehaviour mb)
		{
			mb.started = true;
			Send(mb, "Start");
		}

		static void DeliverClicks()
		{
			List<KeyValuePair<GameObject, int>> now = new List<KeyValuePair<GameObject, int>>(clicks);
			clicks.Clear();
			foreach (KeyValuePair<GameObject, int> click in now)
			{
				if (click.Key.destroyed)
					continue;
				if (click.Key.activeInHierarchy)
					SendToObject(click.Key, click.Value == 1 ? "OnMouseDown" : "OnMouseUp", null);
				if (click.Value == 1)
					clicks.Add(new KeyValuePair<GameObject, int>(click.Key, 0));
			}
		}

		// Due invokes, earliest first; those added meanwhile wait for the next frame.
		static void RunInvokes()
		{
			List<Invocation> due = invokes.FindAll(i => i.due <= time);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (Invocation i in due)
			{
				if (!invokes.Contains(i))
					continue;
				if (i.owner.destroyed)
				{
					invokes.Remove(i);
					continue;
				}
				if (i.repeatRate > 0f)
					while (i.due <= time)
						i.due += i.repeatRate;
				else if (i.repeatRate == 0f)
					i.due = time + 1e-9;
				else
					invokes.Remove(i);
				if (FindMethod(i.owner.GetType(), i.method, 0) == null)
					Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
				else
					Send(i.owner, i.method);
			}
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in new List<Coroutine>(coroutines))
			{
				if (co.done || co.lastStepFrame == frame)
					continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
				{
					Stop(co);
					continue;
				}
				object wait = co.waitingFor;
				if (wait is Coroutine && !((Coroutine)wait).done)
					continue;
				if (wait is WWW && !((WWW)wait).isDone)
					continue;
				Step(co);
			}
			coroutines.RemoveAll(co => co.done);
		}

		// Runs the coroutine to its next yield; a yielded IEnumerator runs nested at once.
		internal static void Step(Coroutine co)
		{
			co.lastStepFrame = frame;
			co.waitingFor = null;
			while (co.routines.Count > 0)
			{
				IEnumerator routine = co.routines.Peek();
				bool more;
				try
				{
					more = routine.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogError(e.ToString());
					Stop(co);
					return;
				}
				if (co.done)
					return;
				if (!more)
				{
					co.routines.Pop();
					continue;
				}
				if (routine.Current is IEnumerator)
				{
					co.routines.Push((IEnumerator)routine.Current);
					continue;
				}
				co.waitingFor = routine.Current;
				return;
			}
			co.done = true;
		}

		static void Stop(Coroutine co)
		{
			co.done = true;
			co.routines.Clear();
		}

		static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)mb)
					Stop(co);
		}

		// Sends a message to every script on the object (enabled or not).
		internal static void SendToObject(GameObject go, string message, object arg)
		{
			foreach (Component c in new List<Component>(go.components))
				if (c is MonoBehaviour && !c.destroyed && !go.destroyed)
					Send((MonoBehaviour)c, message, arg);
		}

		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

		// The instance method of that name (any access) taking argCount or no arguments, searched from the
		// script's own class up to its bases (private methods of base classes included).
		static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			string key = type.FullName + "." + name + "/" + argCount;
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found))
				return found;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(flags))
				{
					int n = m.GetParameters().Length;
					if (m.Name == name && (n == argCount || n == 0))
					{
						found = m;
						break;
					}
				}
			methodCache[key] = found;
			return found;
		}

		// Calls the script's message if it has one; an exception is logged, not thrown.
		internal static void Send(MonoBehaviour mb, string message, object arg = null)
		{
			int argCount = arg == null ? 0 : 1;
			MethodInfo m = FindMethod(mb.GetType(), message, argCount);
			if (m == null)
				return;
			object result;
			try
			{
				result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.ToString());
				return;
			}
			if (result is IEnumerator)
				mb.StartCoroutine((IEnumerator)result);
		}

		// Sends OnApplicationPause(paused) to the scripts on active objects.
		internal static void SendPause(bool paused)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.destroyed && mb.gameObject.activeInHierarchy)
					Send(mb, "OnApplicationPause", paused);
		}

		internal static List<Collider> LiveColliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (Component c in components)
				if (c is Collider && ((Collider)c).live)
					list.Add((Collider)c);
			return list;
		}
	}
}
