/*
 * Checks Level01's rules: the question bank, the HUD, the clock with pause and quit, lap counting
 * and winning, the question signs, and the coins and rock falls in each lane. Tests use Level.Ask
 * to enter a sign and learn which lane it armed as wrong, then enter lanes, wait or press keys
 * with Game.Do and read the returned text. Level.Log is used where a message goes to the console
 * or the error log rather than to a label.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

public class LevelTests
{
	[Fact]
	public void QuestionBankReadsEveryLineOfTheShippedFile()
	{
		Play.Start("Level01");
		ScriptQuestions bank = Level.Script<ScriptQuestions>("myQuestions");
		string[] lines = File.ReadAllLines("questions.txt");
		// The bank keeps two parallel arrays with one entry for each line of questions.txt; the
		// first line reads back as its tf entry, a comma, then its question.
		Assert.Equal(lines.Length, bank.questions.length);
		Assert.Equal(lines.Length, bank.tf.length);
		Assert.Equal(lines[0], bank.tf[0] + "," + bank.questions[0]);
	}

	[Fact]
	public void HudShowsLapsTimeScoreAndEachMessageWhileItIsSet()
	{
		string shown = Play.Start("Level01");
		// The first frame shows 2 laps to go, a clock of 124 or 125 seconds and a score of 0.
		Assert.Contains("label(HUDText2): 2 Laps to go", shown);
		Assert.Contains("label(HUDText2): " + Level.Gui.timeCount + " Seconds Left", shown);
		Assert.InRange(Level.Gui.timeCount, 124, 125);
		Assert.Contains("label(HUDText1): 0", shown);
		ScriptGui gui = Level.Gui;
		gui.questionText = "Q?";
		gui.wrongText = "WRONG";
		gui.scoreText = "S";
		gui.bigScoreText = "B";
		gui.wayMark = "w";
		// Each message field set above shows its label on the next frame; wrongText and way are
		// checked only for their label, not their text.
		shown = Game.Do("wait 0");
		foreach (string label in new[] { "QuestionText): Q?", "wrongText): ", "scoreText): S", "bigScoreText): B", "way): " })
		{
			Assert.Contains("label(" + label, shown);
		}
	}

	[Fact]
	public void HudWithoutTextureLogsAndDrawsTheQuestionAlone()
	{
		Play.Start("Level01");
		Level.Gui.aTexture = null;
		Level.Gui.questionText = "Q?";
		// With no texture, the HUD logs that message and the drawn list holds only the question
		// label.
		Assert.Contains("Assign a Texture in the inspector.", Level.Log("wait 0"));
		Assert.Equal(new[] { "label(QuestionText): Q?" }, Host.Drawn);
	}

	[Fact]
	public void LapCounterCountsDownPausesOnPAndQuitsOnEscape()
	{
		Play.Start("Level01");
		int left = Level.Gui.timeCount;
		// The clock falls within a second. P shows Paused and sets the time scale to 0, so three
		// seconds change nothing; P again resumes at scale 1.
		Game.Do("wait 1");
		Assert.True(Level.Gui.timeCount < left);
		left = Level.Gui.timeCount;
		Assert.Contains("label(scoreText): Paused", Game.Do("key P"));
		Assert.Equal(0f, Time.timeScale);
		Game.Do("wait 3");
		Assert.Equal(left, Level.Gui.timeCount);
		Assert.DoesNotContain("Paused", Game.Do("key P"));
		Assert.Equal(1f, Time.timeScale);
		Game.Do("key P");
		// Escape, pressed while paused, loads the main menu with time running and sound on.
		Assert.StartsWith("scene ScreenMainMenu", Game.Do("key Escape"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void TimeOverLosesTwoSecondsLater()
	{
		Play.Start("Level01");
		Level.Script<ScriptLapCounter>("LapCounterTrigger").timeLimit = 0;
		// With the limit at 0, Time over shows, and the lose screen loads between 1.9 and 2.1
		// seconds later.
		Assert.Contains("label(scoreText): Time over", Game.Do("wait 1.9"));
		Assert.StartsWith("scene ScreenLose", Game.Do("wait 0.2"));
	}

	[Fact]
	public void PassingTheLineCountsLapsRearmsTheLevelAndWinsWithTheScore()
	{
		Play.Start("Level01");
		(string wrong, string right) = Level.Ask(1);
		// Hitting sign 1's wrong lane, Check1 and bridge_score leaves state that the next lap has
		// to reset.
		Game.Do("enter " + wrong);
		Game.Do("enter Check1");
		Game.Do("enter bridge_score");
		// A rock touching the lap line is expected not to count: the lap stays at 1.
		Host.Contact(Game.Named(wrong + "/rockcollision"), Game.Named("LapCounterTrigger"));
		Assert.Equal(1, Level.Script<ScriptLapCounter>("LapCounterTrigger").currentLap);
		Assert.Contains("label(scoreText): Lap2", Game.Do("enter LapCounterTrigger"));
		// Two seconds after Lap2, the rock fall is back at idle with animate 1, TriggerB is off
		// again and bridge_score is on.
		Game.Do("wait 2");
		Assert.Equal(1, Level.Script<Script_rock_fall>(wrong).animate);
		Assert.True(Game.Named(wrong).animation.IsPlaying("idle"));
		Assert.False(Level.On("Check1/TriggerB"));
		Assert.True(Level.On("bridge_score"));
		// The second pass completes the laps, and two seconds later the 10 points from
		// bridge_score are shown.
		Assert.Contains("label(scoreText): Laps Completed", Game.Do("enter LapCounterTrigger"));
		Assert.Contains("label(simple): Your Score is 10", Game.Do("wait 2"));
	}

	[Fact]
	public void QuestionSignArmsTheWrongLaneOncePerLapUntilTheBankIsEmpty()
	{
		Play.Start("Level01");
		Script_QColl sign = Level.Script<Script_QColl>("q1_collider");
		UnityScript.Lang.Array questions = Level.Script<ScriptQuestions>("myQuestions").questions;
		// Each round sets the sign back to lap 1 so it asks again. Asking takes one question out
		// of the bank, and a second entry in the same lap takes none. The wrong lane's rock and
		// rock collider are on along with the right lane's coin, and the other three are off.
		for (int left = questions.length - 1; left >= 0; left--)
		{
			sign.iLap = 1;
			(string wrong, string right) = Level.Ask(1);
			Assert.Equal(left, questions.length);
			Assert.True(Level.On(wrong) && Level.On(wrong + "/rockcollision") && Level.On(right + "/coin_collider"));
			Assert.False(Level.On(right) || Level.On(right + "/rockcollision") || Level.On(wrong + "/coin_collider"));
			Game.Do("enter q1_collider");
			Assert.Equal(left, questions.length);
		}
		sign.iLap = 1;
		// With the bank empty, one more entry logs Question Bank Depleted.
		Assert.Contains("Question Bank Depleted", Level.Log("enter q1_collider"));
	}

	[Fact]
	public void QuestionSignWithoutRoadBlocksArmsNoLane()
	{
		Play.Start("Level01");
		// With enableRoadBlock off, the wrong lane stays disarmed while the right lane's coin is
		// still armed.
		Level.Script<Script_QColl>("q2_collider").enableRoadBlock = false;
		(string wrong, string right) = Level.Ask(2);
		Assert.False(Level.On(wrong));
		Assert.True(Level.On(right + "/coin_collider"));
	}

	[Fact]
	public void CoinScoresOnceAddsTimeAndDisarmsTheOtherLane()
	{
		Play.Start("Level01");
		ScriptLapCounter counter = Level.Script<ScriptLapCounter>("LapCounterTrigger");
		int limit = counter.timeLimit;
		(string wrong, string right) = Level.Ask(1);
		// The coin pays 10 points and 5 seconds, clears the question and switches off the wrong
		// lane's rock. A second entry pays nothing, and the message goes within a second.
		string shown = Game.Do("enter " + right + "/coin_collider");
		Assert.Contains("label(scoreText): 10 points!", shown);
		Assert.Contains("sound coin_collider: coinSound", shown);
		Assert.Equal(limit + 5, counter.timeLimit);
		Assert.Equal("", Level.Gui.questionText);
		Assert.False(Level.On(wrong) || Level.On(wrong + "/rockcollision"));
		Game.Do("enter " + right + "/coin_collider");
		Assert.Equal(10, Level.Gui.score);
		Assert.DoesNotContain("scoreText", Game.Do("wait 1"));
	}

	[Fact]
	public void BigCoinShowsItsBigMessage()
	{
		Play.Start("Level01");
		(string wrong, string right) = Level.Ask(6);
		// Sign 6's coin is a big one: 20 points, shown in the big label.
		Assert.Contains("label(bigScoreText): 20 points!", Game.Do("enter " + right + "/coin_collider"));
		Assert.Equal(20, Level.Gui.score);
	}

	[Fact]
	public void ArmedRockFallDropsOneRockWarnsAndPutsTheJeepBack()
	{
		Play.Start("Level01");
		(string wrong, string right) = Level.Ask(1);
		// Entering the armed wrong lane shows the wrong label, plays its clip, spawns one rock and
		// plays fall clamped forever. The rock collider stays on and the other lane's coin goes
		// off.
		string shown = Game.Do("enter " + wrong);
		Assert.Contains("label(wrongText): ", shown);
		Assert.Contains("sound " + wrong + ": clip", shown);
		Assert.True(GameObject.Find("rock(Clone)"));
		Animation fall = Game.Named(wrong).animation;
		Assert.True(fall.IsPlaying("fall"));
		Assert.Equal(WrapMode.ClampForever, fall["fall"].wrapMode);
		Assert.True(Level.On(wrong + "/rockcollision"));
		Assert.False(Level.On(right + "/coin_collider"));
		// Re-entering plays no sound. Two seconds later the message is gone and the jeep is at (0,
		// 0, 70).
		Assert.DoesNotContain("sound", Game.Do("enter " + wrong));
		Assert.DoesNotContain("wrongText", Game.Do("wait 2"));
		Assert.Equal(new Vector3(0f, 0f, 70f), GameObject.Find("Prefab_jeep").transform.position);
		// The waypoint label is then on, off, on, off after 1, 2, 2.5 and 3.5 more seconds, as
		// after the bridge.
		string[] blinks = { Game.Do("wait 1"), Game.Do("wait 1"), Game.Do("wait 0.5"), Game.Do("wait 1") };
		Assert.Equal(new[] { true, false, true, false }, blinks.Select(b => b.Contains("label(way)")));
		Assert.DoesNotContain("sound", Game.Do("enter " + wrong));
	}
}
