/*
 * Keeps the child TriggerB's collider off until something enters this object's trigger, then
 * enables it, and nothing here disables it again.
 */
using System;
using UnityEngine;
[Serializable]
public class ScriptDirectionCheck : MonoBehaviour
{
	
	public ScriptDirectionCheck()
	{
		
	}
	
	public virtual void Start()
	{
		this.transform.Find("TriggerB").collider.enabled = false;
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter()
	{
		this.transform.Find("TriggerB").collider.enabled = true;
	}
	
	public virtual void Main()
	{
	}
}
