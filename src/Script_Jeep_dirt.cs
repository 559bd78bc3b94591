/*
 * Loops the dirt clip with a volume of 0.04 per unit of speed, which reaches full volume at 25
 * units per second.
 */
using UnityEngine;

[System.Serializable]
public class Script_Jeep_dirt : MonoBehaviour
{
	public AudioClip jeepDirt;
	
	public void Start ()
	{
		audio.clip = jeepDirt;
		audio.loop = true;
		audio.Play ();
	}
	
	public void Update ()
	{
		audio.volume = rigidbody.velocity.magnitude * .04f;
	}
}
