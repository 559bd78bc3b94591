/*
 * Instructions screen: it draws a full-screen background, a fixed block of help text in the skin's
 * "simple" style, and two buttons. One button loads the first race level and the other returns to
 * the main menu scene.
 */
using UnityEngine;

[System.Serializable]
public class ScriptInstructions : MonoBehaviour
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
		GUI.Label (new Rect (210, 33, 540, 338), "INSTRUCTIONS \n\n This is a quiz game. As you drive through the road \n" 
			+ "you will face questions and you will \n" 
			+ "have to answer them by following \n" 
			+ "the direction road signs. Take the \n right lane - score points \n" 
			+ " wrong lane - anything can happen! \n \n" 
			+ " Up Arrow to Accelarate \n" 
			+ " Left and Right Arrow to steer \n" 
			+ " Down Arrow to Brake \n" 
			+ " 'Spacebar' to hand brake \n" 
			+ " 'Enter' to reset jeep \n" 
			+ " 'P' to Pause Game \n" 
			+ " 'Esc' to Return to Main menu ", "simple");
		// Each button sits in its own fixed pixel area, so every BeginArea must be matched by the
		// EndArea that follows it.
		GUILayout.BeginArea (new Rect (217, 437, 232, 80));
		
		if (GUILayout.Button ("Start Game", "MenuButton"))
		{
			// PlayOneShot needs an AudioSource on this same object, and the click starts just as
			// the scene load is requested.
			audio.PlayOneShot (buttonSound);
			Application.LoadLevel ("Level01");
		
			}
		
		GUILayout.EndArea ();

		
		GUILayout.BeginArea (new Rect (510, 437, 232, 80));
		
		if (GUILayout.Button ("Main Menu", "MenuButton"))
		{
			
			audio.PlayOneShot (buttonSound);
			Application.LoadLevel ("ScreenMainMenu");
			
		}
		
		GUILayout.EndArea ();
	
	}
}
