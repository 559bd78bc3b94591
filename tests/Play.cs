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
