/*
 * Scrolls the renderer's main texture vertically by Time.time times scrollSpeed, which is 0.5
 * units per second by default.
 */
using UnityEngine;

[System.Serializable]
public class ScriptWaterfall : MonoBehaviour
{
	public float scrollSpeed = 0.5f;
	
	public void Update ()
	{
		float scroll = Time.time * scrollSpeed;
		renderer.material.SetTextureOffset ("_MainTex", new Vector2 (0, scroll));
		
	}
}
