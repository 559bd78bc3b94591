/*
 * Works like ScriptBlockCollision, but as a coroutine: on entry it enables the optional remote
 * trigger, disables the counter block's coin collider, clears the question text and shows
 * scoreMessage for one second.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class ScriptGoldMineBlockCollision : MonoBehaviour
{
	public Transform counterBlock;
	public bool visibleAtStart;
	public Transform remoteTrigger;
	public string scoreMessage;
	private GameObject gTarget;
	
	public ScriptGoldMineBlockCollision()
	{
		// A default only; a value saved in the inspector replaces it.
		this.scoreMessage = "Missed Gold!";
	}
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual IEnumerator OnTriggerEnter()
	{
		if (this.remoteTrigger)
		{
			this.remoteTrigger.collider.enabled = true;
		}
		if (this.counterBlock)
		{
			this.counterBlock.Find("coin_collider").collider.enabled = false;
		}
		gTarget = GameObject.Find("myGui");
		(gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).questionText = string.Empty;
		(gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).scoreText = this.scoreMessage;
		// Scaled wait, so a lowered Time.timeScale makes the message stay up longer.
		yield return new WaitForSeconds(1f);
		(gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).scoreText = string.Empty;
	}
	
	public virtual void Main()
	{
	}
}
