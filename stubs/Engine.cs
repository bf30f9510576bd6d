// Stand-in for Unity's engine: the frame loop, coroutines, time, input, level loading, logging and
// saved values. Engine is the host's side: it registers scenes, runs frames and delivers clicks and
// collisions, as Unity's player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public int frame;
			public double time;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		static int frame;
		internal static double now;

		// The scene that Application.LoadLevel(index) builds.
		public static void Register (int index, Action build) => scenes[index] = build;

		internal static void Load (int index)
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear ();
			routines.Clear ();
			Application.loadedLevel = index;
			if (scenes.TryGetValue (index, out Action build))
				build ();
		}

		// One frame: Start for scripts not yet started, Update, then the coroutines that are due.
		public static void Frame (float seconds = 0.02f)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			List<MonoBehaviour> scripts = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour script in scripts)
				if (!script.started && script.enabled && script.gameObject.live) {
					script.started = true;
					script.Call ("Start", null);
				}
			foreach (MonoBehaviour script in scripts)
				if (script.started && script.enabled && script.gameObject.live)
					script.Call ("Update", null);
			foreach (Routine routine in routines.ToList ())
				if (routines.Contains (routine) && frame >= routine.frame && now >= routine.time)
					Step (routine);
			Input.down = false;
		}

		public static void Run (float seconds, float frameTime = 0.02f)
		{
			for (int i = (int)Math.Round (seconds / frameTime); i > 0; i--)
				Frame (frameTime);
		}

		// A press of the left button at a screen point, for one frame.
		public static void Click (Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.down = true;
			Frame ();
		}

		public static void Trigger (GameObject receiver, Collider other) => receiver.Receive ("OnTriggerEnter", other);
		public static void Collide (GameObject receiver, Collider other) => receiver.Receive ("OnCollisionEnter", new Collision (other));
		public static void ControllerHit (GameObject receiver, Collider other) => receiver.Receive ("OnControllerColliderHit", new ControllerColliderHit (other));

		internal static void Start (MonoBehaviour owner, string name, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, name = name, body = body };
			routines.Add (routine);
			Step (routine);
		}

		// Runs a coroutine to its next yield; a WaitForSeconds resumes it once that much scaled time has
		// passed, anything else on the next frame.
		static void Step (Routine routine)
		{
			if (!routine.body.MoveNext ()) {
				routines.Remove (routine);
				return;
			}
			routine.frame = frame + 1;
			routine.time = now + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0f);
		}

		internal static void Stop (Predicate<Routine> match) => routines.RemoveAll (match);

		internal static void StopInactive () => Stop (r => r.owner != null && !r.owner.gameObject.live);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (int index) => Engine.Load (index);
	}

	public static class Input
	{
		internal static bool down;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) => button == 0 && down;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
		public static void LogError (object message) => Console.Error.WriteLine (message);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) => ints.TryGetValue (key, out int value) ? value : 0;
		public static void SetInt (string key, int value) => ints[key] = value;
	}
}
