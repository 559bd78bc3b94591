/*
 * Scrolls the main and bump textures diagonally over time; at scrollSpeed 0.1, after 10 seconds
 * both offsets are (-1, 1).
 */
using UnityEngine;

[System.Serializable]
public class Script_water : MonoBehaviour {
	
	public float scrollSpeed = 0.1f;
	
	// Update is called once per frame
	public void Update () {
		float offset = Time.time * scrollSpeed;
		renderer.material.SetTextureOffset ("_BumpMap", new Vector2(-offset, offset));
		renderer.material.SetTextureOffset ("_MainTex", new Vector2(-offset, offset));
	}
}
