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
	/// The level: the HUD, the question bank, the lap counter, the jeep with its sound objects, the
	/// guard rail, two cameras, water, a waterfall and the sign test; six question signs, each
	/// arming one of its two lanes: rock falls (signs 1, 2, 3, 6), the blocks before the bridge
	/// (sign 4) and the gold mine (sign 5); the bridge, its score, the direction check and the
	/// waypoints.
	/// </summary>
	static void Level01()
	{
		Make("myGui", null, typeof(ScriptGui));
		Get<ScriptQuestions>(Make("myQuestions", null, typeof(ScriptQuestions))).myTextFile =
			new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "questions.txt")));
		Get<ScriptLapCounter>(Trigger("LapCounterTrigger", null, typeof(ScriptLapCounter))).totalLaps = 2;
		GameObject jeep = Make("Prefab_jeep", null, typeof(Rigidbody));
		Get<Script_GuardRailCollision>(Make("CollidersMesh", jeep.transform, typeof(Collider), typeof(AudioSource), typeof(Script_GuardRailCollision))).ct = jeep.transform;
		Make("JeepEngine", jeep.transform, typeof(AudioSource), typeof(Rigidbody), typeof(Script_Jeep_engine));
		Make("JeepDirt", jeep.transform, typeof(AudioSource), typeof(Rigidbody), typeof(Script_Jeep_dirt));
		Make("JeepStart", jeep.transform, typeof(AudioSource), typeof(Script_Jeep_start));
		Get<Script_Jeep_wheels>(Make("JeepWheels", jeep.transform, typeof(AudioSource), typeof(Script_Jeep_wheels))).ct = jeep.transform;
		Make("Theme", jeep.transform, typeof(AudioSource), typeof(Rigidbody), typeof(Script_theme));
		Trigger("guard_rail", null);
		Get<SmoothFollow>(Make("Main Camera", null, typeof(Camera), typeof(SmoothFollow))).target = jeep.transform;
		SmoothLookAt look = Get<SmoothLookAt>(Make("LookAtCamera", null, typeof(Camera), typeof(SmoothLookAt)));
		look.target = jeep.transform;
		look.transform.position = new Vector3(0f, 0f, -20f);
		Make("water", null, typeof(Renderer), typeof(Script_water));
		Make("waterfall", null, typeof(Renderer), typeof(ScriptWaterfall));
		Script_Sign_test signTest = Get<Script_Sign_test>(Make("SignTest", null, typeof(Script_Sign_test)));
		signTest.signBoard = Make("sign_test_board", null).transform;
		Make("sign_mark", signTest.signBoard, typeof(Renderer));
		Transform rock = Make("rock", null).transform;
		foreach (int n in new[] { 1, 2, 3, 6 })
		{
			foreach (Script_rock_fall fall in Pair<Script_rock_fall>("Prefab" + n + "_rock_fall", n, typeof(Script_score)))
			{
				fall.prefab = rock;
				fall.restorePosition = new Vector3(0f, 0f, 100f * n - 30f);
				Script_score coin = Coin<Script_score>(fall);
				coin.timeIncrease = 5;
				if (n == 6)
				{
					coin.scorePoint = 20;
					coin.bigScoreMessage = "20 points!";
				}
			}
		}
		ScriptBridgeTrigger bridge = Get<ScriptBridgeTrigger>(Trigger("bridge_trigger", null, typeof(AudioSource), typeof(ScriptBridgeTrigger)));
		bridge.audio.clip = new AudioClip { name = "collapse" };
		bridge.prefab = Make("bridge_dust", null).transform;
		bridge.bridgeCollider = Make("bridge_collider", null, typeof(Collider)).transform;
		bridge.bridgeAnimated = Make("bridge_animated", null, typeof(Animation)).transform;
		bridge.restorePosition = new Vector3(0f, 0f, 370f);
		bridge.restoreRotation = new Vector3(0f, 90f, 0f);
		string pieces = "static remains _trigger _frag_054 _frag_056 _frag_057 _frag_061 _frag_062 _frag_063 _frag_064 _frag_068 _frag_069 _frag_070 _frag_071 "
			+ "_frag_073 _frag_074 _frag_076 _frag_077 _frag_082 _frag_088 _frag_093 _frag_094 _frag_099 _frag_100 _frag_101 _frag_102 _frag_106 _frag_107";
		foreach (string piece in pieces.Split(' '))
		{
			GameObject made = Make("bridge_" + piece, bridge.bridgeAnimated, typeof(Renderer), typeof(Collider));
			Get<Renderer>(made).enabled = made.collider.enabled = piece == "static";
		}
		foreach (ScriptBlockCollision block in Pair<ScriptBlockCollision>("Block", 4))
		{
			block.remoteTrigger = bridge.transform;
		}
		Transform dust = Make("gold_dust", null).transform;
		foreach (ScriptGoldMineBlockCollision miss in Pair<ScriptGoldMineBlockCollision>("GoldMine", 5, typeof(ScriptGoldMinePrize)))
		{
			ScriptGoldMinePrize prize = Coin<ScriptGoldMinePrize>(miss);
			prize.goldDustPrefab = dust;
			prize.timeIncrease = 10;
			prize.scorePoint = 30;
			prize.scoreMessage = "30 points!";
		}
		Get<Script_bridge_score>(Trigger("bridge_score", null, typeof(AudioSource), typeof(Script_bridge_score))).timeIncrease = 5;
		GameObject check = Trigger("Check1", null, typeof(ScriptDirectionCheck));
		Make("TriggerB", check.transform, typeof(Collider), typeof(ScriptWrongDirectionMessage));
		for (int n = 1; n <= 8; n++)
		{
			Get<WayP>(Trigger("WayPoint" + n, null, typeof(WayP))).no = n;
		}
	}

	/// <summary>
	/// The two lanes, NAME_L and NAME_R, that question sign qN arms: each a trigger with its
	/// script, the rock's solid collider and the coin, all off until the sign arms them. Each
	/// lane's script is handed the other lane as its counterBlock.
	/// </summary>
	static T[] Pair<T>(string name, int sign, params Type[] coin) where T : MonoBehaviour
	{
		T[] lanes = new[] { -5f, 5f }.Select(x =>
		{
			GameObject lane = Trigger(name + (x < 0 ? "_L" : "_R"), null, typeof(Animation), typeof(AudioSource), typeof(T));
			GameObject made = Trigger("coin_collider", lane.transform, coin.Prepend(typeof(AudioSource)).ToArray());
			lane.transform.position = made.transform.position = new Vector3(x, 0f, 100f * sign);
			lane.collider.enabled = made.collider.enabled = false;
			Make("rockcollision", lane.transform, typeof(Collider)).collider.enabled = false;
			return Get<T>(lane);
		}).ToArray();
		typeof(T).GetField("counterBlock").SetValue(lanes[0], lanes[1].transform);
		typeof(T).GetField("counterBlock").SetValue(lanes[1], lanes[0].transform);
		Sign("q" + sign + "_collider", lanes[0].transform, lanes[1].transform);
		return lanes;
	}

	static T Coin<T>(Component lane) where T : Component
	{
		return Get<T>(lane.transform.Find("coin_collider").gameObject);
	}

	/// <summary>
	/// A question sign's trigger and its sign board, whose "sign" shows which lane is true.
	/// </summary>
	static void Sign(string name, Transform left, Transform right)
	{
		Script_QColl sign = Get<Script_QColl>(Trigger(name, null, typeof(Script_QColl)));
		sign.leftBlock = left;
		sign.rightBlock = right;
		sign.signBoard = Make(name.Replace("collider", "board"), null).transform;
		Make("sign", sign.signBoard, typeof(Renderer));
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
