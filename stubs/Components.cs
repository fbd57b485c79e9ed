// Stand-in for the Unity engine (not the real one): the built-in components and assets that the
// scripts use. Nothing is rendered or simulated; each keeps what it was told, for the host to show.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
	}

	public class MovieTexture : Texture
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Engine.sounds.Add(clip ? clip.name : gameObject.name);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Engine.sounds.Add(clip ? clip.name : gameObject.name);
		}
	}

	public enum AnimationBlendMode { Blend, Additive }

	public class AnimationState
	{
		public int layer;
		public AnimationBlendMode blendMode;
		public bool enabled;
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// The clip last faded in on the base layer.
		/// </summary>
		public string playing;
		Dictionary<string, AnimationState> states;

		public AnimationState this[string name]
		{
			get
			{
				if (states == null)
					states = new Dictionary<string, AnimationState>();
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}

		public void CrossFade(string animation)
		{
			AnimationState state = this[animation];
			state.enabled = true;
			if (state.layer == 0)
				playing = animation;
		}
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	/// <summary>
	/// Keeps the sum of the forces given; nothing moves it.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 force;

		public void AddForce(Vector3 force)
		{
			this.force += force;
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>
	/// Moves the transform without collision or gravity.
	/// </summary>
	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			transform.position += motion;
		}

		public bool SimpleMove(Vector3 speed)
		{
			transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
			return true;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go ? go.GetComponent<Camera>() : null;
			}
		}

		/// <summary>
		/// The point at depth z in front of the camera, under screen point x, y.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float half = position.z * (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
			float across = (position.x / Screen.width * 2 - 1) * half * Screen.width / Screen.height;
			float upward = (position.y / Screen.height * 2 - 1) * half;
			Quaternion r = transform.rotation;
			return transform.position + r * new Vector3(across, upward, position.z);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}
}
