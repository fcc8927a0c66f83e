using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class typewriter : MonoBehaviour {

	Text txt;
	string story;

	/// <summary>
	/// Captures the editor-set text on the first enable and retypes it from the start at 0.1 s per
	/// character on every enable.
	/// </summary>
	public void OnEnable()
	{
		txt = GetComponent<Text>();
		if (story == null) {
			story = txt.text;
		}
		txt.text = "";		
		StopCoroutine("PlayText");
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
