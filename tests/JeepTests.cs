/*
 * Checks the jeep's sounds, the follow and look-at cameras, the scrolling water and the test sign
 * in Level01. Tests drive speed, keys and axes with Game.Do and then read AudioSource, Camera and
 * Renderer components by path through Level.Script. Sound answers the AudioSource on a named child
 * of Prefab_jeep, so a test can read its loop, volume and pitch after setting a speed.
 */
using UnityEngine;
using Xunit;

public class JeepTests
{
	static AudioSource Sound(string part)
	{
		return Level.Script<AudioSource>("Prefab_jeep/" + part);
	}

	[Fact]
	public void EngineLoopsFollowsSpeedAndPausesAllAudioOnP()
	{
		// The engine clip starts with the scene; at speed 10 its volume is 0.5 and its pitch 1, to
		// four places. Each press of P toggles AudioListener.pause.
		Assert.Contains("sound JeepEngine: jeepEngine", Play.Start("Level01"));
		Game.Do("speed 10");
		Assert.True(Sound("JeepEngine").loop);
		Assert.Equal(0.5f, Sound("JeepEngine").volume, 4);
		Assert.Equal(1f, Sound("JeepEngine").pitch, 4);
		Game.Do("key P");
		Assert.True(AudioListener.pause);
		Game.Do("key P");
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void DirtLoopsAndIsFullFromTwentyFive()
	{
		// The dirt clip's volume is 0.4 at speed 10 and 1 at speed 30.
		Assert.Contains("sound JeepDirt: jeepDirt", Play.Start("Level01"));
		Game.Do("speed 10");
		Assert.True(Sound("JeepDirt").loop);
		Assert.Equal(0.4f, Sound("JeepDirt").volume, 4);
		Game.Do("speed 30");
		Assert.Equal(1f, Sound("JeepDirt").volume);
	}

	[Fact]
	public void StartPlaysOnceAtFullVolume()
	{
		// The start clip has loop off and plays at full volume, and no later frame starts it
		// again.
		Assert.Contains("sound JeepStart: jeepStart", Play.Start("Level01"));
		Assert.False(Sound("JeepStart").loop);
		Assert.Equal(1f, Sound("JeepStart").volume);
		Assert.DoesNotContain("jeepStart", Game.Do("wait 1"));
	}

	[Fact]
	public void WheelsSkidOnATurnAboveTwentyFiveAndBrakeOnDownOrSpace()
	{
		// At speed 20 a turn key plays no skid. At 30 the left key plays jeepSkid at volume 0.3,
		// and both DownArrow and Space play the brake clip.
		Play.Start("Level01");
		Game.Do("speed 20");
		Assert.DoesNotContain("jeepSkid", Game.Do("key RightArrow"));
		Game.Do("speed 30");
		Assert.Contains("sound JeepWheels: jeepSkid", Game.Do("key LeftArrow"));
		Assert.Equal(0.3f, Sound("JeepWheels").volume, 4);
		Assert.Contains("sound JeepWheels: jeepBrake", Game.Do("key DownArrow"));
		Assert.Contains("sound JeepWheels: jeepBrake", Game.Do("key Space"));
	}

	[Fact]
	public void GuardRailScrapesAboveFifteen()
	{
		// Entering guard_rail plays the scrape on CollidersMesh at speed 20 but not at 10.
		Play.Start("Level01");
		Game.Do("speed 10");
		Assert.DoesNotContain("scrape", Game.Do("enter guard_rail"));
		Game.Do("speed 20");
		Assert.Contains("sound CollidersMesh: scrape", Game.Do("enter guard_rail"));
	}

	[Fact]
	public void ThemeLoopsAndIsFullFromTen()
	{
		// The theme's volume is 0.5 at speed 5 and 1 at 12.
		Assert.Contains("sound Theme: theme", Play.Start("Level01"));
		Game.Do("speed 5");
		Assert.True(Sound("Theme").loop);
		Assert.Equal(0.5f, Sound("Theme").volume, 4);
		Game.Do("speed 12");
		Assert.Equal(1f, Sound("Theme").volume);
	}

	[Fact]
	public void FollowCameraSettlesBehindAndAboveTheJeepLookingAtIt()
	{
		Play.Start("Level01");
		Transform jeep = GameObject.Find("Prefab_jeep").transform;
		Transform camera = GameObject.Find("Main Camera").transform;
		// The jeep is at x 100, turned to face +x. After six seconds the camera sits 10 behind and
		// 5 above, at (90, 5, 0), looking along (10, -2.5, 0) at a point 2.5 above the jeep.
		jeep.position = new Vector3(100f, 0f, 0f);
		jeep.eulerAngles = new Vector3(0f, 90f, 0f);
		Game.Do("wait 6");
		Near(new Vector3(90f, 5f, 0f), camera.position);
		Near(new Vector3(10f, -2.5f, 0f).normalized, camera.forward);
		// With no target the camera stays where it is, even when the jeep moves.
		Level.Script<SmoothFollow>("Main Camera").target = null;
		jeep.position = Vector3.zero;
		Game.Do("wait 1");
		Near(new Vector3(90f, 5f, 0f), camera.position);
	}

	[Fact]
	public void LookAtCameraFacesItsTargetMovesOnTheAxesAndZooms()
	{
		Play.Start("Level01");
		Transform camera = GameObject.Find("LookAtCamera").transform;
		// Each axis is held at 1 for a second and then released. Three seconds later the camera is
		// expected at x and y above 1.5 and z above -19, facing the origin.
		foreach (string axis in new[] { "Sideways", "Upwards", "Forwards" })
		{
			Game.Do("axis " + axis + " 1");
			Game.Do("wait 1");
			Game.Do("axis " + axis + " 0");
		}
		Game.Do("wait 3");
		Assert.True(camera.position.x > 1.5f && camera.position.y > 1.5f && camera.position.z > -19f);
		Near((Vector3.zero - camera.position).normalized, camera.forward);
		Camera lens = Level.Script<Camera>("LookAtCamera");
		// Scroll held at 1 for three seconds brings the field of view down to 10, to one place;
		// Escape puts it back to 60.
		Game.Do("axis Mouse ScrollWheel 1");
		Game.Do("wait 3");
		Assert.Equal(10f, lens.fieldOfView, 1);
		Game.Do("axis Mouse ScrollWheel 0");
		Game.Do("key Escape");
		Assert.Equal(60f, lens.fieldOfView);
	}

	[Fact]
	public void WaterAndWaterfallScrollWithTime()
	{
		Play.Start("Level01");
		Game.Do("wait 1");
		// Offsets grow with Time.time. The water moves 0.1 per second on both textures, negative
		// on x, and the waterfall moves 0.5 per second on y only.
		float t = Time.time;
		Material water = Level.Script<Renderer>("water").material;
		Assert.Equal(new Vector2(-t * 0.1f, t * 0.1f), water.GetTextureOffset("_MainTex"));
		Assert.Equal(new Vector2(-t * 0.1f, t * 0.1f), water.GetTextureOffset("_BumpMap"));
		Assert.Equal(new Vector2(0f, t * 0.5f), Level.Script<Renderer>("waterfall").material.GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void SignTestShowsTheHalfOfTheArrowKey()
	{
		Play.Start("Level01");
		Material mark = Level.Script<Renderer>("sign_test_board/sign_mark").material;
		// RightArrow shifts the mark's texture to half 0.5 and LeftArrow to half 0.
		Game.Do("key RightArrow");
		Assert.Equal(0.5f, mark.GetTextureOffset("_MainTex").x);
		Game.Do("key LeftArrow");
		Assert.Equal(0f, mark.GetTextureOffset("_MainTex").x);
	}

	/// <summary>
	/// Compares each axis to two decimal places, so camera poses reached by smoothing only need to
	/// be close.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 2);
		Assert.Equal(expected.y, actual.y, 2);
		Assert.Equal(expected.z, actual.z, 2);
	}
}
