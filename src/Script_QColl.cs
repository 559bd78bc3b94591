/*
 * Sets up a question gate when something enters its trigger, at most once per lap. It pulls a
 * random question and its flag out of the ScriptQuestions bank, shows the question on the HUD, and
 * picks one of two sign offsets at random. The flag together with that pick decides which side's
 * road block turns on and which opposite side's coin collider turns on.
 */
using UnityEngine;

[System.Serializable]
public class Script_QColl : MonoBehaviour
{
	public Transform leftBlock;
	public Transform rightBlock;
	public Transform signBoard;
	public bool enableCoins = true;
	public bool enableRoadBlock = true;
	
	private GameObject qTarget;
	private GameObject gTarget;
	private GameObject lapCounterTarget;
	private string fQuestion;
	private string question;
	private int leftRightDecision;
	public int iLap;
	private int cLap;
	private string isTrue;
	private int aLen;
	private int qLen;
	private int arrayPopPosition;
	
	public void Start ()
	{
		iLap = 1;
	}
	
	public void Update ()
	{
	
	}
	
	public void OnTriggerEnter ()
	{
		lapCounterTarget = GameObject.Find ("LapCounterTrigger");
		cLap = (lapCounterTarget.GetComponent (typeof(ScriptLapCounter)) as ScriptLapCounter).currentLap;
		
		// iLap rises after each question shown, so with iLap 1 the gate fires during lap 1 and
		// then stays idle until ScriptLapCounter reaches lap 2.
		if (iLap <= cLap)
		{
			gTarget = GameObject.Find ("myGui");
			qTarget = GameObject.Find ("myQuestions");
			aLen = (qTarget.GetComponent (typeof(ScriptQuestions)) as ScriptQuestions).questions.length;
			
			if (aLen > 0)
			{
				// The int Random.Range excludes its maximum, so with aLen 5 the index is 0 to 4.
				// Removing the same index from both lists keeps questions and flags aligned and
				// prevents any line from being asked twice.
				arrayPopPosition = Random.Range (0, aLen);
				question = (string)(qTarget.GetComponent (typeof(ScriptQuestions)) as ScriptQuestions).questions [arrayPopPosition];
				isTrue = (string)(qTarget.GetComponent (typeof(ScriptQuestions)) as ScriptQuestions).tf [arrayPopPosition];
				(qTarget.GetComponent (typeof(ScriptQuestions)) as ScriptQuestions).questions.RemoveAt (arrayPopPosition);
				(qTarget.GetComponent (typeof(ScriptQuestions)) as ScriptQuestions).tf.RemoveAt (arrayPopPosition);
			
				// Rounding a float between 0 and 1 gives 0 or 1, roughly evenly.
				leftRightDecision = (int)Mathf.Round (Random.Range (0f, 1f));
				
				if (isTrue == "1")
					
					if (leftRightDecision == 0)
					{
						leftBlockActivation (true);
						rightBlockActivation (false);
						// Offset 0.5 with flag "1" blocks the left lane, while offset 0.5 with any
						// other flag blocks the right lane; offset 0 reverses both cases.
						signBoard.Find ("sign").renderer.material.SetTextureOffset ("_MainTex", new Vector2 (.5f, 0));
					}
					else
					{
						signBoard.Find ("sign").renderer.material.SetTextureOffset ("_MainTex", new Vector2 (0, 0));
						leftBlockActivation (false);
						rightBlockActivation (true);
					}
				
				else
					if (leftRightDecision == 0)
					{
						signBoard.Find ("sign").renderer.material.SetTextureOffset ("_MainTex", new Vector2 (.5f, 0));
						leftBlockActivation (false);
						rightBlockActivation (true);
					}
					else
					{
						signBoard.Find ("sign").renderer.material.SetTextureOffset ("_MainTex", new Vector2 (0, 0));
						leftBlockActivation (true);
						rightBlockActivation (false);
					}

				(gTarget.GetComponent (typeof(ScriptGui)) as ScriptGui).questionText = question;
				iLap++;
			}
			else
				print ("Question Bank Depleted");
		}
	}
	
	/// <summary>
	/// A true key turns on this side's block, its "rockcollision" child and the right side's coin
	/// collider. When road blocks or coins are disabled, their colliders are forced off whatever
	/// the key.
	/// </summary>
	public void leftBlockActivation(bool key)
	{
		if (enableRoadBlock)
		{
			// Find must succeed or this throws; a child without a collider is skipped.
			if (leftBlock.Find ("rockcollision").collider)
				leftBlock.Find ("rockcollision").collider.enabled = key;
			
			leftBlock.collider.enabled = key;
		}
		else
		{
			if (leftBlock.Find ("rockcollision").collider)
				leftBlock.Find ("rockcollision").collider.enabled = false;
	
			leftBlock.collider.enabled = false;
		}
		
		if (enableCoins)
			rightBlock.Find ("coin_collider").collider.enabled = key;
		else
			rightBlock.Find ("coin_collider").collider.enabled = false;
 	}
	
	/// <summary>
	/// Mirror of leftBlockActivation that uses the left side's coin collider. The two methods are
	/// always called together with opposite keys.
	/// </summary>
	public void rightBlockActivation(bool key)
	{
		if (enableRoadBlock)
		{
			if (rightBlock.Find ("rockcollision").collider)
				rightBlock.Find ("rockcollision").collider.enabled = key;
				
			rightBlock.collider.enabled = key;
		}
		else
		{
			if (rightBlock.Find ("rockcollision").collider)
				rightBlock.Find ("rockcollision").collider.enabled = false;		
			rightBlock.collider.enabled = false;
		}
		
		if (enableCoins)
			leftBlock.Find ("coin_collider").collider.enabled = key;
		else
			leftBlock.Find ("coin_collider").collider.enabled = false;
 	}

}
