using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class typewriter : MonoBehaviour {

	Text txt;
	string story;

	/// <summary>
	/// Captures the editor-set text on every enable and retypes it at 0.1 s per character.
	/// </summary>
	public void OnEnable()
	{
		txt = GetComponent<Text>();
		story = txt.text;
		txt.text = "";		
		StartCoroutine("PlayText");		
	}
	IEnumerator PlayText()
	{
		foreach (char c in story)
		{
			txt.text += c;			
			yield return new WaitForSeconds(0.1f);
		}
	}
}
