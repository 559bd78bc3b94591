/*
 * Checkpoint trigger: on entry it compares its own index `no` with the last index stored in the
 * ScriptGui on myGui. If the stored index is higher, it shows "Wrong Direction!" for two seconds.
 * It then stores its own index.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WayP : MonoBehaviour {
	
	GameObject gTarget;
	public int no;
	
/*_______________________________________________________________*/
	public void Start () {
		
	}
/*_______________________________________________________________*/	
	// Update is called once per frame
	public void Update () {

	}
/*_______________________________________________________________*/	
	
	public IEnumerator OnTriggerEnter () {
		
		gTarget = GameObject.Find("myGui");
	
		// Because the store comes after the wait, a wrong-way entry updates wayPoint only two
		// seconds later.
		if(((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).wayPoint > no) {
			((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).scoreText = "Wrong Direction!";
			yield return new WaitForSeconds(2);
			((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).scoreText = "";
		
		}
		
		((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).wayPoint =  no;	
			
	}
}
