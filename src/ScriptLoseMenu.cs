/*
 * Lose screen: it draws a full-screen background and a "YOU LOSE" label. Its single button plays a
 * click and goes to the main menu scene rather than reloading the level.
 */
using UnityEngine;

[System.Serializable]
public class ScriptLoseMenu : MonoBehaviour
{
	public Texture2D texture;
	public GUISkin customSkin;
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
		GUI.Label (new Rect (217, 182, 518, 160), "YOU LOSE", "lose");
		GUILayout.BeginArea (new Rect (367, 437, 232, 80));
		
		if (GUILayout.Button ("Restart", "MenuButton"))
		{
			audio.PlayOneShot (buttonSound);
			Application.LoadLevel ("ScreenMainMenu");
		}
		
		GUILayout.EndArea ();
	
	}
}
