using UnityEngine;
using UnityEngine.EventSystems;

public class UIJoystick : MonoBehaviour, IPointerDownHandler
{
    /// <summary>
    /// Turns true when the player first touches the stick; the tutorial waits for it.
    /// </summary>
    public bool TutorialValue;

    public void OnPointerDown(PointerEventData eventData)
    {
        TutorialValue = true;
    }
}
