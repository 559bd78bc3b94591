using UnityEngine;

[System.Serializable]
public class Script_theme : MonoBehaviour {

	public AudioClip theme;
	
	// Use this for initialization
	public void Start () {
		audio.clip = theme;
		audio.loop = true;
		audio.Play();
	}
	
	// Update is called once per frame
	public void Update () {
		// Volume follows speed: 5 units/s gives 0.5, and 10 or more clamps to full.
		audio.volume = rigidbody.velocity.magnitude * 0.1f;
	}
}
