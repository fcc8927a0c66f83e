// Stand-in for Unity's event system (UnityEngine.EventSystems): the pointer-down message that the
// on-screen controls take. Without a screen, the caller plays the touch.
namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}
