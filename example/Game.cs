using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandIn;

/// <summary>
/// The host's commands: each acts, runs a frame (or as many as a wait takes) and answers the scene's
/// name, what OnGUI drew and the sounds that started.
/// </summary>
public static class Game
{
	const double FrameTime = 0.02;
	const string Usage = "commands: click TEXT | key NAME | axis NAME VALUE | speed N | enter NAME | wait SECONDS | show NAME";

	/// <summary>
	/// Loads the scene and runs its first frame.
	/// </summary>
	public static string Start(string scene)
	{
		Scenes.Register();
		Host.Load(scene);
		Frame();
		return Report();
	}

	public static string Do(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		int cut = argument.LastIndexOf(' ');
		GameObject named = Named(argument);
		GameObject jeep = GameObject.Find("Prefab_jeep");
		float number;
		KeyCode key;
		switch (words[0])
		{
			case "click":
				Host.Click(argument);
				break;
			case "key" when Enum.TryParse(argument, true, out key):
				Host.Press(key);
				break;
			case "axis" when cut > 0 && Number(argument.Substring(cut + 1), out number):
				Host.Axis(argument.Substring(0, cut), number);
				break;
			case "speed" when Number(argument, out number) && jeep:
				foreach (Rigidbody body in Tree(jeep.transform).Select(t => t.rigidbody).Where(b => b))
				{
					body.velocity = body.transform.forward * number;
				}
				break;
			case "enter" when jeep && named:
				Host.Contact(jeep.transform.Find("CollidersMesh").gameObject, named);
				break;
			case "wait" when Number(argument, out number):
				for (int i = 1; i < Math.Round(number / FrameTime); i++)
				{
					Frame();
				}
				break;
			case "show" when named:
				return Show(named);
			default:
				return Usage + "; no such key, number or object in: " + line.Trim();
		}
		Frame();
		return Report();
	}

	/// <summary>
	/// The object at a path such as "Prefab1_rock_fall_L/coin_collider": a root found by name, then
	/// a child at each step; null when there is none.
	/// </summary>
	public static GameObject Named(string path)
	{
		string[] steps = path.Split('/');
		Transform found = GameObject.Find(steps[0]) ? GameObject.Find(steps[0]).transform : null;
		foreach (string step in steps.Skip(1))
		{
			found = found ? found.Find(step) : null;
		}
		return found ? found.gameObject : null;
	}

	/// <summary>
	/// A frame that loads a scene is followed by the new scene's first frame, so that the answer
	/// shows the scene that is now up.
	/// </summary>
	static void Frame()
	{
		string scene = Host.Scene;
		Host.Step(FrameTime);
		if (Host.Scene != scene)
		{
			Host.Step(FrameTime);
		}
	}

	static string Report()
	{
		string report = string.Join(Environment.NewLine, new[] { "scene " + Host.Scene }
			.Concat(Host.Drawn.Select(d => "  " + d))
			.Concat(Host.Sounds.Select(s => "  sound " + s)));
		Host.Sounds.Clear();
		return report;
	}

	/// <summary>
	/// The object's pose, then each component: an engine part's own properties, a script's public
	/// fields.
	/// </summary>
	static string Show(GameObject shown)
	{
		List<string> lines = new List<string> { shown.name + " at " + shown.transform.position + " turned " + shown.transform.eulerAngles };
		foreach (Component part in shown.GetComponents(typeof(Component)).Where(c => !(c is Transform)))
		{
			Type kind = part.GetType();
			IEnumerable<string> state = part is MonoBehaviour
				? kind.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(f => f.Name + " " + Text(f.GetValue(part)))
				: kind.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name + " " + Text(p.GetValue(part)));
			if (part is Animation)
			{
				state = new[] { "playing " + string.Join(", ", new[] { "idle", "fall", "Take 001" }.Where(((Animation)part).IsPlaying)) };
			}
			lines.Add("  " + kind.Name + ": " + string.Join(", ", state));
		}
		return string.Join(Environment.NewLine, lines);
	}

	static string Text(object value)
	{
		if (value is Material)
		{
			return "offset " + ((Material)value).GetTextureOffset("_MainTex");
		}
		if (value is UnityScript.Lang.Array)
		{
			return ((UnityScript.Lang.Array)value).length + " items";
		}
		if (value is UnityEngine.Object)
		{
			return (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "none";
		}
		return value == null ? "none" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	static bool Number(string text, out float number)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
	}

	static IEnumerable<Transform> Tree(Transform root)
	{
		return new[] { root }.Concat(root.Cast<Transform>().SelectMany(Tree));
	}
}
