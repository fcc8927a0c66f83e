/*
 * Shows the saved coin count and refreshes it every frame. Its shop button sets
 * MenuManager.ShopToShow, fades the UI out and 0.5 s later loads loadLevelOnBack, so that menu
 * opens on the shop.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class NotCoins : MonoBehaviour {
    public Text CoinsText;
    public string loadLevelOnBack = "MainMenu";

    // Use this for initialization
    void Start ()
    {
	
	}

    // Update is called once per frame
    void Update()
    {
        // Polling every frame keeps the label current when Coins changes elsewhere; a missing key
        // shows 0.
        CoinsText.text = PlayerPrefs.GetInt("Coins").ToString();
    }

    public void PlayButtonSoundNext()
    {
        GlobalAudioPlayer.PlaySFX("CharSelect");
    }

    public void ShopButtonPress()
    {
        // Set before the fade so the loaded menu's Awake sees it; if no UIManager exists the flag
        // stays set but no scene loads.
        MenuManager.ShopToShow = true;
        UIManager UI = Object.FindObjectOfType<UIManager>();
        if (UI)
        {
            UI.UI_fader.Fade(UIFader.FADE.FadeOut, 0.3f);
            Invoke("loadLevelBack", 0.5f);
        }
    }
    private void loadLevelBack()
    {
        if (string.IsNullOrEmpty(loadLevelOnBack) == false)
        {
            SceneManager.LoadScene(loadLevelOnBack);
            
        }
        else
        {
            Debug.Log("please define a level to load on character selection screen exit");
        }
    }
}
