/*
 * Plays the scrape clip once when a trigger named "guard_rail" is entered while the body under ct
 * moves faster than 15 units per second.
 */
using UnityEngine;

[System.Serializable]
public class Script_GuardRailCollision : MonoBehaviour
{
	public AudioClip scrape;
	public Transform ct;
	
	public void Start ()
	{
		audio.clip = scrape;
		audio.loop = false;	
	}
	
	public void Update ()
	{
	}
	
	public void OnTriggerEnter (Collider collision)
	{
		if (collision.name == "guard_rail")
			if (ct.rigidbody.velocity.magnitude > 15)
				audio.PlayOneShot (scrape);
		
	}
}
