/*
 * Slides every panel in Menu_panels in or out, together with its children, through the GUI
 * animation component on each panel.
 */
using UnityEngine;

public class MainMenuAnimationController : MonoBehaviour {
    public GUIAnimFREE[] Menu_panels;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void loadMenu_Bars()
    {
        for (int i = 0; i < Menu_panels.Length; i++)
            Menu_panels[i].MoveIn(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
    }
    /// <summary>
    /// Reverses loadMenu_Bars by moving each panel out in the same order.
    /// </summary>
    public void ResetMenu_Bars()
    {
        for (int i = 0; i < Menu_panels.Length; i++)
            Menu_panels[i].MoveOut(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
    }
}
