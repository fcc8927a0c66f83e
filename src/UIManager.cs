using UnityEngine;

/// <summary>
/// Holds the scene's screen fader and its named screens, one of which shows at a time.
/// </summary>
public class UIManager : MonoBehaviour
{
    public UIFader UI_fader;
    public UI_Screen[] UIMenus;

    public void ShowMenu(string name)
    {
        foreach (UI_Screen screen in UIMenus)
        {
            screen.UI_Gameobject.SetActive(screen.UI_Name == name);
        }
    }
}
