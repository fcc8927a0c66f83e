/*
 * Runs the mission selection screen. Start hides the loading screen and reveals the mission 2 to 5
 * entries up to the saved UnlockedMission value. A mission button plays a sound, seeds each
 * mission's saved level to 1 when unset, stores the chosen mission, then after 0.35 s shows the
 * loading screen and 0.25 s later loads loadLevelOnExit. Back fades the UI out and after 0.5 s
 * asks UIManager to show the CharacterSelection menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MissionSelection : MonoBehaviour {

    public GameObject LoadingScreen;
    public GameObject ComingSoon;
    public GameObject Locked2;
    public GameObject UnLocked2;
    public GameObject Selected2;
    public GameObject Button2;
    public GameObject Button21;
    public GameObject Locked3;
    public GameObject UnLocked3;
    public GameObject Selected3;
    public GameObject Button3;
    public GameObject Locked4;
    public GameObject UnLocked4;
    public GameObject Selected4;
    public GameObject Button4;
    public GameObject Locked5;
    public GameObject UnLocked5;
    public GameObject Selected5;
    public GameObject Button51;
    public GameObject Button5;
    public string loadLevelOnExit = "Game";
    public string ContinueButtonSFXOnClick = string.Empty;
    // Use this for initialization
    void Start ()
    {
        LoadingScreen.SetActive(false);
        print(PlayerPrefs.GetInt("UnlockedMission"));

        // The four checks are separate, but each needs an exact value, so at most one runs, and
        // each block repeats the unlocks of the lower missions. A value of 0, 1 or above 5 leaves
        // all mission 2 to 5 objects as the scene set them.
        if(PlayerPrefs.GetInt("UnlockedMission") == 2)
        {
            Locked2.SetActive(false);
            UnLocked2.SetActive(true);
            Selected2.SetActive(true);
            Button2.SetActive(true);
            Button21.SetActive(true);


        }if (PlayerPrefs.GetInt("UnlockedMission") == 3)
        {
            Locked2.SetActive(false);
            UnLocked2.SetActive(true);
            Selected2.SetActive(true);
            Button2.SetActive(true);
            Button21.SetActive(true);

            Locked3.SetActive(false);
            UnLocked3.SetActive(true);
            Selected3.SetActive(true);
            Button3.SetActive(true);


        }if (PlayerPrefs.GetInt("UnlockedMission") == 4)
        {
            Locked2.SetActive(false);
            UnLocked2.SetActive(true);
            Selected2.SetActive(true);
            Button2.SetActive(true);
            Button21.SetActive(true);

            Locked3.SetActive(false);
            UnLocked3.SetActive(true);
            Selected3.SetActive(true);
            Button3.SetActive(true);

            Locked4.SetActive(false);
            UnLocked4.SetActive(true);
            Selected4.SetActive(true);
            Button4.SetActive(true);



        }if (PlayerPrefs.GetInt("UnlockedMission") == 5)
        {
            Locked2.SetActive(false);
            UnLocked2.SetActive(true);
            Selected2.SetActive(true);
            Button2.SetActive(true);
            Button21.SetActive(true);

            Locked3.SetActive(false);
            UnLocked3.SetActive(true);
            Selected3.SetActive(true);
            Button3.SetActive(true);

            Locked4.SetActive(false);
            UnLocked4.SetActive(true);
            Selected4.SetActive(true);
            Button4.SetActive(true);

            Locked5.SetActive(false);
            UnLocked5.SetActive(true);
            Selected5.SetActive(true);
            Button5.SetActive(true);
            Button51.SetActive(true);
        }
    }


	
	// Update is called once per frame
	void Update () {
	
	}

    private void loadLevel()
    {
        // An empty or null scene name logs a message and loads nothing.
        if (string.IsNullOrEmpty(loadLevelOnExit) == false)
        {
            SceneManager.LoadScene(loadLevelOnExit);
        }
        else
        {
            Debug.Log("please define a level to load on character selection screen exit");
        }
    }

    void Loadingscreeen()
    {
        LoadingScreen.SetActive(true);
        // The 0.25 s delay gives the activated loading screen time to appear before the scene load
        // starts.
        Invoke("loadLevel", 0.25f);
    }

    public void MissionButton(int id)
    {
        GlobalAudioPlayer.PlaySFX(ContinueButtonSFXOnClick);
        // A missing or zero LevelM2 to LevelM5 becomes 1, so the stored value minus 1 that
        // LevelManager uses as an index is 0 rather than -1. The Level key used for mission 1 is
        // not seeded here.
        if (PlayerPrefs.GetInt("LevelM5") == 0)
        {
             PlayerPrefs.SetInt("LevelM5", 1);
        }
        if (PlayerPrefs.GetInt("LevelM4") == 0)
        {
             PlayerPrefs.SetInt("LevelM4", 1);
        }
        if (PlayerPrefs.GetInt("LevelM3") == 0)
        {
             PlayerPrefs.SetInt("LevelM3", 1);
        }
        if (PlayerPrefs.GetInt("LevelM2") == 0)
        {
             PlayerPrefs.SetInt("LevelM2", 1);
        }

        // Saved before the delayed load so MissionManager and LevelManager in the next scene read
        // this id.
        PlayerPrefs.SetInt("Mission", id);
        Invoke("Loadingscreeen", 0.35f);
    }

    public void Back()
    {
        GlobalAudioPlayer.PlaySFX("CharSelect");
        // Without a UIManager in the scene, Back only plays its sound.
        UIManager UI = Object.FindObjectOfType<UIManager>();
        if (UI)
        {
            UI.UI_fader.Fade(UIFader.FADE.FadeOut, 0.3f);
            Invoke("BackScreen", 0.5f);
        }
    }

    private void BackScreen()
    {
        // Looked up again because this runs after a delay, when Back has already returned.
        UIManager UI = Object.FindObjectOfType<UIManager>();
        if (UI)
            UI.ShowMenu("CharacterSelection");
    }

    public void EventSelectContent(string contentType, string id)
    {

    }
}
