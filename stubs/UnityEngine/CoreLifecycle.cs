// Stand-in for the game engine (UnityEngine): activation, destroys, level unloads, copies (Instantiate) and the host reset. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static partial class Engine
	{
		// Destroys that are due, then a pending level load.
		static void EndOfFrame()
		{
			List<KeyValuePair<Object, double>> due = destroyQueue.FindAll(d => d.Value <= time);
			destroyQueue.RemoveAll(d => d.Value <= time);
			foreach (KeyValuePair<Object, double> d in due)
				DestroyNow(d.Key);
			Application.FinishLoad();
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			Component c = obj as Component;
			if (go != null)
			{
				foreach (Transform child in new List<Transform>(go.transform.children))
					DestroyNow(child.gameObject);
				bool wasActive = go.activeInHierarchy;
				foreach (Component part in new List<Component>(go.components))
					RemoveComponent(part, wasActive);
				go.transform.Detach();
				objects.Remove(go);
			}
			else if (c is Transform)
				return;
			else if (c != null)
				RemoveComponent(c, c.gameObject.activeInHierarchy);
			obj.destroyed = true;
		}

		static void RemoveComponent(Component c, bool wasActive)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (wasActive && mb.awoken && mb.enabled)
					Send(mb, "OnDisable");
				if (mb.awoken)
					Send(mb, "OnDestroy");
				StopCoroutines(mb);
				invokes.RemoveAll(i => i.owner == (object)mb);
			}
			if (!(c is Transform))
				c.gameObject.components.Remove(c);
			components.Remove(c);
			c.destroyed = true;
		}

		// Every root object not kept by DontDestroyOnLoad is destroyed.
		internal static void UnloadLevel()
		{
			foreach (GameObject go in new List<GameObject>(objects))
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad)
					DestroyNow(go);
		}

		// The object and its children with whether each is active in the hierarchy now.
		internal static List<KeyValuePair<GameObject, bool>> ActiveStates(GameObject go)
		{
			List<KeyValuePair<GameObject, bool>> states = new List<KeyValuePair<GameObject, bool>>();
			AddStates(go, states);
			return states;
		}

		static void AddStates(GameObject go, List<KeyValuePair<GameObject, bool>> states)
		{
			states.Add(new KeyValuePair<GameObject, bool>(go, go.activeInHierarchy));
			foreach (Transform child in go.transform.children)
				AddStates(child.gameObject, states);
		}

		// Sends Awake/OnEnable to what became active and OnDisable to what became inactive.
		internal static void ApplyActiveStates(List<KeyValuePair<GameObject, bool>> before)
		{
			foreach (KeyValuePair<GameObject, bool> state in before)
			{
				GameObject go = state.Key;
				bool now = go.activeInHierarchy;
				if (now == state.Value)
					continue;
				foreach (Component c in new List<Component>(go.components))
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.destroyed)
						continue;
					if (now && go.activeInHierarchy)
						Awaken(mb);
					else if (!now && mb.awoken)
					{
						if (mb.enabled)
							Send(mb, "OnDisable");
						StopCoroutines(mb);
					}
				}
			}
		}

		// Awake the first time, then OnEnable if enabled (the object being active).
		internal static void Awaken(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Send(mb, "Awake");
			}
			if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
				Send(mb, "OnEnable");
		}

		// A component class by its name, across the loaded assemblies (for AddComponent(string)).
		static readonly Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();

		internal static Type FindComponentType(string className)
		{
			Type found;
			if (!componentTypes.TryGetValue(className, out found))
				componentTypes[className] = found = SearchComponentType(className);
			return found;
		}

		static Type SearchComponentType(string className)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try
				{
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
					if (t != null && t.Name == className && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
						return t;
			}
			return null;
		}

		// Instantiate: copies the tree, points references inside it at the copies, then wakes it if active.
		internal static GameObject Copy(GameObject source, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject copy = CopyTree(source, null, map, pairs);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Component, Component> pair in pairs)
				CopyFields(pair.Key, pair.Value, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			List<KeyValuePair<GameObject, bool>> states = ActiveStates(copy);
			for (int i = 0; i < states.Count; i++)
				states[i] = new KeyValuePair<GameObject, bool>(states[i].Key, false);
			ApplyActiveStates(states);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject copy = new GameObject(source.name);
			copy.SetActiveQuietly(source.activeSelf);
			copy.tag = source.tag;
			copy.layer = source.layer;
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null)
				copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType());
				copy.Attach(cc, false);
				map[c] = cc;
				pairs.Add(new KeyValuePair<Component, Component>(c, cc));
			}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, copy.transform, map, pairs);
			return copy;
		}

		// Scripts: their public fields (what the inspector holds). Engine components: all their fields.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool script = from is MonoBehaviour;
			Behaviour b = from as Behaviour;
			if (b != null)
				((Behaviour)to).enabled = b.enabled;
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				// For scripts this copies every public instance field and no private one, unlike
				// Unity, which copies the fields it serializes: private ones marked SerializeField
				// are copied there, and public ones marked NonSerialized are not.
				BindingFlags flags = BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.Public | (script ? 0 : BindingFlags.NonPublic);
				foreach (FieldInfo f in t.GetFields(flags))
					if (!f.IsInitOnly)
						f.SetValue(to, Remap(f.GetValue(from), map));
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object mapped;
			if ((object)o != null && map.TryGetValue(o, out mapped))
				return mapped;
			Array array = value as Array;
			// Only arrays of engine objects get their elements pointed at the copies. A List of
			// game objects or components still names the originals, whereas Unity also remaps such
			// references inside serialized lists.
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			// Anything else, such as an int array, a list or a serializable class instance, is
			// shared by the original and the copy. Unity instead gives the copy its own copy of
			// the serialized data.
			return value;
		}

		// Host reset: everything gone, clocks at zero.
		internal static void Clear()
		{
			foreach (Component c in components)
				c.destroyed = true;
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear();
			components.Clear();
			invokes.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			clicks.Clear();
			Physics.Clear();
			time = 0;
			frame = 0;
		}
	}
}
