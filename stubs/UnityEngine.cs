// A plain stand-in for the Unity engine, not the engine: only the members the scripts call, and
// a small frame loop. No renderer, physics or audio; each effect is one line on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Clones the component's object into the scene and returns the clone's component.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a Component works here; a GameObject original throws InvalidCastException,
			// whereas Unity accepts it.
			var o = ((Component)original).gameObject;
			var g = new GameObject(o.name + "(Clone)");
			g.components.Clear();
			foreach (var c in o.components)
				g.Add((Component)c.MemberwiseClone());
			g.transform.position = position;
			g.transform.rotation = rotation;
			Scene.objects.Add(g);
			Console.WriteLine($"{g.name} made at {position}");
			return g.components[o.components.IndexOf((Component)original)];
		}

		public static void Destroy(Object o)
		{
			// Removal happens at once and only for a GameObject, while Unity waits until the end
			// of the frame and also destroys components.
			Scene.objects.Remove((GameObject)o);
			Console.WriteLine(o.name + " destroyed");
		}
	}

	public class GameObject : Object
	{
		public List<Component> components = new List<Component>();
		bool on = true;

		public GameObject(string name, params Component[] cs)
		{
			this.name = name;
			Add(new Transform());
			foreach (var c in cs)
				Add(c);
		}

		public void Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public Transform transform => GetComponent<Transform>();
		public Animation animation => GetComponent<Animation>();
		public GUIText guiText => GetComponent<GUIText>();

		public bool active
		{
			get => on;
			set { if (!value) Console.WriteLine(name + " hidden"); on = value; }
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Collider collider => gameObject.GetComponent<Collider>();
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Scene.Resume(routine);

		public static void print(object message) => Console.Error.WriteLine(message);
	}

	// Rotations are all the identity here, so local and world directions are the same.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		public void Translate(Vector3 v) => position = new Vector3(position.x + v.x, position.y + v.y, position.z + v.z);

		public Vector3 TransformDirection(float x, float y, float z) => new Vector3(x, y, z);
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
		Vector3 v;

		public Vector3 velocity
		{
			get => v;
			set { v = value; Console.WriteLine($"{gameObject.name} flies at {value}"); }
		}
	}

	public class Collider : Component
	{
		public PhysicMaterial material = new PhysicMaterial();
	}

	public class PhysicMaterial : Object
	{
		public float bounciness;
	}

	public class Animation : Component
	{
		public void PlayQueued(string animation) => Console.WriteLine($"{gameObject.name} plays {animation}");
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => Console.WriteLine($"{gameObject.name} sounds {clip.name}");
	}

	public class AudioClip : Object {}
	public class Texture : Object {}
	public class Texture2D : Texture {}

	public class GUIText : Component
	{
		string shown;

		public string text
		{
			get => shown;
			set { if (value != shown) Console.WriteLine($"{gameObject.name} shows {value}"); shown = value; }
		}
	}

	public class GUITexture : Component
	{
		Texture shown;

		public Texture texture
		{
			get => shown;
			set { if (value != shown) Console.WriteLine($"{gameObject.name} shows {value.name}"); shown = value; }
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);

		public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
	}

	public struct Quaternion {}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color red = new Color { r = 1, a = 1 };
	}

	public enum ScaleMode { ScaleToFit }
	public enum KeyCode { B, C }

	public static class GUI
	{
		public static Color backgroundColor;

		// True when the frame's click lies in the button.
		public static bool Button(Rect r, string text) =>
			Input.click is Vector3 p && p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;

		// Nothing is drawn; a missing image is refused.
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend, float aspect)
		{
			if (image == null) throw new ArgumentNullException(nameof(image));
		}
	}

	// Recorded for the player to act on after the frame.
	public static class Application
	{
		public static string[] levels;
		public static string level;
		public static bool quit;

		public static void LoadLevel(int index) => level = levels[index];
		public static void LoadLevel(string name) => level = name;
		public static void Quit() => quit = true;
	}

	// The buttons and keys of the current frame.
	public static class Input
	{
		public static int mouse = -1;
		public static KeyCode? down, up;
		public static Vector3? click;

		/// <summary>
		/// Both checks hold for exactly one frame after a mouse command, whereas in Unity
		/// GetMouseButton stays true while the button is held.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == mouse;
		public static bool GetMouseButton(int button) => button == mouse;
		public static bool GetKeyDown(KeyCode key) => key == down;
		public static bool GetKeyUp(KeyCode key) => key == up;
	}

	public static class Time
	{
		/// <summary>
		/// Fixed in this stub, whereas Unity's deltaTime varies from frame to frame.
		/// </summary>
		public static readonly float deltaTime = 0.02f;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// What the player does between scripts: the scene's objects, their coroutines and the frames.
	public static class Scene
	{
		public static List<GameObject> objects = new List<GameObject>();
		static List<(IEnumerator e, double due)> routines = new List<(IEnumerator, double)>();
		static double now;

		public static void Load()
		{
			objects.Clear();
			routines.Clear();
		}

		// Runs a coroutine up to its next yield.
		internal static void Resume(IEnumerator e)
		{
			// A yield other than WaitForSeconds is due at once, so a coroutine started in Update
			// resumes in that same frame, while Unity waits for the next frame.
			if (e.MoveNext())
				routines.Add((e, now + (e.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		static void Call(MonoBehaviour b, string message) =>
			b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);

		// Calls a message, such as OnTriggerEnter, on each script of the object.
		public static void Send(GameObject o, string message) => o.components.OfType<MonoBehaviour>().ToList().ForEach(b => Call(b, message));

		public static void Frame()
		{
			var all = objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in all.Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			all.ForEach(b => Call(b, "Update"));
			var due = routines.FindAll(r => r.due <= now + 1e-6);
			routines.RemoveAll(due.Contains);
			due.ForEach(r => Resume(r.e));
			all.ForEach(b => Call(b, "OnGUI"));
			now += Time.deltaTime;
			Input.mouse = -1;
			Input.down = Input.up = null;
			Input.click = null;
		}
	}
}
