using System;
using System.IO;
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

	/// <summary>
	/// The level: the HUD, the question bank, the lap counter, the jeep, and four question signs,
	/// each arming one of its two rock-fall lanes; then the direction check and the bridge score
	/// that the lap counter resets.
	/// </summary>
	static void Level01()
	{
		Make("myGui", null, typeof(ScriptGui));
		Get<ScriptQuestions>(Make("myQuestions", null, typeof(ScriptQuestions))).myTextFile =
			new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "questions.txt")));
		Get<ScriptLapCounter>(Trigger("LapCounterTrigger", null, typeof(ScriptLapCounter))).totalLaps = 2;
		GameObject jeep = Make("Prefab_jeep", null, typeof(Rigidbody));
		Make("CollidersMesh", jeep.transform, typeof(Collider));
		Transform rock = Make("rock", null).transform;
		foreach (int n in new[] { 1, 2, 3, 6 })
		{
			Script_rock_fall left = Lane("Prefab" + n + "_rock_fall_L", rock, n);
			Script_rock_fall right = Lane("Prefab" + n + "_rock_fall_R", rock, n);
			left.counterBlock = right.transform;
			right.counterBlock = left.transform;
			Sign("q" + n + "_collider", left.transform, right.transform);
		}
		GameObject check = Trigger("Check1", null, typeof(ScriptDirectionCheck));
		Make("TriggerB", check.transform, typeof(Collider), typeof(ScriptWrongDirectionMessage));
		Get<Script_bridge_score>(Trigger("bridge_score", null, typeof(AudioSource), typeof(Script_bridge_score))).timeIncrease = 5;
	}

	/// <summary>
	/// A rock-fall lane: its trigger, the rock's solid collider and the coin, which is off until a
	/// question sign arms it. Lane 6's coin is a big one.
	/// </summary>
	static Script_rock_fall Lane(string name, Transform rock, int n)
	{
		GameObject lane = Trigger(name, null, typeof(Animation), typeof(AudioSource), typeof(Script_rock_fall));
		Make("rockcollision", lane.transform, typeof(Collider));
		Script_score coin = Get<Script_score>(Trigger("coin_collider", lane.transform, typeof(AudioSource), typeof(Script_score)));
		coin.collider.enabled = false;
		coin.timeIncrease = 5;
		if (n == 6)
		{
			coin.scorePoint = 20;
			coin.bigScoreMessage = "20 points!";
		}
		Script_rock_fall fall = Get<Script_rock_fall>(lane);
		fall.prefab = rock;
		fall.restorePosition = new Vector3(0f, 0f, 100f * n - 30f);
		return fall;
	}

	/// <summary>
	/// A question sign's trigger and its sign board, whose "sign" shows which lane is true.
	/// </summary>
	static Script_QColl Sign(string name, Transform left, Transform right)
	{
		Script_QColl sign = Get<Script_QColl>(Trigger(name, null, typeof(Script_QColl)));
		sign.leftBlock = left;
		sign.rightBlock = right;
		sign.signBoard = Make(name.Replace("collider", "board"), null).transform;
		Make("sign", sign.signBoard, typeof(Renderer));
		return sign;
	}

	static GameObject Trigger(string name, Transform parent, params Type[] components)
	{
		GameObject made = Make(name, parent, components.Prepend(typeof(Collider)).ToArray());
		made.collider.isTrigger = true;
		return made;
	}

	static T Get<T>(GameObject holder) where T : Component
	{
		return (T)holder.GetComponent(typeof(T));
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
