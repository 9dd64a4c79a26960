// Stand-in for the game engine (UnityEngine): objects, game objects and components (Object, GameObject, Component, Behaviour, MonoBehaviour, Coroutine). Nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string ownName = "";

		// Set when the object has been destroyed: it then compares equal to null.
		internal bool destroyed;

		// A component's name is its game object's name.
		public string name
		{
			get
			{
				Component c = this as Component;
				return c != null && c.gameObject != null ? c.gameObject.name : ownName;
			}
			set
			{
				Component c = this as Component;
				if (c != null && c.gameObject != null)
					c.gameObject.name = value;
				else
					ownName = value;
			}
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		// Takes effect at the end of the frame once t seconds (scaled) have passed.
		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
				Engine.destroyQueue.Add(new KeyValuePair<Object, double>(obj, Engine.time + t));
		}

		// Keeps the object's root across level loads.
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			Component c = target as Component;
			if (go == null && c != null)
				go = c.gameObject;
			if (go != null)
				go.transform.root.gameObject.keepOnLoad = true;
		}

		// A copy of a game object with copies of its components and children, placed at position/rotation.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject;
			if (source == null)
				throw new ArgumentException("Instantiate: only game objects can be copied here");
			return Engine.Copy(source, position, rotation);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;

		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = new Transform();
			Attach(transform, false);
		}

		// Active in hierarchy: it and every parent are active.
		internal bool activeInHierarchy
		{
			get
			{
				if (destroyed || !activeSelf)
					return false;
				Transform parent = transform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			List<KeyValuePair<GameObject, bool>> before = Engine.ActiveStates(this);
			activeSelf = value;
			Engine.ApplyActiveStates(before);
		}

		// Sets the flag only, without messages (for copies).
		internal void SetActiveQuietly(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		// Looked up by class name across the loaded assemblies (e.g. "GUIText").
		public Component AddComponent(string className)
		{
			Type type = Engine.FindComponentType(className);
			if (type == null)
			{
				Debug.LogError("AddComponent: no component class named " + className);
				return null;
			}
			return AddComponent(type);
		}

		Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c, true);
			return c;
		}

		// Adds a created component; with awaken, it gets Awake and OnEnable if the object is active.
		internal void Attach(Component c, bool awaken)
		{
			c.gameObject = this;
			components.Add(c);
			Engine.components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (awaken && mb != null && activeInHierarchy)
				Engine.Awaken(mb);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (c.GetType().Name == type || c.GetType().FullName == type)
					return c;
			return null;
		}

		// This object's and its children's components of type T, depth first.
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			CollectInChildren(found, includeInactive);
			return found.ToArray();
		}

		void CollectInChildren<T>(List<T> found, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
				return;
			foreach (Component c in components)
				if (c is T)
					found.Add((T)(object)c);
			foreach (Transform child in transform.children)
				child.gameObject.CollectInChildren(found, includeInactive);
		}

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Component : Object
	{
		public Component()
		{
		}

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		// A script on an active object gets OnEnable / OnDisable when this changes.
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.awoken && !destroyed && gameObject.activeInHierarchy)
					Engine.Send(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		// Calls the method after time seconds of scaled time.
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation(this, methodName, Engine.time + time, -1f));
		}

		// Calls the method after time seconds, then every repeatRate seconds.
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation(this, methodName, Engine.time + time, repeatRate));
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.invokes.Exists(i => i.owner == this && i.method == methodName);
		}

		// Runs the routine at once to its first yield, then once a frame as its yields allow.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(this, routine);
			Engine.coroutines.Add(co);
			Engine.Step(co);
			return co;
		}
	}

	// A running coroutine: a stack of routines (a yielded IEnumerator runs nested) and what it waits for.
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
		internal object waitingFor;
		internal bool done;
		internal int lastStepFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			routines.Push(routine);
		}
	}
}
