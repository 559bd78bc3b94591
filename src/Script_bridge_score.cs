/*
 * Score trigger: the first entry disables its own collider so it counts once, plays the coin
 * sound, adds timeIncrease to ScriptLapCounter's limit and scorePoint to the HUD score, clears the
 * question and shows scoreMessage for one second. ScriptLapCounter turns the collider of
 * "bridge_score" back on at each lap crossing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Script_bridge_score : MonoBehaviour
{
	private GameObject gTarget;
	private GameObject lapCounterTarget;
	public int scorePoint = 10;
	public AudioClip coinSound;
	public int timeIncrease;
	public string scoreMessage = "10 points!";
	
	public void Start ()
	{
	
	}
	
	public void Update ()
	{
	
	}
	
	public IEnumerator OnTriggerEnter ()
	{
		collider.enabled = false;
		audio.PlayOneShot (coinSound);
		lapCounterTarget = GameObject.Find ("LapCounterTrigger");
		(lapCounterTarget.GetComponent (typeof(ScriptLapCounter)) as ScriptLapCounter).timeLimit = (lapCounterTarget.GetComponent (typeof(ScriptLapCounter)) as ScriptLapCounter).timeLimit + timeIncrease;
		gTarget = GameObject.Find ("myGui");
		(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).score = (gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).score + scorePoint;
		(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).questionText = "";
		(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).bigScoreText = scoreMessage;
		yield return new WaitForSeconds (1);
		(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).bigScoreText = "";
	}
	
}
