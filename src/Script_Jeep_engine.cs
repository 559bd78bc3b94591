/*
 * Loops the engine clip, setting its volume to 0.05 times speed and its pitch to 0.1 times speed
 * each frame. The P key toggles the global audio pause alongside ScriptLapCounter's time pause.
 */
using UnityEngine;

[System.Serializable]
public class Script_Jeep_engine : MonoBehaviour
{
	public AudioClip jeepEngine;
	
	public void Start ()
	{
		audio.clip = jeepEngine;
		audio.loop = true;
		audio.Play ();
	}
	public void Update ()
	{
		audio.volume = rigidbody.velocity.magnitude * .05f;
		audio.pitch = rigidbody.velocity.magnitude * .1f;
		
		if (Input.GetKeyDown (KeyCode.P))
			if (AudioListener.pause)
				AudioListener.pause = false;
			else
				AudioListener.pause = true;
	}
}
