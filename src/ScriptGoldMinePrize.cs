/*
 * Collects a gold prize once. On entry it turns off its own collider, plays a coin sound and
 * spawns a dust effect. It then adds timeIncrease to the lap counter's time limit and scorePoint
 * to the GUI score and shows a big message for one second. The effect is destroyed ten seconds
 * after that.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class ScriptGoldMinePrize : MonoBehaviour
{
	private GameObject gTarget;
	public Transform goldDustPrefab;
	private GameObject lapCounterTarget;
	public AudioClip coinSound;
	public int scorePoint;
	/// <summary>
	/// Defaults to 0, so a pickup adds no time unless a value is set in the inspector.
	/// </summary>
	public int timeIncrease;
	public string scoreMessage;
	
	public ScriptGoldMinePrize()
	{
		this.scorePoint = 10;
		this.scoreMessage = "10 points!";
	}
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual IEnumerator OnTriggerEnter()
	{
		// Disabled first, so later entries cannot collect the same prize again.
		this.collider.enabled = false;
		this.audio.PlayOneShot(this.coinSound);
		// The offset is in world space: 10 units up and 20 units along world z. The rotation is
		// -90 degrees about the left axis.
		Transform goldParticle = (Transform)UnityEngine.Object.Instantiate(this.goldDustPrefab, base.transform.position + new Vector3(0f, 10f, 20f), Quaternion.AngleAxis(-90f, Vector3.left));
		this.lapCounterTarget = GameObject.Find("LapCounterTrigger");
		(this.lapCounterTarget.GetComponent(typeof(ScriptLapCounter)) as ScriptLapCounter).timeLimit = (this.lapCounterTarget.GetComponent(typeof(ScriptLapCounter)) as ScriptLapCounter).timeLimit + this.timeIncrease;
		gTarget = GameObject.Find("myGui");
		(gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).score = (gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).score + this.scorePoint;
		(gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).questionText = string.Empty;
		(gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).bigScoreText = this.scoreMessage;
		yield return new WaitForSeconds(1f);
		(gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).bigScoreText = string.Empty;
		yield return new WaitForSeconds(10f);
		UnityEngine.Object.Destroy(goldParticle.gameObject);
	}
	
	public virtual void Main()
	{
	}
}
