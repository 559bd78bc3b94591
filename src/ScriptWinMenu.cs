/*
 * Win screen: it draws the background and "YOU WON!", shows the score that ScriptLapCounter saved
 * under "Score", and offers one button back to the main menu.
 */
using UnityEngine;

[System.Serializable]
public class ScriptWinMenu : MonoBehaviour
{
	public Texture2D texture;
	public GUISkin customSkin;
	public int score;
	public AudioClip buttonSound;
	
	public void Start ()
	{
	}
	
	public void Update ()
	{
	}
	
	public void OnGUI ()
	{
		GUI.skin = customSkin;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), texture);
		GUI.Label (new Rect (217, 105, 518, 160), "YOU WON!", "win");
		// Read again on every OnGUI call; GetInt gives 0 when the key was never set.
		score = PlayerPrefs.GetInt ("Score");
		GUI.Label (new Rect (364, 278, 240, 46), "Your Score is " + score, "simple");
		GUILayout.BeginArea (new Rect (367, 437, 232, 80));
		
		if (GUILayout.Button ("Main Menu", "MenuButton"))
		{
			audio.PlayOneShot (buttonSound);
			Application.LoadLevel ("ScreenMainMenu");
		}
		
		GUILayout.EndArea ();

	}
}
