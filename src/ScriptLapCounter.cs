/*
 * Runs the race clock and the lap count. Each frame it turns the start time and a limit that score
 * triggers can raise into whole seconds left, writes laps and seconds remaining into the ScriptGui
 * on "myGui", and handles the Escape and P keys. Crossing the collider named "CollidersMesh"
 * advances the lap, ends the race after the last lap, and resets the rock falls and score
 * colliders. A count at or below zero leads to the lose screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScriptLapCounter : MonoBehaviour
{
	public int currentLap;
	public GameObject gTarget;
	public int questionCount;
	public int timeCounter;
	public int totalLaps = 1;
	public int timeLimit = 125;
	public int startTime;
	
	public void Start ()
	{
		currentLap = 1;
		gTarget = GameObject.Find ("myGui");
		startTime = (int)Time.time;
	}
	
	public void Update ()
	{
		// Example: timeLimit 125, startTime 3 and Time.time 50.7 give (int)77.3, so 77 seconds;
		// with totalLaps 1 and currentLap 1 the HUD shows 1 lap to go. Time.time stops while
		// timeScale is 0, so pausing freezes the count.
		timeCounter = (int)(timeLimit - Time.time + startTime);
		(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).lapCount = (totalLaps + 1) -currentLap;
		(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).timeCount = timeCounter;
		StartCoroutine (tcheck (timeCounter));
		
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			// Leaving while paused or in slow motion must not carry the stopped time and sound
			// into the next game.
			Time.timeScale = 1;
			AudioListener.pause = false;
			Application.LoadLevel ("ScreenMainMenu");
		}
		
		// P switches timeScale between 0 and 1 and reuses the score message slot for "Paused".
		// Script_Jeep_engine pauses the audio on the same key.
		if (Input.GetKeyDown (KeyCode.P))
			
			if (Time.timeScale != 0)
			{
				Time.timeScale = 0;
				(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).scoreText = "Paused";
			}
			else
			{
				Time.timeScale = 1;
				(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).scoreText = "";
			}
		
	}
	
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.name == "CollidersMesh")
		{
			// With totalLaps 1, the first crossing makes currentLap 2, which exceeds totalLaps and
			// ends the race.
			currentLap ++;
			
			if (currentLap > totalLaps)
			{
				(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).scoreText = "Laps Completed";
				yield return new WaitForSeconds (2);
				Application.LoadLevel ("ScreenWin");
				// Saved under "Score" for ScriptWinMenu to read back.
				PlayerPrefs.SetInt ("Score", (gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).score);

			}
			else
			{
				(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).wayPoint = 1;
				(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).scoreText = "Lap" + currentLap;
				yield return new WaitForSeconds (2);
				(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).scoreText = "";
				
			}
			//animating check points
			GameObject.Find ("Prefab1_rock_fall_L").animation.Play ("idle");
			(GameObject.Find ("Prefab1_rock_fall_L").GetComponent (typeof(Script_rock_fall)) as Script_rock_fall).animate = 1;
			
			GameObject.Find ("Prefab1_rock_fall_R").animation.Play ("idle");
			(GameObject.Find ("Prefab1_rock_fall_R").GetComponent (typeof(Script_rock_fall)) as Script_rock_fall).animate = 1;
			
			GameObject.Find ("Prefab2_rock_fall_L").animation.Play ("idle");
			(GameObject.Find ("Prefab2_rock_fall_L").GetComponent (typeof(Script_rock_fall)) as Script_rock_fall).animate = 1; 
			
			GameObject.Find ("Prefab2_rock_fall_R").animation.Play ("idle");
			(GameObject.Find ("Prefab2_rock_fall_R").GetComponent (typeof(Script_rock_fall)) as Script_rock_fall).animate = 1;
			
			GameObject.Find ("Prefab3_rock_fall_L").animation.Play ("idle");
			(GameObject.Find ("Prefab3_rock_fall_L").GetComponent (typeof(Script_rock_fall)) as Script_rock_fall).animate = 1;
			
			GameObject.Find ("Prefab3_rock_fall_R").animation.Play ("idle");
			(GameObject.Find ("Prefab3_rock_fall_R").GetComponent (typeof(Script_rock_fall)) as Script_rock_fall).animate = 1;
			GameObject.Find ("Prefab6_rock_fall_L").animation.Play ("idle");
			(GameObject.Find ("Prefab6_rock_fall_L").GetComponent (typeof(Script_rock_fall)) as Script_rock_fall).animate = 1; 
			
			GameObject.Find ("Prefab6_rock_fall_R").animation.Play ("idle");
			(GameObject.Find ("Prefab6_rock_fall_R").GetComponent (typeof(Script_rock_fall)) as Script_rock_fall).animate = 1;

			//opening score collider
				
				GameObject.Find ("Check1").transform.Find ("TriggerB").collider.enabled = false;
				// Turns off the TriggerB child of "Check1" and turns back on the collider of
				// "bridge_score". Script_bridge_score disables that collider when touched, so this
				// lets it score again this lap.
				GameObject.Find ("bridge_score").collider.enabled = true;
				
					
					
		}
		
		
	}
	
		/// <summary>
		/// Started from Update every frame with the current count. Only a count of 0 or less shows
		/// "Time over" and loads the lose scene two seconds later.
		/// </summary>
		public IEnumerator tcheck(int timeC)
	{	
		if (timeC <= 0)
		{
			(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).scoreText = "Time over";
			yield return new WaitForSeconds (2);
			Application.LoadLevel("ScreenLose");
		}
	}
	
	
}
