/*
 * Checks the bridge, gold-mine, waypoint and direction triggers of Level01. Each test begins with
 * Play.Start, which resets the time scale and audio pause before the scene loads, then sends
 * commands through Game.Do and reads the returned text for "label(...)" and "sound ...: ..."
 * entries. Level.Ask enters a question sign and names its wrong and right lanes, so a test can arm
 * a lane before driving into it. Level.On answers whether the named object's collider is enabled.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BridgeTests
{
	[Fact]
	public void BlockArmsTheBridgeAndTakesTheOtherCoinAway()
	{
		Play.Start("Level01");
		(string wrong, string right) = Level.Ask(4);
		// Sign 4's wrong lane is expected to arm the bridge trigger, which is off until then;
		// entering that lane also switches off the coin in the other lane and clears the question.
		Assert.False(Level.On("bridge_trigger"));
		Game.Do("enter " + wrong);
		Assert.True(Level.On("bridge_trigger"));
		Assert.False(Level.On(right + "/coin_collider"));
		Assert.Equal("", Level.Gui.questionText);
	}

	[Fact]
	public void BridgeCollapsesInSlowMotionThenIsRebuiltWithTheJeepPutBack()
	{
		Play.Start("Level01");
		(string wrong, string right) = Level.Ask(4);
		Game.Do("enter " + wrong);
		Game.Do("speed 20");
		string shown = Game.Do("enter bridge_trigger");
		Transform bridge = Game.Named("bridge_animated").transform;
		// The pieces are the animated bridge's children other than bridge_static, read through
		// Transform's foreach over its children; they show and collide only while the bridge
		// collapses.
		Transform[] pieces = bridge.Cast<Transform>().Where(p => p.name != "bridge_static").ToArray();
		Assert.Contains("sound bridge_trigger: collapse", shown);
		Assert.Contains("label(wrongText): ", shown);
		Assert.True(GameObject.Find("bridge_dust(Clone)"));
		Assert.False(Level.On("bridge_collider") || bridge.Find("bridge_static").renderer.enabled);
		Assert.All(pieces, p => Assert.True(p.renderer.enabled && p.collider.enabled));
		// The collapse slows time to 0.3 and plays the Take 001 clip on the bridge.
		Assert.Equal(0.3f, Time.timeScale);
		Assert.True(bridge.animation.IsPlaying("Take 001"));
		// The wrong label still shows 6.6 seconds after the collapse and is gone 0.1 later, with
		// the time scale back at 1.
		Assert.Contains("label(wrongText): ", Game.Do("wait 6.6"));
		Assert.DoesNotContain("wrongText", Game.Do("wait 0.1"));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Level.On("bridge_collider") && bridge.Find("bridge_static").renderer.enabled);
		Assert.All(pieces, p => Assert.False(p.renderer.enabled || p.collider.enabled));
		// Rebuilding sets sign 4's lap back to 1 and the waypoint to 7. It also puts the jeep at
		// rest at (0, 0, 370), turned 90 degrees about y.
		Assert.Equal(1, Level.Script<Script_QColl>("q4_collider").iLap);
		Assert.Equal(7, Level.Gui.wayPoint);
		Transform jeep = GameObject.Find("Prefab_jeep").transform;
		Assert.Equal(Vector3.zero, jeep.rigidbody.velocity);
		Assert.Equal(new Vector3(0f, 0f, 370f), jeep.position);
		Assert.Equal(90f, jeep.eulerAngles.y, 3);
		// Waits add up to 1, 2, 2.5 and 3.5 seconds, and the waypoint label is expected on, off,
		// on, off at those times.
		string[] blinks = { Game.Do("wait 1"), Game.Do("wait 1"), Game.Do("wait 0.5"), Game.Do("wait 1") };
		Assert.Equal(new[] { true, false, true, false }, blinks.Select(b => b.Contains("label(way)")));
	}

	[Fact]
	public void BridgeScoreScoresOnce()
	{
		Play.Start("Level01");
		ScriptLapCounter counter = Level.Script<ScriptLapCounter>("LapCounterTrigger");
		int limit = counter.timeLimit;
		// A question is set first so the test can see that the bonus clears it.
		Level.Gui.questionText = "Q?";
		string shown = Game.Do("enter bridge_score");
		// bridge_score pays 10 points in the big label and adds 5 seconds to the time limit.
		Assert.Contains("label(bigScoreText): 10 points!", shown);
		Assert.Contains("sound bridge_score: coinSound", shown);
		Assert.Equal(limit + 5, counter.timeLimit);
		Assert.Equal("", Level.Gui.questionText);
		// A second entry pays nothing: the score stays at 10.
		Game.Do("enter bridge_score");
		Assert.Equal(10, Level.Gui.score);
		Assert.DoesNotContain("bigScoreText", Game.Do("wait 1"));
	}

	[Fact]
	public void GoldMinePrizePaysOnceAndItsDustGoesElevenSecondsLater()
	{
		Play.Start("Level01");
		ScriptLapCounter counter = Level.Script<ScriptLapCounter>("LapCounterTrigger");
		int limit = counter.timeLimit;
		(string wrong, string right) = Level.Ask(5);
		string shown = Game.Do("enter " + right + "/coin_collider");
		Assert.Contains("label(bigScoreText): 30 points!", shown);
		Assert.Contains("sound coin_collider: coinSound", shown);
		// The gold dust appears 10 up and 20 along z from the coin collider.
		Assert.Equal(Game.Named(right + "/coin_collider").transform.position + new Vector3(0f, 10f, 20f), GameObject.Find("gold_dust(Clone)").transform.position);
		Assert.Equal(limit + 10, counter.timeLimit);
		Assert.Equal("", Level.Gui.questionText);
		Game.Do("enter " + right + "/coin_collider");
		Assert.Equal(30, Level.Gui.score);
		Assert.DoesNotContain("bigScoreText", Game.Do("wait 1"));
		// The dust is still there 10.9 seconds after the take (1 + 9.9) and gone at 11.1.
		Game.Do("wait 9.9");
		Assert.True(GameObject.Find("gold_dust(Clone)"));
		Game.Do("wait 0.2");
		Assert.False(GameObject.Find("gold_dust(Clone)"));
	}

	[Fact]
	public void GoldMineMissTakesThePrizeAwayAndSaysSoEachTime()
	{
		// Entering sign 5's wrong lane switches off the right lane's coin and clears the question.
		// Missed Gold! goes within a second and comes back on each entry.
		Play.Start("Level01");
		(string wrong, string right) = Level.Ask(5);
		Assert.Contains("label(scoreText): Missed Gold!", Game.Do("enter " + wrong));
		Assert.False(Level.On(right + "/coin_collider"));
		Assert.Equal("", Level.Gui.questionText);
		Assert.DoesNotContain("Missed Gold!", Game.Do("wait 1"));
		Assert.Contains("label(scoreText): Missed Gold!", Game.Do("enter " + wrong));
	}

	[Fact]
	public void WaypointPassedBackwardsWarnsForTwoSeconds()
	{
		// Waypoints taken in order raise wayPoint to 3. Going back to 1 shows Wrong Direction! for
		// two seconds (still there at 1.9, gone at 2.1) and sets wayPoint to 1.
		Play.Start("Level01");
		Assert.DoesNotContain("Wrong Direction!", Game.Do("enter WayPoint2"));
		Assert.DoesNotContain("Wrong Direction!", Game.Do("enter WayPoint3"));
		Assert.Equal(3, Level.Gui.wayPoint);
		Assert.Contains("label(scoreText): Wrong Direction!", Game.Do("enter WayPoint1"));
		Assert.Contains("Wrong Direction!", Game.Do("wait 1.9"));
		Assert.DoesNotContain("Wrong Direction!", Game.Do("wait 0.2"));
		Assert.Equal(1, Level.Gui.wayPoint);
	}

	[Fact]
	public void DirectionCheckTurnsTriggerBOn()
	{
		// Check1 arms its TriggerB child, which is off at the start.
		Play.Start("Level01");
		Assert.False(Level.On("Check1/TriggerB"));
		Game.Do("enter Check1");
		Assert.True(Level.On("Check1/TriggerB"));
	}

	[Fact]
	public void WrongDirectionWallWarnsForASecond()
	{
		Play.Start("Level01");
		Game.Do("enter Check1");
		// TriggerB, once armed, warns for less than a second.
		Assert.Contains("label(scoreText): Wrong Direction!", Game.Do("enter Check1/TriggerB"));
		Assert.DoesNotContain("Wrong Direction!", Game.Do("wait 1"));
	}
}
