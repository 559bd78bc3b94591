/*
 * Plays the skid or brake clip on key presses, scaling volume by the speed of ct's body truncated
 * to whole units.
 */
using UnityEngine;

[System.Serializable]
public class Script_Jeep_wheels : MonoBehaviour
{
	public Transform ct;
	public AudioClip jeepSkid;
	public AudioClip jeepBrake;
	private int speed;
	
	public void Start ()
	{
		audio.loop = false;
	}
	
	public void Update ()
	{
		speed = (int)ct.rigidbody.velocity.magnitude;
		
		// A skid sounds only above 25 units per second, at a volume of speed times 0.01, for
		// example 0.3 at speed 30.
		if (speed > 25 && (Input.GetKeyDown (KeyCode.RightArrow) || Input.GetKeyDown (KeyCode.LeftArrow)))
		{
			audio.volume = speed * .01f;
			audio.clip = jeepSkid;
			audio.Play ();
		}
		
		if (Input.GetKeyDown (KeyCode.DownArrow) || Input.GetKeyDown (KeyCode.Space))
		{
			// At speed 0 the brake clip plays at zero volume.
			audio.volume = speed * .5f;
			audio.clip = jeepBrake;
			audio.Play ();
		}
	}
}
