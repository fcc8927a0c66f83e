using UnityEngine;
using UnityEngine.EventSystems;

public class UIButton : MonoBehaviour, IPointerDownHandler
{
    /// <summary>
    /// Turns true when the button is pressed; the tutorial waits for it.
    /// </summary>
    public bool TutorialPressed;

    public void OnPointerDown(PointerEventData eventData)
    {
        TutorialPressed = true;
    }
}
