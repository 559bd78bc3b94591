/*
 * Reacts to an object entering this trigger: it switches on an optional remote trigger's collider,
 * switches off the coin collider of an optional counter block, and blanks the GUI question text.
 */
using System;
using UnityEngine;
[Serializable]
public class ScriptBlockCollision : MonoBehaviour
{
	public Transform counterBlock;
	public bool visibleAtStart;
	public Transform remoteTrigger;
	private GameObject gTarget;
	
	public ScriptBlockCollision()
	{
		
	}
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter()
	{
		if (remoteTrigger)
		{
			remoteTrigger.collider.enabled = true;
		}
		if (counterBlock)
		{
			counterBlock.Find("coin_collider").collider.enabled = false;
		}
		gTarget = GameObject.Find("myGui");
		(gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).questionText = string.Empty;
	}
	
	public virtual void Main()
	{
	}
}
