/*
 * Trap that runs once per arming: entry drops a rock, disables the neighbouring coin collider and
 * shows WRONG on the shared ScriptGui. It then moves Prefab_jeep to the inspector-set restore pose
 * and blinks the wayMark text twice.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Script_rock_fall : MonoBehaviour {
	
	public int animate = 1;
/*_______________________________________________________________*/
	public void Start () {
		// This object's own collider starts off too, so no trigger event reaches it until
		// something enables it again.
		collider.enabled = false;
		transform.Find("rockcollision").collider.enabled = false;
		// ClampForever holds the clip's last frame, so the rock stays where it fell instead of
		// snapping back.
		animation["fall"].wrapMode = WrapMode.ClampForever;
	}
/*_______________________________________________________________*/	
	// Update is called once per frame
	public void Update () {
		
	}
/*_______________________________________________________________*/	
	
		public AudioClip clip;
		public Transform prefab;
		public Transform counterBlock;
		private Vector3 pPosition;
		private GameObject gTarget;
		private GameObject jeep;
		public Vector3 restorePosition;
		public Vector3 restoreRotation;
		
	public IEnumerator OnTriggerEnter () {
		if(animate == 1) {
			// Cleared as the sequence starts, so entering again while it runs drops no second rock
			// and puts the car back only once, until the lap counter sets it again.
			animate = 0;
			
			// counterBlock is optional; with none assigned, no coin collider is touched.
			if(counterBlock) {
					counterBlock.Find("coin_collider").collider.enabled = false;
			}
			
			// rock fall
			transform.Find("rockcollision").collider.enabled = true;
			animation.Play("fall");
			
			
			// throw a rock
			pPosition.x = transform.position.x + 6;
			pPosition.y = transform.position.y + 8;
			pPosition.z = transform.position.z + 5;
			// The spawn point is this object's world position plus (6, 8, 5), ignoring rotation; a
			// trap at (10, 0, 0) spawns the rock at (16, 8, 5).
			Instantiate(prefab, pPosition, Quaternion.identity);
			audio.PlayOneShot(clip);
			
			
			
			// Restart from restorePosition
			gTarget = GameObject.Find("myGui");
			((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).questionText = "";
			((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).wrongText = "WRONG";
			yield return new WaitForSeconds(2.0f);
			((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).wrongText = "";
			
			// The car is looked up by name and teleported about two seconds after entry.
			jeep = GameObject.Find("Prefab_jeep");
			jeep.transform.position = restorePosition;
			jeep.transform.eulerAngles = restoreRotation;
			
			yield return new WaitForSeconds(1.0f);
			
			((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).wayMark = "w";
			yield return new WaitForSeconds(1.0f);
			((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).wayMark = "";
			yield return new WaitForSeconds(0.5f);
			
			((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).wayMark = "w";
			yield return new WaitForSeconds(1.0f);
			((ScriptGui)gTarget.GetComponent(typeof(ScriptGui))).wayMark = "";
			
			
		}	
	}
/*_______________________________________________________________*/	
	
}
