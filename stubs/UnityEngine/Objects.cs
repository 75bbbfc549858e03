// Stand-in for the Unity engine (objects, components, sound): only what the game's scripts and the example call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	// Blank placeholders for the art, fonts and sounds: a name only.
	public class Texture : Object { }
	public class Font : Object { }
	public class AudioClip : Object { }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		/// <summary>
		/// Only a flag is set in this stub; Unity also sends OnEnable or OnDisable to the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		/// <summary>
		/// No message is sent on adding in this stub; Unity runs a new script's Awake inside
		/// AddComponent when the object is active.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			// An undefined tag gives null in this stub, where Unity throws.
			return Engine.objects.Find(o => o.active && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt(Transform target)
		{
			Vector3 forward = target.position - position;
			float pitch = -(float)Math.Asin(forward.y / forward.magnitude) * Mathf.Rad2Deg;
			rotation = Quaternion.Euler(pitch, (float)Math.Atan2(forward.x, forward.z) * Mathf.Rad2Deg, 0);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public float drag;
		internal Vector3 force;

		public void AddForce(float x, float y, float z) { force = force + new Vector3(x, y, z); }
	}

	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}

	public class Collision { }

	// Sound: what the player would hear is written to standard output.
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		internal bool playing;

		public void Play()
		{
			playing = true;
			Console.WriteLine("music started: " + clip.name);
		}

		public void Stop()
		{
			if (!playing)
				return;
			playing = false;
			Console.WriteLine("music stopped: " + clip.name);
		}

		public void PlayOneShot(AudioClip sound) { Console.WriteLine("sound: " + sound.name); }
	}
}
