/*
 * Coin pickup: on entry it finds the Script_rock_fall on its root object and disables that trap's
 * counterBlock collider and rockcollision child. It turns its own collider off and plays a sound.
 * It adds timeIncrease to the lap time limit and scorePoint to the GUI score, then flashes a
 * message for one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Script_score : MonoBehaviour {
		
	
	GameObject gTarget;
	GameObject cTarget;
	GameObject lapCounterTarget;
	
	public AudioClip coinSound;
	
	public int scorePoint = 10;
	public int timeIncrease;
	public string scoreMessage = "10 points!";
	public string bigScoreMessage = "";
/*_______________________________________________________________*/
	public void Start () {
		
	}
/*_______________________________________________________________*/	
	// Update is called once per frame
	public void Update () {
		
	}
/*_______________________________________________________________*/		
	public IEnumerator OnTriggerEnter () {
		
		cTarget = GameObject.Find(transform.root.name);
		
		
		((Script_rock_fall)cTarget.GetComponent(typeof(Script_rock_fall))).counterBlock.collider.enabled = false;
		((Script_rock_fall)cTarget.GetComponent(typeof(Script_rock_fall))).counterBlock.Find("rockcollision").collider.enabled = false;
		
		// Turning its own collider off before any wait keeps a second entry from scoring again.
		collider.enabled = false;
		audio.PlayOneShot(coinSound);
		
		
		lapCounterTarget = GameObject.Find("LapCounterTrigger");
		((ScriptLapCounter)lapCounterTarget.GetComponent(typeof(ScriptLapCounter))).timeLimit += timeIncrease;
		
		gTarget = GameObject.Find("myGui");
		((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).score += scorePoint;
		((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).questionText = "";
		
		// Values above 10 show bigScoreMessage in bigScoreText; 10 or less use scoreText, so the
		// default 10 shows "10 points!".
		if(scorePoint > 10) {
			 ((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).bigScoreText = bigScoreMessage;
			 yield return new WaitForSeconds(1);
			 ((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).bigScoreText = "";
		} else {
			 ((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).scoreText = scoreMessage;
			 yield return new WaitForSeconds(1);
			 ((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).scoreText = "";
		}
	}
}
