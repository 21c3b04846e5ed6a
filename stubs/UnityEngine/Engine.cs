// Stand-in for the Unity player loop (not the engine itself): it builds each level from
// src/Scenes.txt, plays frames at 60 a second, runs coroutines, and hands taps, the finger and
// messages on to the scripts. The player and the tests drive the game through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const float FrameTime = 1f / 60;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resume;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static int frames;
		static int pendingLevel = -1;
		static bool inFrame;
		static GameObject held;
		internal static bool fingerDown;
		internal static Vector3 finger;
		internal static bool quit;

		internal static double time
		{
			get { return frames / 60.0; }
		}

		/// <summary>
		/// Every object goes and the level is built from its lines in Scenes.txt,
		/// LEVEL NAME [SCRIPT ...] [at X Y] [in PARENT]; its scripts start at once.
		/// </summary>
		public static void Load(int level)
		{
			pendingLevel = level;
			if (inFrame)
				return;
			while (pendingLevel >= 0)
			{
				Build(pendingLevel);
				pendingLevel = -1;
				inFrame = true;
				StartScripts();
				inFrame = false;
			}
		}

		static void Build(int level)
		{
			foreach (GameObject obj in objects)
				obj.destroyed = true;
			objects.Clear();
			routines.Clear();
			held = null;
			Console.WriteLine("level " + level);
			using StreamReader scenes = new StreamReader(typeof(Engine).Assembly.GetManifestResourceStream("Scenes.txt"));
			string line;
			while ((line = scenes.ReadLine()) != null)
			{
				string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (words.Length < 2 || words[0] != level.ToString())
					continue;
				GameObject obj = new GameObject(words[1]);
				for (int i = 2; i < words.Length; i++)
				{
					if (words[i] == "at")
					{
						obj.transform.position = new Vector3(float.Parse(words[i + 1], CultureInfo.InvariantCulture), float.Parse(words[i + 2], CultureInfo.InvariantCulture), 0);
						i += 2;
					}
					else if (words[i] == "in")
					{
						obj.transform.parent = GameObject.Find(words[++i]).transform;
					}
					else
					{
						obj.Add((Component)Activator.CreateInstance(typeof(Engine).Assembly.GetType(words[i], true)));
					}
				}
			}
		}

		/// <summary>
		/// Plays that many seconds of frames.
		/// </summary>
		public static void Play(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
				Frame();
		}

		static void Frame()
		{
			inFrame = true;
			frames++;
			List<MonoBehaviour> scripts = StartScripts();
			if (fingerDown && held != null && !held.destroyed)
				Send(held, "OnMouseDrag");
			foreach (MonoBehaviour script in scripts)
			{
				if (script.enabled && Alive(script))
					Call(script, "Update");
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (time >= routine.resume - 1e-9)
					Step(routine);
			}
			foreach (GameObject obj in objects)
			{
				Animator animator = obj.GetComponent<Animator>();
				if (animator != null && animator.enabled)
					animator.normalizedTime += FrameTime;
			}
			inFrame = false;
			if (pendingLevel >= 0)
				Load(pendingLevel);
		}

		/// <summary>
		/// Start on each script that has not started; returns the scene's scripts.
		/// </summary>
		static List<MonoBehaviour> StartScripts()
		{
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.started && Alive(script))
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			return scripts;
		}

		static bool Alive(MonoBehaviour script)
		{
			return !script.destroyed && !script.gameObject.destroyed;
		}

		/// <summary>
		/// Runs the coroutine to its first yield at once; WaitForSeconds resumes it after that much
		/// game time.
		/// </summary>
		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine)
		{
			bool more = false;
			try
			{
				more = Alive(routine.owner) && routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
			if (!more)
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resume = time + (wait == null ? FrameTime : wait.seconds);
		}

		/// <summary>
		/// Calls the named method on the script whatever its access, with n when it takes a number;
		/// one that returns IEnumerator is started as a coroutine. As in Unity, a script's exception
		/// goes to the log and the frame goes on.
		/// </summary>
		static bool Call(MonoBehaviour script, string message, int n = 0)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { n };
			try
			{
				if (method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
					script.StartCoroutine(routine);
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
			return true;
		}

		/// <summary>
		/// A message to the scripts of one object; false when none of them has it.
		/// </summary>
		static bool Send(GameObject obj, string message, int n = 0)
		{
			bool found = false;
			foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().ToArray())
			{
				if (!obj.destroyed)
					found |= Call(script, message, n);
			}
			return found;
		}

		/// <summary>
		/// A tap on the object's tk2dButton: when the button is on, the message goes to its scripts,
		/// or, when none of them has it, to every script in the scene. False when no script has it.
		/// </summary>
		public static bool Press(string name, string message, int n = 0)
		{
			tk2dButton button = GameObject.Find(name).GetComponent<tk2dButton>();
			if (button == null || !button.enabled)
			{
				Console.WriteLine(name + " is off");
				return true;
			}
			if (Send(button.gameObject, message, n))
				return true;
			bool found = false;
			foreach (GameObject obj in objects.ToArray())
				found |= Send(obj, message, n);
			return found;
		}

		/// <summary>
		/// The finger goes down on the named object, where it stands, or on nothing where the
		/// finger is.
		/// </summary>
		public static void Down(string name = null)
		{
			fingerDown = true;
			held = name == null ? null : GameObject.Find(name);
			if (held != null)
			{
				finger = held.transform.position;
				Send(held, "OnMouseDown");
			}
		}

		public static void Move(float x, float y)
		{
			finger = new Vector3(x, y, 0);
		}

		public static void Up()
		{
			fingerDown = false;
			if (held != null && !held.destroyed)
				Send(held, "OnMouseUp");
			held = null;
		}
	}
}
