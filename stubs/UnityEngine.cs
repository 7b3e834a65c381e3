// Stand-in for Unity's engine (UnityEngine), which cannot run here. It holds no scenes: objects
// are made the first time their name is looked up, and engine parts the first time they are
// asked for. It runs the player loop in fixed frames of 1/60 s (Start, triggers between box
// colliders, Update, tweens, Invoke, then a level load), and takes the host's input. Only the
// members some caller uses; those Unity has no counterpart for say that they are the stand-in's own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>Removes a part from its object at once; the scripts destroy only parts.</summary>
		public static void Destroy (Component part)
		{
			part.gameObject.components.Remove (part);
			part.destroyed = true;
		}

		public static T[] FindObjectsOfType<T> () where T : Component
		{
			return PlayerLoop.objects.SelectMany (o => o.components).OfType<T> ().ToArray ();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();

		GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public Transform transform { get; }

		/// <summary>The object of that name, made the first time it is looked up, as the scene would hold it.</summary>
		public static GameObject Find (string name)
		{
			GameObject found = PlayerLoop.objects.Find (o => o.name == name);
			if (found == null)
			{
				found = new GameObject (name);
				PlayerLoop.objects.Add (found);
			}
			return found;
		}

		/// <summary>An engine or toolkit part is added the first time it is asked for; a script only where added.</summary>
		public T GetComponent<T> () where T : Component
		{
			T part = components.OfType<T> ().FirstOrDefault ();
			if (part == null && !typeof (MonoBehaviour).IsAssignableFrom (typeof (T)))
				part = AddComponent<T> ();
			return part;
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component
		{
			T part = (T)Activator.CreateInstance (typeof (T));
			part.gameObject = this;
			components.Add (part);
			return part;
		}

		/// <summary>Calls the method of that name, public or not, on every script of the object.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ())
				if (!script.destroyed)
					script.Call (methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	/// <summary>
	/// Position, scale and rotation about z. A child keeps its offset from its parent, so it moves
	/// with it; the parent's rotation and scale are not applied.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		float angle;

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);

		/// <summary>Only z is held, given back in [0, 360) as Unity gives it.</summary>
		public Vector3 eulerAngles
		{
			get => new Vector3 (0, 0, angle);
			set => angle = (value.z % 360 + 360) % 360;
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			PlayerLoop.invokes.Add ((this, methodName, Time.time + time));
		}

		internal void Call (string methodName, object value = null)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				// The script's own error, not the reflection wrapper, is what the caller should see.
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;

		public void Stop () => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;

		public void Stop () => isPlaying = false;
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	/// <summary>A trigger box of 1 × 1 around its object's position, in x and y.</summary>
	public class BoxCollider : Collider
	{
	}

	public class Camera : Behaviour
	{
		public static Camera main => FindObjectsOfType<Camera> ().FirstOrDefault ();

		/// <summary>The stand-in's pointer already speaks world units, so the point comes back as it is.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) => position;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public enum ScreenOrientation
	{
		LandscapeLeft
	}

	public static class Screen
	{
		public static bool fullScreen { get; set; }

		public static ScreenOrientation orientation { get; set; }
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		static KeyCode released;

		public static bool GetKeyUp (KeyCode key) => key == released;

		/// <summary>Where the pointer is, in world units. The setter is the stand-in's own: the host moves the pointer.</summary>
		public static Vector3 mousePosition { get; set; }

		/// <summary>The stand-in's own: the key is pressed and let go in the next frame.</summary>
		public static void PressKey (KeyCode key) => released = key;

		internal static void EndFrame () => released = KeyCode.None;
	}

	public static class Application
	{
		static Func<int, string> sceneLoader;
		static int? levelToLoad;

		public static int loadedLevel { get; private set; }

		/// <summary>The stand-in's own: the game has asked to quit, so the host ends.</summary>
		public static bool hasQuit { get; private set; }

		/// <summary>Loads the level at the end of the frame.</summary>
		public static void LoadLevel (int index) => levelToLoad = index;

		public static void Quit () => hasQuit = true;

		/// <summary>
		/// The stand-in's own: registers the host's scene loader, which sets up a level and gives its
		/// name, clears what an earlier run left and loads level 0.
		/// </summary>
		public static void Boot (Func<int, string> loader)
		{
			sceneLoader = loader;
			levelToLoad = null;
			hasQuit = false;
			Time.time = 0;
			Load (0);
		}

		internal static void EndFrame ()
		{
			if (levelToLoad is int index)
			{
				levelToLoad = null;
				Load (index);
			}
		}

		static void Load (int index)
		{
			PlayerLoop.Clear ();
			string name = sceneLoader (index);
			loadedLevel = index;
			Console.WriteLine ("level " + index + ": " + name);
			// The new scene starts before the player can touch it, as in Unity.
			PlayerLoop.StartScripts ();
		}
	}

	public static class Time
	{
		public static float deltaTime => 1f / 60;

		public static float time { get; internal set; }

		/// <summary>The stand-in's own: runs the frames of that many seconds, or until the game quits.</summary>
		public static void Run (float seconds)
		{
			for (int frames = (int)Math.Round (seconds / deltaTime); frames > 0 && !Application.hasQuit; frames--)
				PlayerLoop.Frame ();
		}
	}

	/// <summary>The scene's objects and one frame of Unity's player loop, in the order the scripts rely on.</summary>
	static class PlayerLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();

		/// <summary>All objects go, with their parts, pending calls and contacts.</summary>
		internal static void Clear ()
		{
			foreach (GameObject gone in objects)
			{
				gone.destroyed = true;
				gone.components.ForEach (part => part.destroyed = true);
			}
			objects.Clear ();
			invokes.Clear ();
			touching.Clear ();
		}

		internal static void Frame ()
		{
			Time.time += Time.deltaTime;
			StartScripts ();
			Triggers ();
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour> ())
				if (script.started && script.enabled && !script.destroyed)
					script.Call ("Update");
			iTween.Tick (Time.deltaTime);
			foreach (var call in invokes.Where (i => i.due <= Time.time).OrderBy (i => i.due).ToArray ())
			{
				invokes.Remove (call);
				if (!call.script.destroyed)
					call.script.Call (call.method);
			}
			Input.EndFrame ();
			Application.EndFrame ();
		}

		/// <summary>Scripts added since the last frame get Start.</summary>
		internal static void StartScripts ()
		{
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour> ())
				if (!script.started && !script.destroyed)
				{
					script.started = true;
					script.Call ("Start");
				}
		}

		/// <summary>Two enabled boxes that start to overlap send OnTriggerEnter to the scripts of both objects.</summary>
		static void Triggers ()
		{
			BoxCollider[] boxes = Object.FindObjectsOfType<BoxCollider> ().Where (b => b.enabled).ToArray ();
			var now = new HashSet<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++)
				{
					Vector3 a = boxes[i].transform.position, b = boxes[j].transform.position;
					if (Math.Abs (a.x - b.x) < 1 && Math.Abs (a.y - b.y) < 1)
						now.Add ((boxes[i], boxes[j]));
				}
			var entered = now.Where (pair => !touching.Contains (pair)).ToArray ();
			touching = now;
			foreach (var (a, b) in entered)
			{
				a.gameObject.SendMessage ("OnTriggerEnter", b);
				b.gameObject.SendMessage ("OnTriggerEnter", a);
			}
		}
	}
}

namespace UnityEngine.UI
{
	// Scene6 and scene7 name this namespace but use nothing from it; a namespace exists in a
	// library only with a type in it.
	class Empty
	{
	}
}
