// The example plays the Unity engine's part: it holds the scene list, sets up in code the objects that each scene
// holds, runs the frames (30 a second), passes the player's touches and keys on, and after each command prints the
// active objects and the screen as last drawn. Commands, one a line, X Y in GUI coordinates (top-left, 1280 x 800):
// tap X Y · hold X Y SECONDS · drag X Y DX · turn H SECONDS · back · wait SECONDS
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Engine.scenes = new[] { "mainMenu" }.Concat(Enumerable.Range(1, 20).Select(n => "level" + n)).ToArray();
		Engine.build = Build;
		Engine.Load(0);
		Frames(1);
		Show();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
				continue;
			Console.WriteLine("> " + string.Join(" ", word));
			float x = Number(word, 1), y = Number(word, 2), z = Number(word, 3);
			switch (word[0])
			{
				case "tap": Touch(x, y, 1, 0); break;
				case "hold": Touch(x, y, Count(z), 0); break;
				case "drag": Touch(x, y, 6, z); break;
				case "turn":
					Engine.horizontal = x;
					Frames(Count(y));
					Engine.horizontal = 0;
					break;
				case "back":
					Engine.backDown = true;
					Frames(1);
					Engine.backDown = false;
					Engine.backUp = true;
					Frames(1);
					Engine.backUp = false;
					break;
				case "wait": Frames(Count(x)); break;
				default:
					Console.WriteLine("unknown command: " + word[0]);
					continue;
			}
			if (!Engine.quit)
				Show();
		}
	}

	static float Number(string[] word, int index)
	{
		float number;
		return index < word.Length && float.TryParse(word[index], NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
	}

	static int Count(float seconds) { return Math.Max(1, (int)Math.Round(seconds * 30)); }

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame();
	}

	// Down on one frame, held (moved by dx in all, when dx is not 0) for the frames after it, up on the next; then one
	// frame with no touch, so that the view shows what the touch did.
	static void Touch(float x, float y, int held, float dx)
	{
		Engine.touchPoint = new Vector3(x, y, 0);
		Engine.touch = TouchPhase.Began;
		Frames(1);
		for (int i = 1; i < held; i++)
		{
			Engine.touch = dx == 0 ? TouchPhase.Stationary : TouchPhase.Moved;
			Engine.moveX = dx / (held - 1);
			Engine.touchPoint = Engine.touchPoint + new Vector3(Engine.moveX, 0, 0);
			Frames(1);
		}
		Engine.moveX = 0;
		Engine.touch = TouchPhase.Ended;
		Frames(1);
		Engine.touch = null;
		Frames(1);
	}

	static void Show()
	{
		foreach (GameObject o in Engine.activeObjects)
		{
			Vector3 p = o.transform.position;
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "object {0} ({1:0.00}, {2:0.00}, {3:0.00}) yaw {4}",
				o.name, p.x, p.y, p.z, Math.Round(o.transform.eulerAngles.y) % 360));
		}
		foreach (string drawn in Engine.screen)
			Console.WriteLine(drawn);
	}

	static void Build(string scene)
	{
		if (scene == "mainMenu")
		{
			GameObject menu = new GameObject("mainMenu");
			menu.AddComponent<AudioSource>();
			Fill(menu.AddComponent<mainMenu>());
			new GameObject("StartAppBackPlugin").AddComponent<StartAppBackPlugin>();
			return;
		}
		// One layout serves all 20 holes: the hole straight ahead of the ball, the hazard off to its right.
		GameObject camera = Place("Main Camera", 0, 5, -12);
		camera.tag = "MainCamera";
		camera.AddComponent<AudioSource>();
		GameObject ball = Place("ball", 0, 0, 0);
		Rigidbody body = ball.AddComponent<Rigidbody>();
		body.mass = 20;
		body.drag = 2;
		ball.AddComponent<SphereCollider>().radius = 0.5f;
		ball.AddComponent<AudioSource>();
		GameObject hole = Place("hole", 0, 0, 20);
		hole.AddComponent<SphereCollider>().radius = 1;
		hole.AddComponent<AudioSource>();
		Fill(hole.AddComponent<nextLevel>());
		GameObject hazard = Place("hazard", 12, 0, 0);
		hazard.AddComponent<SphereCollider>().radius = 1;
		hazard.AddComponent<gameover>();
		GameObject pointer = Place("pointer", 0, 0, 2);
		cameraScript view = Fill(camera.AddComponent<cameraScript>());
		view.target = ball.transform;
		view.tempPointer = view.pointerNew = pointer;
		Fill(ball.AddComponent<shooterScript>()).pointArrow = pointer.transform;
		Place("arrow", 0, 0, 1).AddComponent<movingScript>().target = ball.transform;
	}

	static GameObject Place(string name, float x, float y, float z)
	{
		GameObject placed = new GameObject(name);
		placed.transform.position = new Vector3(x, y, z);
		return placed;
	}

	// Every GUISkin field gets a skin of 42 blank styles, named by index; every Texture, Font and AudioClip field a
	// blank placeholder named after the field.
	static T Fill<T>(T script) where T : MonoBehaviour
	{
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.FieldType == typeof(GUISkin))
				field.SetValue(script, new GUISkin { customStyles = Enumerable.Range(0, 42).Select(i => new GUIStyle { name = "" + i }).ToArray() });
			else if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Font) || field.FieldType == typeof(AudioClip))
			{
				UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				placeholder.name = field.Name;
				field.SetValue(script, placeholder);
			}
		}
		return script;
	}
}
