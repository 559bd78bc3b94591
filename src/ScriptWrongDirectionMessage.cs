/*
 * On any collision with this object it finds "myGui", shows "Wrong Direction!" in the HUD message
 * slot, and clears it one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScriptWrongDirectionMessage : MonoBehaviour 
{
	private GameObject gTarget;
	public int flag = 0;
	
	public void Start () 
	{
	
	}
	
	public void Update () 
	{
	
	}
	
	public IEnumerator OnCollisionEnter()
	{
		gTarget = GameObject.Find("myGui");
		(gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).scoreText= "Wrong Direction!";
		yield return new WaitForSeconds (1);
		(gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).scoreText= "";
		
		
	}
}
