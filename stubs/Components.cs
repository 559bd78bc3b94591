// A stand-in for Unity's engine, not Unity itself: the built-in components and assets that the
// scripts in src/ use. They keep the state that scripts set, for a host to read; nothing is drawn,
// played or simulated.
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		public bool isTrigger { get; set; }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		public Material material { get; set; } = new Material();
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 offset)
		{
			offsets[name] = offset;
		}

		public Vector2 GetTextureOffset(string name)
		{
			Vector2 offset;
			return offsets.TryGetValue(name, out offset) ? offset : new Vector2(0f, 0f);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }

		public Vector3 angularVelocity { get; set; }

		public bool freezeRotation { get; set; }

		/// <summary>
		/// The mass sits at the object's own position.
		/// </summary>
		public Vector3 worldCenterOfMass
		{
			get { return transform.position; }
		}
	}

	public class Camera : Component
	{
		public float fieldOfView { get; set; } = 60f;
	}

	/// <summary>
	/// Plays nothing: each sound started is told to the host as "object: clip".
	/// </summary>
	public class AudioSource : Component
	{
		float level = 1f;

		public AudioClip clip { get; set; }

		public bool loop { get; set; }

		public float pitch { get; set; } = 1f;

		/// <summary>
		/// Kept within 0..1, as Unity does.
		/// </summary>
		public float volume
		{
			get { return level; }
			set { level = Mathf.Clamp(value, 0f, 1f); }
		}

		public void Play()
		{
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Host.Sounds.Add(name + ": " + (clip ? clip.name : "no clip"));
		}
	}

	public class AudioClip : Object
	{
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	/// <summary>
	/// Knows which clip plays; no clip is sampled, so no pose moves and a rewind has nothing to
	/// put back.
	/// </summary>
	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state))
				{
					states[name] = state = new AnimationState();
				}
				return state;
			}
		}

		public void Play(string name)
		{
			playing = name;
		}

		public void Rewind(string name)
		{
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public class AnimationState
	{
		public WrapMode wrapMode { get; set; }
	}

	public enum WrapMode
	{
		Default = 0,
		ClampForever = 8
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}
}
