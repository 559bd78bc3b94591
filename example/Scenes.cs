using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandIn;

/// <summary>
/// The six scenes that the scripts load by name, built in code with the objects, names and wiring
/// that the scripts look up or are handed. Textures, skins, clips and prefabs are blank placeholders.
/// </summary>
public static class Scenes
{
	static readonly Type[] Assets = { typeof(Texture), typeof(Texture2D), typeof(GUISkin), typeof(AudioClip) };

	public static void Register()
	{
		Host.Register("ScreenMainMenu", () => Make("GUI", null, typeof(ScriptMainMenu), typeof(AudioSource)));
		Host.Register("Instructions", () => Make("GUI", null, typeof(ScriptInstructions), typeof(AudioSource)));
		Host.Register("Credits", () => Make("GUI", null, typeof(ScriptCredits), typeof(AudioSource)));
		Host.Register("ScreenWin", () => Make("GUI", null, typeof(ScriptWinMenu), typeof(AudioSource)));
		Host.Register("ScreenLose", () => Make("GUI", null, typeof(ScriptLoseMenu), typeof(AudioSource)));
		Host.Register("Level01", Level01);
	}

	static void Level01()
	{
	}

	/// <summary>
	/// An object with these components under the parent; each script's texture, skin and clip
	/// fields get a blank placeholder named after the field.
	/// </summary>
	static GameObject Make(string name, Transform parent, params Type[] components)
	{
		GameObject made = new GameObject(name, components);
		made.transform.parent = parent;
		foreach (MonoBehaviour script in made.GetComponents(typeof(MonoBehaviour)))
		{
			foreach (FieldInfo field in script.GetType().GetFields().Where(f => Assets.Contains(f.FieldType)))
			{
				UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				blank.name = field.Name;
				field.SetValue(script, blank);
			}
		}
		return made;
	}
}
