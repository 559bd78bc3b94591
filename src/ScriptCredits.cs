/*
 * Draws a full-screen credits page with the immediate-mode GUI, rebuilt on every OnGUI call. Two
 * buttons each play a click sound and then load either the first level or the main menu scene.
 */
using System;
using UnityEngine;
[Serializable]
public class ScriptCredits : MonoBehaviour
{
	public Texture2D texture;
	public GUISkin customSkin;
	public AudioClip buttonSound;
	
	public ScriptCredits()
	{
		
	}
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = this.customSkin;
		// The background stretches to the current screen size, while the label and button
		// rectangles below use fixed pixel coordinates.
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.texture);
		GUI.Label(new Rect(210f, 33f, 540f, 338f), "CREDITS \n\n \n Game Design and Development- \n\n Jordan Miller \n jordan@studio.example \n \n\n Vehicle Physics : Alex Rivera \n Sounds - soundjay.com \n Music : Sam Porter", "simple");
		GUILayout.BeginArea(new Rect(217f, 437f, 232f, 80f));
		if (GUILayout.Button("Start Game", "MenuButton"))
		{
			this.audio.PlayOneShot(this.buttonSound);
			Application.LoadLevel("Level01");
		}
		GUILayout.EndArea();
		GUILayout.BeginArea(new Rect(510f, 437f, 232f, 80f));
		if (GUILayout.Button("Main Menu", "MenuButton"))
		{
			this.audio.PlayOneShot(this.buttonSound);
			Application.LoadLevel("ScreenMainMenu");
		}
		GUILayout.EndArea();
	}
	
	public virtual void Main()
	{
	}
}
