// Part of the stand-in for Unity's engine, not Unity's own API: the engine's loop (frames,
// messages, coroutines, contacts, scene loads) and the surface by which a host registers and loads
// scenes, steps frames, feeds keys, axes, clicks and contacts, and reads what was drawn and played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityStandIn
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
			public int frame;
		}

		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static int frame;
		internal static string pendingLoad;
		internal static string clicked;

		/// <summary>
		/// The name of the loaded scene.
		/// </summary>
		public static string Scene { get; private set; }

		/// <summary>
		/// The labels and buttons of the last OnGUI pass, as "label(style): text" and
		/// "button(style): text".
		/// </summary>
		public static List<string> Drawn { get; } = new List<string>();

		/// <summary>
		/// Each sound started, as "object: clip", until the host clears the list.
		/// </summary>
		public static List<string> Sounds { get; } = new List<string>();

		/// <summary>
		/// A scene is built by code that makes its objects.
		/// </summary>
		public static void Register(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// The loaded scene's objects go, their coroutines stop and OnDisable runs; then the named
		/// scene is built.
		/// </summary>
		public static void Load(string name)
		{
			Action build = scenes[name];
			foreach (GameObject o in objects.ToList())
			{
				Remove(o);
			}
			routines.Clear();
			Drawn.Clear();
			Scene = name;
			build();
		}

		/// <summary>
		/// One frame: time moves on by the step times the time scale; Start runs for behaviours
		/// that have not started, then Update, the coroutines that are due, LateUpdate and OnGUI;
		/// then a pending load. Keys pressed since the last frame are down in this frame only.
		/// </summary>
		public static void Step(double seconds)
		{
			frame++;
			Time.deltaTime = (float)(seconds * Time.timeScale);
			Time.now += seconds * Time.timeScale;
			Input.down.UnionWith(pressed);
			pressed.Clear();
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b && !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start", null);
			}
			Broadcast("Update");
			foreach (Routine routine in routines.ToList())
			{
				// A routine waits at least one frame, and WaitForSeconds until its scaled time is up.
				if (frame > routine.frame && Time.now >= routine.due - 1e-6 && routine.owner)
				{
					Advance(routine);
				}
			}
			Broadcast("LateUpdate");
			Drawn.Clear();
			Broadcast("OnGUI");
			clicked = null;
			Input.down.Clear();
			if (pendingLoad != null)
			{
				string name = pendingLoad;
				pendingLoad = null;
				Load(name);
			}
		}

		/// <summary>
		/// The key is down in the next frame.
		/// </summary>
		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		/// <summary>
		/// Holds the axis at that value until it is set again.
		/// </summary>
		public static void Axis(string name, float value)
		{
			Input.axes[name] = value;
		}

		/// <summary>
		/// The button with that text answers true in the next OnGUI pass.
		/// </summary>
		public static void Click(string text)
		{
			clicked = text;
		}

		/// <summary>
		/// The mover touches the other object. When either collider is a trigger, both objects'
		/// scripts get OnTriggerEnter with the other's collider, else OnCollisionEnter. Nothing
		/// happens unless both colliders are there and enabled.
		/// </summary>
		public static void Contact(GameObject mover, GameObject touched)
		{
			Collider a = mover.collider;
			Collider b = touched.collider;
			if (!a || !b || !a.enabled || !b.enabled)
			{
				return;
			}
			string message = a.isTrigger || b.isTrigger ? "OnTriggerEnter" : "OnCollisionEnter";
			foreach (Component script in touched.components.ToList())
			{
				Send(script, message, a);
			}
			foreach (Component script in mover.components.ToList())
			{
				Send(script, message, b);
			}
		}

		/// <summary>
		/// Removes the object and its children from the scene; their coroutines stop and OnDisable
		/// runs.
		/// </summary>
		internal static void Remove(GameObject gameObject)
		{
			foreach (Transform child in gameObject.transform.children.ToList())
			{
				Remove(child.gameObject);
			}
			objects.Remove(gameObject);
			if (gameObject.destroyed)
			{
				return;
			}
			foreach (Component component in gameObject.components)
			{
				Send(component, "OnDisable", null);
			}
			gameObject.destroyed = true;
			routines.RemoveAll(r => r.owner.gameObject == gameObject);
		}

		/// <summary>
		/// Calls the message on a script, with the argument when the method takes one; a message
		/// that returns IEnumerator runs as a coroutine. Exceptions go through to the host.
		/// </summary>
		internal static void Send(Component script, string message, object argument)
		{
			MethodInfo method = script is MonoBehaviour ? script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) : null;
			if (method == null)
			{
				return;
			}
			object[] arguments = method.GetParameters().Length == 0 ? null : new[] { argument };
			IEnumerator routine = method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null) as IEnumerator;
			if (routine != null)
			{
				StartCoroutine((MonoBehaviour)script, routine);
			}
		}

		/// <summary>
		/// Runs the coroutine at once up to its first yield.
		/// </summary>
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Advance(routine);
		}

		static void Advance(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frame;
			routine.due = Time.now + (wait == null ? 0 : wait.seconds);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour && behaviour.started)
				{
					Send(behaviour, message, null);
				}
			}
		}
	}
}
