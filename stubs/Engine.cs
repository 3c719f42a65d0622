// Stand-in for the Unity engine's player loop: the host drives it frame by frame. Each frame:
// Awake and Start once for new behaviours, Update, FixedUpdate (every 0.02 s of game time), then
// coroutines; a scene asked for is built at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frame_seconds = 1f / 60f;
		public const float fixed_seconds = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static float fixed_time_left;
		static string scene_to_load;

		/// <summary>The host's part: lays out the named scene.</summary>
		public static Action<string> build_scene;
		/// <summary>The name of the scene now shown.</summary>
		public static string scene_name;

		/// <summary>Every component of type T in the scene.</summary>
		public static List<T> find_all<T>() where T : Component
		{
			var found = new List<T>();
			foreach (var obj in objects)
				foreach (var component in obj.components)
					if (component is T) found.Add((T)component);
			return found;
		}

		/// <summary>Drops the current scene and builds the named one, as a scene load does.</summary>
		public static void load_scene(string name)
		{
			objects.Clear();
			starting.Clear();
			behaviours.Clear();
			coroutines.Clear();
			scene_name = name;
			build_scene(name);
		}

		internal static void ask_scene(string name) { scene_to_load = name; }

		/// <summary>Runs one frame of game time.</summary>
		public static void frame()
		{
			Time.deltaTime = frame_seconds * Time.timeScale;
			Time.exact_time += Time.deltaTime;
			Time.realtimeSinceStartup += frame_seconds;

			// Awake for every new behaviour first, then Start, as when a scene loads.
			var new_behaviours = starting.ToArray();
			starting.Clear();
			foreach (var behaviour in new_behaviours) call(behaviour, "Awake");
			foreach (var behaviour in new_behaviours) call(behaviour, "Start");

			foreach (var behaviour in behaviours.ToArray())
				if (behaviour.enabled && behaviour.gameObject.activeSelf) call(behaviour, "Update");

			// Inside FixedUpdate deltaTime is the fixed step, as in Unity.
			float frame_delta = Time.deltaTime;
			fixed_time_left += frame_delta;
			Time.deltaTime = fixed_seconds;
			while (fixed_time_left >= fixed_seconds)
			{
				fixed_time_left -= fixed_seconds;
				foreach (var behaviour in behaviours.ToArray())
					if (behaviour.enabled && behaviour.gameObject.activeSelf) call(behaviour, "FixedUpdate");
			}
			Time.deltaTime = frame_delta;

			foreach (var coroutine in coroutines.ToArray())
			{
				if (coroutine.done) continue;
				if (coroutine.waiting_for != null && !coroutine.waiting_for.done) continue;
				if (coroutine.waiting_for == null && Time.exact_time < coroutine.resume_time) continue;
				step(coroutine);
			}
			coroutines.RemoveAll(c => c.done);

			Input.pressed.Clear();
			if (scene_to_load != null)
			{
				var name = scene_to_load;
				scene_to_load = null;
				load_scene(name);
			}
		}

		/// <summary>Runs the given seconds of game time, a frame at a time.</summary>
		public static void run_seconds(float seconds)
		{
			int frames = (int)Math.Round(seconds / frame_seconds);
			for (int i = 0; i < frames; i++) frame();
		}

		/// <summary>Sends a message such as OnApplicationPause to every behaviour that has it.</summary>
		public static void send_message(string method, params object[] args)
		{
			foreach (var behaviour in behaviours.ToArray()) call(behaviour, method, args);
		}

		/// <summary>Calls the behaviour's message method, public or not, when it has one.</summary>
		public static void call(Component target, string method, params object[] args)
		{
			MethodInfo info;
			if (!methods.TryGetValue((target.GetType(), method), out info))
			{
				info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(target.GetType(), method)] = info;
			}
			if (info == null) return;
			try
			{
				info.Invoke(target, info.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static Coroutine start_coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(coroutine);
			// As in Unity, the routine runs at once up to its first yield.
			step(coroutine);
			return coroutine;
		}

		static void step(Coroutine coroutine)
		{
			coroutine.waiting_for = null;
			if (!coroutine.routine.MoveNext())
			{
				coroutine.done = true;
				return;
			}
			var yielded = coroutine.routine.Current;
			if (yielded is WaitForSeconds)
				coroutine.resume_time = Time.exact_time + ((WaitForSeconds)yielded).seconds;
			else if (yielded is Coroutine)
				coroutine.waiting_for = (Coroutine)yielded;
			else if (yielded is IEnumerator)
				coroutine.waiting_for = start_coroutine(coroutine.owner, (IEnumerator)yielded);
			else
				// null or anything else: the next frame.
				coroutine.resume_time = Time.exact_time;
		}
	}
}
