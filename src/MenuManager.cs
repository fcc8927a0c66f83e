/*
 * Runs the main menu. On Awake it shows either the shop or the main menu, raises a zero coin count
 * to 1, hides the remove-ads object when RemoveAds is 1, loads the GameSettings asset and applies
 * its time scale, then sets the sound and music toggles and volumes from saved preferences. The
 * button handlers later change those same preferences, the settings volumes and
 * AudioListener.volume, play click sounds, open the stored links or load the CharacterSelection
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class MenuManager : MonoBehaviour
{
    private GameSettings settings;
    public AudioClip ButtonNext;
    public AudioClip  ButtonBack;
    public GameObject Camera;
    public GameObject Music;
    public GameObject SoundOn;
    public GameObject SoundOFf;
    public GameObject MusicOn;
    public GameObject MusicOFF;
    public GameObject SGreen;
    public GameObject SRed;
    public GameObject MGreen;
    public GameObject MRed;
    public GameObject RemoveAd;
    public GameObject Shop;
    public GameObject MainMenu;
    public string Rateus;
    public string MoreGamesS;
    /// <summary>
    /// Static, so it keeps its value across scene loads; NotCoins sets it before loading this menu,
    /// and Awake clears it after use so the next visit shows the main menu again.
    /// </summary>
    public static bool ShopToShow;

    public AudioSource music;

    private void Awake()
    {
        // Keeps this source audible when the sound toggle sets AudioListener.volume to 0.
        music.ignoreListenerVolume = true;
        
        if (ShopToShow)
        {
            Shop.SetActive(true);
            MainMenu.SetActive(false);
            ShopToShow = false;
        }
        else
        {
            Shop.SetActive(false);
            MainMenu.SetActive(true);
        }

        // A stored coin count of zero, or no stored count at all, is raised to 1.
        if (PlayerPrefs.GetInt("Coins", 0) == 0)
        {
            PlayerPrefs.SetInt("Coins", 1);
        }

        //For Removing ads

        if(PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            RemoveAd.SetActive(false);
        }
        print(PlayerPrefs.GetInt("RemoveAds"));



        // Expects an asset named GameSettings in a Resources folder; every volume handler below
        // writes to it.
        settings = Resources.Load("GameSettings", typeof(GameSettings)) as GameSettings;

        Time.timeScale = settings.timeScale;



        //Sound Calculator

        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            SoundOFf.SetActive(true);
            SGreen.SetActive(true);
            SoundOn.SetActive(false);
            SRed.SetActive(false);
            AudioListener.volume = 1;
            settings.SFXVolume = 1.0f;
            settings.MusicVolume = 0.7f;
        }
        else
        {
            SoundOFf.SetActive(false);
            SoundOn.SetActive(true);
            SRed.SetActive(true);
            SGreen.SetActive(false);
            AudioListener.volume = 0;
            settings.SFXVolume = 0f;
            settings.MusicVolume = 0f;
        }

        // Runs after the sound block, so its MusicVolume wins: Sound 0 with Music 1 still ends
        // with MusicVolume 0.7.
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            MusicOFF.SetActive(true);
            MGreen.SetActive(true);
            MusicOn.SetActive(false);
            MRed.SetActive(false);
            settings.MusicVolume = 0.7f;
            Music.SetActive(true);
        }
        else
        {
            MusicOFF.SetActive(false);
            MusicOn.SetActive(true);
            MRed.SetActive(true);
            MGreen.SetActive(false);
            settings.MusicVolume = 0f;
            Music.SetActive(false);
        }
       
    }

    private void Update()
    {
        // Checked every frame so the object hides as soon as RemoveAds becomes 1 while this menu
        // is open.
        if (PlayerPrefs.GetInt("RemoveAds") == 1)
            RemoveAd.SetActive(false);
    }
    /// <summary>
    /// Changes only the preference, SFX volume and listener volume; the toggle objects and
    /// MusicVolume are left as they are.
    /// </summary>
    public void OnPressSoundOnButton()
    {
        PlayerPrefs.SetInt("Sound", 1);
        settings.SFXVolume = 1f;
        AudioListener.volume = 1;
    }

    public void OnPressSoundOffButton()
    {
        PlayerPrefs.SetInt("Sound", 0);
        settings.SFXVolume = 0f;
        AudioListener.volume = 0;
    }
	 
    public void OnPressMusicOnButton()
    {
        // Acts only when the stored value is 0, which includes a missing key, so repeated presses
        // do nothing.
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            settings.MusicVolume = 0.7f;
            Music.SetActive(true);
            PlayerPrefs.SetInt("Music", 1);
        }
    }

    public void OnPressMusicOffButton()
    {
        // Acts only when the stored value is exactly 1, so a missing key leaves music unchanged.
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            settings.MusicVolume = 0f;
            Music.SetActive(false);
            PlayerPrefs.SetInt("Music", 0);
        }
    }
	
    public void LoadNextLevel()
    {
        SceneManager.LoadScene("CharacterSelection");
    }

    public void PlayButtonSoundNext()
    {
        // Plays through the AudioSource on this object, which is looked up on every press.
        gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonNext);

    }

    public void PlayButtonSoundBack()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonBack);

    }

    public void RateUS()
    {
        Application.OpenURL(Rateus);
    }

    public void MoreGames()
    {
        Application.OpenURL(MoreGamesS);
    }

    public void Share()
    {

    }

    public void GameQuit()
    {

        Application.Quit();
    }
    public void ShowAd()
    {
    }

    public void ShowHeyZapp()
    {
    }

    public void StartApp()
    {
    }

    public void ExitNo()
    {
    }

    public void ChartBoost()
    {
    }
}
