/*
 * Slides four GUI bars in or out, with both each bar and its children animated, according to the
 * action string a button passes in.
 */
using UnityEngine;

public class DemoSceneScript : MonoBehaviour {

	public GUIAnimFREE leftbar;
	public GUIAnimFREE rightbar;
	public GUIAnimFREE settingBar;
	public GUIAnimFREE menuBar;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnButtonClick(string doAction) {
		
		switch(doAction) {
			
			// Left and right are paired: bringing one bar in sends the other out.
			case "left":
			leftbar.MoveIn(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
			rightbar.MoveOut(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
			break;


			case "right":
			rightbar.MoveIn(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
			leftbar.MoveOut(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);

			
			break;

			// The settings bar moves in here and leaves only through closeSetting.
			case "down":

			settingBar.MoveIn(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
			
			break;


			case "closeSetting":
			settingBar.MoveOut(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
			break;

			// The menu bar only moves in; no action here moves it out.
			case "up":
			menuBar.MoveIn(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
			
			break;
			
			
		}
	}
}
