/*
 * Has no behaviour, because its constructor and every method body are empty.
 */
using System;
using UnityEngine;
[Serializable]
public class ScriptChoiceMenu : MonoBehaviour
{
	
	public ScriptChoiceMenu()
	{
		
	}
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void Main()
	{
	}
}
