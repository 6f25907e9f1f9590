// Stand-in for the Unity engine's player loop, not the engine: the scene's objects and the frame
// that the host runs. Script messages (Start, Update, LateUpdate, OnGUI, OnEnable, OnDisable) are
// found by name, as the scripts declare them, not as overrides.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		private class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator body;

			public float resumeAt;

			public int frame;
		}

		/// <summary>Seconds from one frame to the next.</summary>
		public const float step = 1f / 60;

		/// <summary>The objects in the running scene, in the order they were made.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>What the last frame drew through the GUI, in order.</summary>
		public static readonly List<GUIDraw> drawn = new List<GUIDraw>();

		private static readonly List<Routine> routines = new List<Routine>();

		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		private static int frame;

		/// <summary>An empty scene on a screen of that size, at time 0, with no input.</summary>
		public static void Reset(int width, int height)
		{
			objects.Clear();
			drawn.Clear();
			routines.Clear();
			frame = 0;
			Time.time = Time.deltaTime = 0;
			Screen.width = width;
			Screen.height = height;
			Screen.showCursor = true;
			Input.mousePosition = Vector3.zero;
			ClearInput();
		}

		/// <summary>An object kept out of the scene until it is instantiated.</summary>
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name) { inScene = false };
			objects.Remove(prefab);
			return prefab;
		}

		/// <summary>
		/// One frame with the input that the host set: Start where it is due, Update, coroutines,
		/// animation, LateUpdate, then OnGUI.
		/// </summary>
		public static void Frame()
		{
			frame++;
			Time.deltaTime = step;
			Time.time = (float)(frame * (double)step);
			List<MonoBehaviour> scripts = Scripts();
			// What a Start makes starts in the same frame.
			while (scripts.Exists(script => Live(script) && !script.started))
			{
				foreach (MonoBehaviour script in scripts)
					if (Live(script) && !script.started)
					{
						script.started = true;
						Send(script, "Start");
					}
				scripts = Scripts();
			}
			SendAll(scripts, "Update");
			foreach (Routine routine in routines.ToArray())
				if (!routine.owner) routines.Remove(routine);
				else if (routine.frame < frame && Time.time >= routine.resumeAt) Resume(routine);
			foreach (GameObject go in objects.ToArray())
				foreach (Animation animation in go.GetComponents(typeof(Animation)))
					if (animation.enabled) animation.Sample(Time.deltaTime);
			SendAll(scripts, "LateUpdate");
			// A click has a GUI pass of its own; the pass after it, with no click, is what the screen shows.
			if (Input.leftButtonDown) DrawGUI(scripts);
			Input.leftButtonDown = false;
			DrawGUI(scripts);
			ClearInput();
		}

		private static void DrawGUI(List<MonoBehaviour> scripts)
		{
			drawn.Clear();
			GUI.clickUsed = false;
			foreach (MonoBehaviour script in scripts)
				if (Live(script) && script.started)
				{
					GUI.skin = GUI.defaultSkin;
					GUILayout.Reset();
					Send(script, "OnGUI");
				}
		}

		internal static void Send(Behaviour target, string message)
		{
			(Type, string) key = (target.GetType(), message);
			if (!messages.TryGetValue(key, out MethodInfo method))
				messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		/// <summary>Runs the routine to its first yield; a WaitForSeconds resumes it that much later, anything else next frame.</summary>
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) => Resume(new Routine { owner = owner, body = body });

		private static void Resume(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.body.MoveNext()) return;
			routine.resumeAt = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			routine.frame = frame;
			routines.Add(routine);
		}

		private static List<MonoBehaviour> Scripts()
		{
			var scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					if (c is MonoBehaviour script) scripts.Add(script);
			return scripts;
		}

		private static bool Live(MonoBehaviour script) => script && script.enabled && script.gameObject.inScene;

		private static void SendAll(List<MonoBehaviour> scripts, string message)
		{
			foreach (MonoBehaviour script in scripts)
				if (Live(script) && script.started) Send(script, message);
		}

		private static void ClearInput()
		{
			Input.leftButtonDown = false;
			Input.keyDown = KeyCode.None;
			Input.touches = new Touch[0];
		}
	}
}
