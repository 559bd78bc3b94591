using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class ScriptQuestions : MonoBehaviour
{
	public TextAsset myTextFile;
	public Array tf;
	public Array questions;
	public Array tempArray;
	
	/// <summary>
	/// The arrays are made here so Start can assign into them by index.
	/// </summary>
	public ScriptQuestions()
	{
		tf = new Array ();
		questions = new Array ();
		tempArray = new Array ();
	}

	public void Start ()
	{
		// Splits into lines on '\n' only; a trailing '\r' stays on each field. The end of the
		// file is trimmed first, so a final newline makes no blank last line.
		string[] splitText = myTextFile.text.TrimEnd().Split("\n"[0]);
		for(int x = 0; x < splitText.Length;x++)
		{
			// Each line must read "flag,question"; a line without a comma makes index 1 fail.
			tempArray = splitText[x].Split(","[0]);
			// tf and questions stay aligned by index; Script_QColl removes from both at the same
			// position.
			tf[x] = tempArray[0];
			questions[x] = tempArray[1];
		}

	}
}
