// Stand-in for the Unity engine (UnityEngine): objects, components, transforms, the plain value
// types and the static services that the game's scripts call. No physics, no collision detection,
// no drawing; the frame loop that drives the behaviours is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active_self = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active_self; } }

		public void SetActive(bool value) { active_self = value; }

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			if (component is Transform && transform != null)
			{
				// A RectTransform takes the place of the plain Transform, as on a UI object.
				((Transform)component).position = transform.position;
				components.Remove(transform);
			}
			if (component is Transform) transform = (Transform)component;
			components.Add(component);
			if (component is MonoBehaviour)
			{
				Engine.starting.Add((MonoBehaviour)component);
				Engine.behaviours.Add((MonoBehaviour)component);
			}
			return component;
		}

		/// <summary>
		/// Finds the component; an engine component the object lacks is added, standing in for the
		/// one the scene would hold.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			foreach (var component in components) if (component is T) return (T)component;
			if (typeof(T).Assembly == typeof(GameObject).Assembly && !typeof(T).IsAbstract) return AddComponent<T>();
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.start_coroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>Objects have no parents here, so the local position is the position.</summary>
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	public enum RigidbodyType2D { Dynamic, Static }

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		public Vector2 velocity;
		public RigidbodyType2D bodyType;
	}

	public class Collider2D : Behaviour { }

	public class CircleCollider2D : Collider2D { }

	public class TargetJoint2D : Behaviour
	{
		public Vector2 target;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		/// <summary>There is no sound here.</summary>
		public void Play() { }
	}

	public class Material
	{
		public readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public void SetColor(string name, Color value) { colors[name] = value; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		static Camera main_camera;

		/// <summary>The scene's camera, made on first use in each scene.</summary>
		public static Camera main
		{
			get
			{
				if (main_camera == null || !Engine.objects.Contains(main_camera.gameObject))
					main_camera = new GameObject("Main Camera").AddComponent<Camera>();
				return main_camera;
			}
		}
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resume_time;
		internal Coroutine waiting_for;
		internal bool done;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			if (t < 0) t = 0;
			if (t > 1) t = 1;
			return a + (b - a) * t;
		}

		/// <summary>Halves go to the even number, as in Unity.</summary>
		public static float Round(float f) { return (float)Math.Round(f); }

		public static float Min(float a, float b) { return a < b ? a : b; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		/// <summary>Scaled game time since the start, kept in double so frames slowed near 0 still add up.</summary>
		internal static double exact_time;
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed) { generator = new System.Random(seed); }

		/// <summary>From min up to but not including max.</summary>
		public static int Range(int min, int max)
		{
			if (max <= min) return min;
			return generator.Next(min, max);
		}

		/// <summary>From min to max, both included.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)(generator.NextDouble() * (max - min));
		}
	}

	public static class Resources
	{
		/// <summary>There are no assets here; nothing is loaded.</summary>
		public static Object[] LoadAll(string path) { return new Object[0]; }
	}

	public enum SystemLanguage
	{
		English, French, German, Indonesian, Italian, Japanese, Korean, Polish, Portuguese, Russian, Spanish,
		Turkish, ChineseSimplified, ChineseTraditional
	}

	public static class Application
	{
		/// <summary>Set by the host; English unless it says otherwise.</summary>
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		/// <summary>True once the game asked to end; the host then quits.</summary>
		public static bool quit_requested;

		public static void Quit() { quit_requested = true; }
	}

	public enum KeyCode { Escape, UpArrow, DownArrow, RightArrow, LeftArrow }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		/// <summary>The host presses a key for the next frame.</summary>
		public static void press(KeyCode key) { pressed.Add(key); }

		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		public static bool GetKey(KeyCode key) { return pressed.Contains(key); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
		/// <summary>There is no screen here; the size asked for changes nothing.</summary>
		public static void SetResolution(int width, int height, bool fullscreen) { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Social
	{
		public static readonly SocialPlatforms.ILocalUser localUser = new SocialPlatforms.LocalUser();
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	/// <summary>Stand-in for the platform's player: nobody can sign in here.</summary>
	public class LocalUser : ILocalUser
	{
		/// <summary>How many times sign-in was asked.</summary>
		public static int authenticate_count;

		public void Authenticate(Action<bool> callback)
		{
			authenticate_count++;
			callback(false);
		}
	}
}
