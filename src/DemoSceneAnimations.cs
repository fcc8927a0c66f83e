/*
 * Activates one of three panels, chosen by the action string a button passes in; unknown actions
 * do nothing.
 */
using UnityEngine;

public class DemoSceneAnimations : MonoBehaviour {
	public GameObject LevelComplete;
	public GameObject objective;
	public GameObject gift; 
	public void OnButtonClick(string doAction) {

		switch(doAction) {

			case "LevelComplete":
			LevelComplete.SetActive(true);
			// Calls Awake again after activation; DontRequireReceiver avoids an error when no
			// script defines it.
			LevelComplete.SendMessage("Awake", SendMessageOptions.DontRequireReceiver);
			break;

			case "objective":
				objective.SetActive(true);
				
			break;


			case "gift":
				gift.SetActive(true);
				
			break;


		}
	}
}
