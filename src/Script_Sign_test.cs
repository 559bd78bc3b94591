/*
 * Test helper: the right and left arrow keys set offset to 0.5 or 0, and it is applied to the
 * sign_mark texture every frame. These are the same two offsets Script_QColl uses.
 */
using UnityEngine;

[System.Serializable]
public class Script_Sign_test : MonoBehaviour
{
	public Transform signBoard;
	
	public float offset;
	
	public void Update ()
	{
		if (Input.GetKeyDown ("right"))
		{
			print ("space key was pressed");
			offset = 0.5f;
		}
		
		if (Input.GetKeyDown ("left"))
		{
			print ("space key was pressed");
			offset = 0.0f;
		}

		signBoard.Find ("sign_mark").renderer.material.SetTextureOffset ("_MainTex", new Vector2 (offset, 0));
	}
}
