// Stand-in for the game engine (UnityEngine): renderer, material, sound, animation, GUI text/texture and texture state, kept for reading. Nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color { get; set; } = Color.white;

		// The renderer whose own copy this is (null for a shared material).
		internal Renderer owner;

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
		}

		// Sets the colour between start's and end's; t clamped to 0..1.
		public void Lerp(Material start, Material end, float t)
		{
			color = Color.Lerp(start.color, end.color, t);
		}
	}

	public class Renderer : Component
	{
		Material current;

		public bool enabled { get; set; } = true;

		// Reading gives this renderer its own copy of the material set last (made on the first read after it was set).
		public Material material
		{
			get
			{
				if (current != null && !ReferenceEquals(current.owner, this))
				{
					current = new Material(current);
					current.name = current.name + " (Instance)";
					current.owner = this;
				}
				return current;
			}
			set { current = value; }
		}

		public Material sharedMaterial
		{
			get { return current; }
			set { current = value; }
		}
	}

	public sealed class AudioClip : Object
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public float minDistance { get; set; } = 1f;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}

	public enum QueueMode
	{
		CompleteOthers,
		PlayNow
	}

	public class AnimationState
	{
		public float speed { get; set; } = 1f;
	}

	public sealed class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		// Name of the clip playing now (null when none).
		public string clip { get; private set; }

		// Clips queued to play after it, in order.
		public readonly List<string> queue = new List<string>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state))
				{
					state = new AnimationState();
					states[name] = state;
				}
				return state;
			}
		}

		public bool IsPlaying(string name)
		{
			return clip == name;
		}

		public void Play(string animation)
		{
			clip = animation;
			queue.Clear();
		}

		public void CrossFade(string animation, float fadeLength)
		{
			Play(animation);
		}

		public void PlayQueued(string animation)
		{
			queue.Add(animation);
		}

		public void PlayQueued(string animation, QueueMode mode)
		{
			queue.Add(animation);
		}

		public void CrossFadeQueued(string animation, float fadeLength)
		{
			queue.Add(animation);
		}
	}

	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter,
		UpperRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		LowerLeft,
		LowerCenter,
		LowerRight
	}

	public sealed class Font : Object
	{
	}

	public sealed class GUIText : Behaviour
	{
		public string text { get; set; }
		public Color color { get; set; } = Color.white;
		public int fontSize { get; set; }
		public Font font { get; set; }
		public TextAnchor anchor { get; set; }
		public Vector2 pixelOffset { get; set; }
	}

	public sealed class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class Texture : Object
	{
		protected int textureWidth;
		protected int textureHeight;

		public virtual int width { get { return textureWidth; } }
		public virtual int height { get { return textureHeight; } }
	}

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			textureWidth = width;
			textureHeight = height;
		}
	}

	public sealed class GUITexture : Behaviour
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }

		// The screen rectangle: position and localScale as fractions of the screen, centred on position,
		// grown by pixelInset (in pixels).
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			Vector3 s = transform.localScale;
			float w = Screen.width;
			float h = Screen.height;
			Rect r = new Rect(
				p.x * w - s.x * w / 2f + pixelInset.x,
				p.y * h - s.y * h / 2f + pixelInset.y,
				s.x * w + pixelInset.width,
				s.y * h + pixelInset.height);
			return r.Contains(screenPosition);
		}
	}

	public sealed class Gyroscope
	{
		public bool enabled { get; set; }
	}
}
