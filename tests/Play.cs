using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene at a time, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>
	/// Starts the example's scene afresh, with time running and sound on.
	/// </summary>
	public static string Start(string scene)
	{
		Time.timeScale = 1f;
		AudioListener.pause = false;
		return Game.Start(scene);
	}
}

static class Level
{
	public static T Script<T>(string path) where T : Component
	{
		return (T)Game.Named(path).GetComponent(typeof(T));
	}

	public static ScriptGui Gui
	{
		get { return Script<ScriptGui>("myGui"); }
	}

	/// <summary>
	/// What the command printed to the console and the error log.
	/// </summary>
	public static string Log(string command)
	{
		StringWriter log = new StringWriter();
		TextWriter output = Console.Out, error = Console.Error;
		Console.SetOut(log);
		Console.SetError(log);
		try
		{
			Game.Do(command);
		}
		finally
		{
			Console.SetOut(output);
			Console.SetError(error);
		}
		return log.ToString();
	}

	public static bool On(string path)
	{
		return Game.Named(path).collider.enabled;
	}

	/// <summary>
	/// Takes the question at the sign and answers which of its lanes is armed as wrong and which
	/// holds the coin, after checking that the sign says it the same way for every question: half
	/// 0.5 of the sign when a true answer is the left lane's, else half 0.
	/// </summary>
	public static (string wrong, string right) Ask(int sign)
	{
		Game.Do("enter q" + sign + "_collider");
		string question = Gui.questionText;
		bool isTrue = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "questions.txt")).Contains("1," + question);
		bool half = Script<Renderer>("q" + sign + "_board/sign").material.GetTextureOffset("_MainTex").x == 0.5f;
		Script_QColl lanes = Script<Script_QColl>("q" + sign + "_collider");
		string left = lanes.leftBlock.name, right = lanes.rightBlock.name;
		return isTrue == half ? (left, right) : (right, left);
	}
}
