/*
 * Runs the boot scene's first frame with a fresh or a returning player's prefs and checks which
 * scene opens and which prefs get seeded.
 */
using Assets;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTest : GameTest
{
    /// <summary>
    /// One 0.1 s step lets the pending scene load take effect.
    /// </summary>
    static void Boot()
    {
        Place<AdsIds>();
        Host.Step(0.1f);
    }

    [Fact]
    public void FreshInstallSeedsThePrefsAndOpensTheTutorialKeepingTheBootObject()
    {
        Boot();
        // A fresh install opens build index 1 and keeps the AdsIds object across the load.
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.True(AdsIds.Instance);
        Assert.Equal(2, PlayerPrefs.GetInt("FirstTime"));
        Assert.Equal(0, PlayerPrefs.GetInt("Tutorial", -1));
        Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds", -1));
        foreach (string key in new[] { "Level", "Mission", "UnlockedMission", "LevelM2", "LevelM3", "LevelM4", "LevelM5", "CollinLevel", "DwayneLevel", "Sound", "Music" })
            Assert.Equal(1, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void AfterTheTutorialTheMainMenuOpensAndTheSavedValuesStay()
    {
        PlayerPrefs.SetInt("FirstTime", 2);
        PlayerPrefs.SetInt("Tutorial", 1);
        PlayerPrefs.SetInt("CollinLevel", 3);
        PlayerPrefs.SetInt("DwayneLevel", 2);
        PlayerPrefs.SetInt("LevelM3", 4);
        Boot();
        // FirstTime 2 with Tutorial 1 opens build index 2 and leaves the saved levels untouched.
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(3, PlayerPrefs.GetInt("CollinLevel"));
        Assert.Equal(2, PlayerPrefs.GetInt("DwayneLevel"));
        Assert.Equal(4, PlayerPrefs.GetInt("LevelM3"));
    }
}
