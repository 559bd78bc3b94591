/*
 * Main menu: over a full-screen background it lays out three buttons, each in its own fixed pixel
 * area. They load the first race level, the instructions scene or the credits scene.
 */
using UnityEngine;

[System.Serializable]
public class ScriptMainMenu : MonoBehaviour
{
	public Texture2D texture;
	public GUISkin customSkin;
	public AudioClip buttonSound;
	public AudioClip buttonSound1;
	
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
		GUILayout.BeginArea (new Rect (367, 437, 232, 80));
		
		if (GUILayout.Button ("Play Game", "MenuButton"))
		{
			audio.PlayOneShot (buttonSound);
			Application.LoadLevel ("Level01");
		}
		
		GUILayout.EndArea ();
		
		GUILayout.BeginArea (new Rect (322, 536, 183, 32));
		
		if (GUILayout.Button ("INSTRUCTIONS", "Button"))
		{
			
			// The two smaller buttons use the second click clip and the skin's plain "Button"
			// style instead of "MenuButton".
			audio.PlayOneShot (buttonSound1);
			Application.LoadLevel ("Instructions");
		}
		
		GUILayout.EndArea ();

		GUILayout.BeginArea (new Rect (518, 536, 114, 32));
		
		if (GUILayout.Button ("CREDITS", "Button"))
		{
			audio.PlayOneShot (buttonSound1);
			Application.LoadLevel ("Credits");
		}
		
		GUILayout.EndArea ();
	
	}
}
