/*
 * Plays the start clip once at full volume when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class Script_Jeep_start : MonoBehaviour
{
	public AudioClip jeepStart;
	
	public void Start ()
	{		
		audio.volume = 1;
		audio.clip = jeepStart;
		audio.loop = false;
		audio.Play ();
	}
	
	public void Update ()
	{	
		
	}
}
