/*
 * Drives the character-selection scripts through Host frames, counting 0.1 s steps to find the
 * frame where a fade ends and a scene load or screen change lands.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CharacterSelectionTest : GameTest
{
    [Fact]
    public void NotCoinsShowsTheCoinsAndTheShopButtonOpensTheMenuOnItsShop()
    {
        MenuManager menu = null;
        // A null menu means no scene load has fired yet.
        Host.SceneLoaded += scene => menu = Place<MenuManager>();
        NotCoins notCoins = Place<NotCoins>();
        PlayerPrefs.SetInt("Coins", 75);
        Host.Step(0.1f);
        Assert.Equal("75", notCoins.CoinsText.text);
        // Without a UIManager the press only raises ShopToShow; the second press, after one is
        // placed, starts the fade.
        notCoins.ShopButtonPress();
        Assert.True(MenuManager.ShopToShow);
        UIManager ui = Place<UIManager>();
        notCoins.ShopButtonPress();
        // Four 0.1 s steps (0.4 s) still leave Boot open; the fifth completes the fade, loads
        // MainMenu and lets the flag open the shop.
        Host.Step(0.1f, 4);
        Assert.Null(menu);
        Host.Step(0.1f);
        Assert.Equal(1f, ui.UI_fader.img.color.a);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.True(menu.Shop.activeSelf && !menu.MainMenu.activeSelf);
    }

    [Fact]
    public void NotCoinsWithoutAUIManagerOnlySetsTheFlag()
    {
        Place<NotCoins>().ShopButtonPress();
        Host.Step(0.1f, 10);
        Assert.True(MenuManager.ShopToShow);
        Assert.Equal("Boot", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MissionSelectionUnlocksUpToTheSavedMission()
    {
        PlayerPrefs.SetInt("UnlockedMission", 3);
        MissionSelection missions = Place<MissionSelection>();
        // Hidden before the first frame, so the assertion below shows that the first frame turns
        // it back on.
        missions.UnLocked3.SetActive(false);
        Host.Step(0.1f);
        Assert.False(missions.LoadingScreen.activeSelf || missions.Locked2.activeSelf || missions.Locked3.activeSelf);
        Assert.True(missions.UnLocked3.activeSelf && missions.Locked4.activeSelf);
        // With a saved value of 6, a new screen still shows Locked2.
        PlayerPrefs.SetInt("UnlockedMission", 6);
        missions = Place<MissionSelection>();
        Host.Step(0.1f);
        Assert.True(missions.Locked2.activeSelf);
    }

    [Fact]
    public void MissionButtonStoresTheMissionShowsLoadingAndOpensTheGame()
    {
        PlayerPrefs.SetInt("LevelM3", 4);
        MissionSelection missions = Place<MissionSelection>();
        Host.Step(0.1f);
        missions.MissionButton(3);
        // Mission 3 is stored, LevelM2 and LevelM5 read 1, and the preset LevelM3 of 4 is kept.
        Assert.Equal((3, 1, 4, 1), (PlayerPrefs.GetInt("Mission"), PlayerPrefs.GetInt("LevelM2"), PlayerPrefs.GetInt("LevelM3"), PlayerPrefs.GetInt("LevelM5")));
        // The loading screen appears on the fourth step (0.4 s) and Game opens on the seventh (0.7
        // s), one step after Boot is last seen.
        Host.Step(0.1f, 3);
        Assert.False(missions.LoadingScreen.activeSelf);
        Host.Step(0.1f);
        Assert.True(missions.LoadingScreen.activeSelf);
        Host.Step(0.1f, 2);
        Assert.Equal("Boot", SceneManager.GetActiveScene().name);
        Host.Step(0.1f);
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MissionWithoutASceneNameOnlyLogs()
    {
        MissionSelection missions = Place<MissionSelection>(new { loadLevelOnExit = "" });
        missions.MissionButton(1);
        // An empty scene name only logs within eight steps; the loading screen still shows and
        // Boot stays open.
        Assert.Contains("please define a level", Output(() => Host.Step(0.1f, 8)));
        Assert.True(missions.LoadingScreen.activeSelf);
        Assert.Equal("Boot", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MissionBackFadesAndShowsTheCharacterSelectionScreen()
    {
        UI_Screen selection = new UI_Screen { UI_Name = "CharacterSelection", UI_Gameobject = Objects(1, false)[0] };
        UI_Screen other = new UI_Screen { UI_Name = "Missions", UI_Gameobject = Objects(1)[0] };
        UIManager ui = Place<UIManager>(new { UIMenus = new[] { selection, other } });
        Place<MissionSelection>().Back();
        // As with the shop, the screen switch and full fader alpha come on the fifth step, not the
        // fourth.
        Host.Step(0.1f, 4);
        Assert.True(other.UI_Gameobject.activeSelf);
        Host.Step(0.1f);
        Assert.True(selection.UI_Gameobject.activeSelf);
        Assert.False(other.UI_Gameobject.activeSelf);
        Assert.Equal(1f, ui.UI_fader.img.color.a);
    }
}
