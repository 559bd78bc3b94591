/*
 * Draws the race HUD each frame from public fields that other scripts set: ScriptLapCounter writes
 * the lap and time counts, and the question, trigger and collision scripts write the question,
 * score and message strings. Each message label appears only while its string is non-empty.
 * Positions are fixed pixels, except the lap and time labels, which are placed from the right edge
 * of the screen.
 */
using UnityEngine;

[System.Serializable]
public class ScriptGui : MonoBehaviour
{
	public GUISkin customSkin;
	public Texture aTexture;
	public string questionText;
	public int lapCount;
	public int timeCount;
	public int score;
	public string wrongText;
	public string scoreText;
	public string bigScoreText;
	public string wayMark;
	public int wayPoint = 0;
	
	public void Start ()
	{
		wayPoint = 1;
	}
	
	public void Update ()
	{
	}
	
	public void OnGUI ()
	{
		GUI.skin = customSkin;
		
		//question
		if (questionText != "")
			GUI.Label (new Rect (150, 450, 650, 140), questionText, "QuestionText");
				
		//lapcount
		
		if (!aTexture) {
			Debug.LogError ("Assign a Texture in the inspector.");
			return;
		}
			
		GUI.DrawTexture (new Rect (695, 20, 55, 60), aTexture, ScaleMode.ScaleToFit, true, 0);
		GUI.Label (new Rect (Screen.width - 200, 10, 300, 50), lapCount + " Laps to go", "HUDText2");

		//timecount
		GUI.Label (new Rect (Screen.width - 200, 40, 300, 50), timeCount + " Seconds Left", "HUDText2");
		
		//score
		GUI.Label (new Rect (20, 5, 100, 120), "" + score, "HUDText1");
		
		//wrongText
		if (wrongText == "WRONG")
			GUI.Label (new Rect (257, 215, 449, 180), "", "wrongText");
		
		//scoreText
		if (scoreText != "")
			GUI.Label (new Rect (257, 115, 449, 180), scoreText, "scoreText");
			
		//bigscore text
		if (bigScoreText != "")
			GUI.Label (new Rect (257, 115, 449, 180), bigScoreText, "bigScoreText");

		//waypoint
		
		if (wayMark != "")
			GUI.Label (new Rect (436, 125, 128, 64), "", "way");
		
	}
	
	
}
