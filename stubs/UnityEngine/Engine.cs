// Stand-in for the Unity engine (the frame, input, time, prefs, scenes): the example sets the scene list, builds
// each scene's objects, sets each frame's input and runs the frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static string[] scenes;
		public static Action<string> build;
		public static List<string> screen = new List<string>();
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static int loadedLevel, pending = -1;
		static bool started;
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

		// The input of the next frame: one touch at most, at a point in GUI coordinates; the arrow keys; the back key.
		public static TouchPhase? touch;
		public static Vector3 touchPoint;
		public static float moveX, horizontal;
		public static bool backDown, backUp;

		public static IEnumerable<GameObject> activeObjects { get { return objects.FindAll(o => o.activeSelf); } }

		public static void Load(int index)
		{
			foreach (GameObject o in objects)
				o.GetComponent<AudioSource>()?.Stop();
			objects.Clear();
			touching.Clear();
			loadedLevel = index;
			pending = -1;
			started = false;
			Console.WriteLine("scene: " + scenes[index]);
			build(scenes[index]);
		}

		public static void Frame()
		{
			List<GameObject> scene = new List<GameObject>(objects);
			if (!started)
			{
				started = true;
				Send(scene, "Awake");
				Send(scene, "Start");
			}
			Step(scene);
			Send(scene, "Update");
			GUI.drawn = new List<string>();
			GUI.clickUsed = false;
			// OnGUI runs once a frame in this stub, while Unity calls it once for each GUI event,
			// layout and repaint included.
			Send(scene, "OnGUI");
			screen = GUI.drawn;
			if (pending >= 0)
				Load(pending);
		}

		// Force mode, then drag, then the move; OnCollisionEnter to both objects when two spheres come to touch.
		static void Step(List<GameObject> scene)
		{
			float dt = Time.deltaTime;
			foreach (GameObject o in scene)
			{
				Rigidbody body = o.GetComponent<Rigidbody>();
				if (body == null || !o.activeSelf)
					continue;
				// Gravity is never applied in this stub, unlike Unity, where a Rigidbody falls
				// under gravity by default.
				body.velocity = (body.velocity + body.force * (dt / body.mass)) * Math.Max(0, 1 - body.drag * dt);
				body.force = Vector3.zero;
				o.transform.position = o.transform.position + body.velocity * dt;
				SphereCollider sphere = o.GetComponent<SphereCollider>();
				if (sphere == null)
					continue;
				foreach (GameObject other in scene)
				{
					SphereCollider otherSphere = other.GetComponent<SphereCollider>();
					if (other == o || otherSphere == null || !other.activeSelf)
						continue;
					if ((other.transform.position - o.transform.position).magnitude > sphere.radius + otherSphere.radius)
						touching.Remove((o, other));
					else if (touching.Add((o, other)))
						Send(new List<GameObject> { o, other }, "OnCollisionEnter", new Collision());
				}
			}
		}

		static void Send(List<GameObject> scene, string message, params object[] args)
		{
			foreach (GameObject o in scene)
				foreach (Component c in o.components.ToArray())
				{
					if (!(c is MonoBehaviour) || !o.activeSelf)
						continue;
					MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (method != null)
						method.Invoke(c, args);
				}
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public TouchPhase phase;
	}

	// The mouse is simulated from the touch, as on a phone; mousePosition is from the bottom-left.
	public static class Input
	{
		public static int touchCount { get { return Engine.touch == null ? 0 : 1; } }
		public static Vector3 mousePosition { get { return new Vector3(Engine.touchPoint.x, Screen.height - Engine.touchPoint.y, 0); } }

		public static Touch GetTouch(int index) { return new Touch { phase = Engine.touch.Value }; }
		/// <summary>
		/// The button argument is ignored, so every button reads the touch; Unity tells buttons
		/// apart.
		/// </summary>
		public static bool GetMouseButton(int button) { return Engine.touch != null && Engine.touch != TouchPhase.Ended; }
		public static bool GetMouseButtonUp(int button) { return Engine.touch == TouchPhase.Ended; }
		/// <summary>
		/// The key argument is ignored in this stub, and GetKeyUp likewise; Unity reports only the
		/// key asked for.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return Engine.backDown; }
		public static bool GetKeyUp(KeyCode key) { return Engine.backUp; }

		public static float GetAxis(string axisName)
		{
			return axisName == "Mouse X" ? Engine.moveX * 0.1f : axisName == "Horizontal" ? Engine.horizontal : 0;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// A fixed step of timeScale/30 in this stub, where Unity measures the real time of the
		/// last frame.
		/// </summary>
		public static float deltaTime { get { return timeScale / 30f; } }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		static T Get<T>(string key, T unset) { return prefs.TryGetValue(key, out object value) && value is T found ? found : unset; }

		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) { Engine.pending = index; }
		public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(Engine.scenes, name)); }

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}
}
