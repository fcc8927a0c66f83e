using UnityEngine;
public class LevelSelectionAnimation : MonoBehaviour {

    public GUIAnimFREE desc_panel;

    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Slides the description panel and its children in; resetDescPanel slides them back out.
    /// </summary>
    public void Calling_DescPanel()
    {
        desc_panel.MoveIn(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
    }

    public void resetDescPanel()
    {
        desc_panel.MoveOut(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
    }

}
