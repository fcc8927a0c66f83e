// Small replacement for the third-party UI animation component GUIAnimFREE: no animation, an
// element moved in is shown at once and one moved out is hidden.
using UnityEngine;

public class GUIAnimSystemFREE
{
    public enum eGUIMove { SelfAndChildren }
}

public class GUIAnimFREE : MonoBehaviour
{
    // Brings the element and its children into view, active.
    public void MoveIn(GUIAnimSystemFREE.eGUIMove howToMove) => Show(transform, true);

    // Takes the element and its children out of view, inactive.
    public void MoveOut(GUIAnimSystemFREE.eGUIMove howToMove) => Show(transform, false);

    static void Show(Transform t, bool shown)
    {
        t.gameObject.SetActive(shown);
        foreach (Transform child in t.children)
            Show(child, shown);
    }
}
