/*
 * Places MenuManager and the other main-menu scripts and checks what they write to PlayerPrefs,
 * the shared GameSettings asset and the audio listener, and what gets printed for sounds, links,
 * quitting and scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MainMenuTest : GameTest
{
    /// <summary>
    /// Loads the shared asset on each read, so the tests see the volumes the menu wrote.
    /// </summary>
    static GameSettings Settings => (GameSettings)Resources.Load("GameSettings", typeof(GameSettings));

    [Fact]
    public void OpeningTheMenuOnItsShopWithSoundOffAndMusicOn()
    {
        // ShopToShow opens the menu on its shop and is cleared; Time.timeScale goes from 0 back to
        // 1.
        MenuManager.ShopToShow = true;
        PlayerPrefs.SetInt("RemoveAds", 1);
        // No Sound key is set, so sound starts off and SFX and listener volume are 0, while Music
        // 1 gives a music volume of 0.7.
        PlayerPrefs.SetInt("Music", 1);
        Time.timeScale = 0;
        MenuManager menu = Place<MenuManager>();
        Assert.True(menu.Shop.activeSelf);
        Assert.False(menu.MainMenu.activeSelf);
        Assert.False(MenuManager.ShopToShow);
        // No Coins value was saved here, and opening the menu leaves 1.
        Assert.Equal(1, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, Time.timeScale);
        Assert.True(menu.music.ignoreListenerVolume);
        Assert.Equal((0f, 0.7f, 0f), (Settings.SFXVolume, Settings.MusicVolume, AudioListener.volume));
        Assert.True(menu.SoundOn.activeSelf && menu.SRed.activeSelf && !menu.SoundOFf.activeSelf && !menu.SGreen.activeSelf);
        Assert.True(menu.MusicOFF.activeSelf && menu.MGreen.activeSelf && menu.Music.activeSelf && !menu.MusicOn.activeSelf);
        Assert.False(menu.RemoveAd.activeSelf);
        // Turned on again by hand, the remove-ads button is hidden again after one frame while
        // RemoveAds is 1.
        menu.RemoveAd.SetActive(true);
        Host.Step(0.1f);
        Assert.False(menu.RemoveAd.activeSelf);
    }

    [Fact]
    public void OpeningTheMenuWithSoundOnAndMusicOffKeepsTheCoins()
    {
        PlayerPrefs.SetInt("Sound", 1);
        PlayerPrefs.SetInt("Coins", 40);
        MenuManager menu = Place<MenuManager>();
        Assert.True(menu.MainMenu.activeSelf && !menu.Shop.activeSelf && menu.RemoveAd.activeSelf);
        Assert.Equal(40, PlayerPrefs.GetInt("Coins"));
        // Sound 1 gives SFX and listener volume 1; without a Music key the music volume is 0.
        Assert.Equal((1f, 0f, 1f), (Settings.SFXVolume, Settings.MusicVolume, AudioListener.volume));
        Assert.True(menu.SoundOFf.activeSelf && !menu.SoundOn.activeSelf && menu.MusicOn.activeSelf && !menu.Music.activeSelf);
    }

    [Fact]
    public void SoundButtonsSetTheVolumeThatSoundEffectsPlayAt()
    {
        PlayerPrefs.SetInt("Sound", 1);
        MenuManager menu = Place<MenuManager>();
        Place<GlobalAudioPlayer>(new { SFX = new[] { new AudioClip { name = "CharSelect" } } }).gameObject.AddComponent<AudioSource>();
        menu.OnPressSoundOffButton();
        Assert.Equal((0, 0f, 0f), (PlayerPrefs.GetInt("Sound"), Settings.SFXVolume, AudioListener.volume));
        // The printed volume shows PlaySFX using the SFX volume that the buttons just wrote.
        Assert.Contains("plays CharSelect at volume 0", Output(() => GlobalAudioPlayer.PlaySFX("CharSelect")));
        menu.OnPressSoundOnButton();
        Assert.Equal((1, 1f, 1f), (PlayerPrefs.GetInt("Sound"), Settings.SFXVolume, AudioListener.volume));
        Assert.Contains("plays CharSelect at volume 1", Output(() => GlobalAudioPlayer.PlaySFX("CharSelect")));
        // A clip name not in SFX prints nothing.
        Assert.Equal("", Output(() => GlobalAudioPlayer.PlaySFX("Missing")));
    }

    [Fact]
    public void MusicButtonsActOnlyWhenTheStateChanges()
    {
        MenuManager menu = Place<MenuManager>();
        Settings.MusicVolume = 0.5f;
        // Music is already off, so this press changes nothing and the 0.5 written above stays.
        menu.OnPressMusicOffButton();
        Assert.Equal(0.5f, Settings.MusicVolume);
        menu.OnPressMusicOnButton();
        Assert.True(menu.Music.activeSelf);
        Assert.Equal((1, 0.7f), (PlayerPrefs.GetInt("Music"), Settings.MusicVolume));
        menu.OnPressMusicOffButton();
        Assert.False(menu.Music.activeSelf);
        Assert.Equal((0, 0f), (PlayerPrefs.GetInt("Music"), Settings.MusicVolume));
    }

    [Fact]
    public void MenuButtonsOpenLinksPlaySoundsQuitAndLoad()
    {
        MenuManager menu = Place<MenuManager>(new { Rateus = "https://rate.example", MoreGamesS = "https://more.example" });
        menu.gameObject.AddComponent<AudioSource>();
        // Links and quitting are only printed as what would happen, alongside the button sounds.
        string said = Output(() => { menu.RateUS(); menu.MoreGames(); menu.PlayButtonSoundNext(); menu.PlayButtonSoundBack(); menu.GameQuit(); });
        Assert.Contains("would open https://rate.example", said);
        Assert.Contains("would open https://more.example", said);
        Assert.Contains("plays ButtonNext", said);
        Assert.Contains("plays ButtonBack", said);
        Assert.Contains("would quit", said);
        menu.LoadNextLevel();
        Host.Step(0.1f);
        Assert.Equal("CharacterSelection", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MainMenuPanelCyclesItsTextAndRestartsOnce()
    {
        Gradient gradient = new Gradient { colorKeys = new[] { new GradientColorKey(new Color(0, 0, 0, 1), 0), new GradientColorKey(new Color(1, 0, 0, 1), 1) } };
        MainMenuPanel panel = Place<MainMenuPanel>(new { ColorTransition = gradient, speed = 1f });
        panel.fader.img = panel.fader.gameObject.AddComponent<Image>();
        Host.Step(0.25f);
        // The gradient runs from black to red at speed 1, so 0.25 s in, the text's red channel is
        // 0.25.
        Assert.Equal(0.25f, panel.text.color.r, 3);
        ButtonFlicker flicker = Place<ButtonFlicker>();
        Image button = flicker.gameObject.AddComponent<Image>();
        flicker.transform.SetParent(panel.transform);
        AudioClip clip = new AudioClip { name = "Tap" };
        // Two calls print Tap once: the split yields two pieces for one occurrence.
        string said = Output(() => { panel.RestartLevel(clip); panel.RestartLevel(clip); });
        Assert.Equal(2, said.Split("plays Tap").Length);
        // The flicker's first toggle comes before its first wait, so the image is off at once; six
        // 0.05 s toggles end well within the nine steps.
        Assert.False(button.enabled);
        Host.Step(0.1f, 9);
        Assert.True(button.enabled);
        // After 0.9 s Boot is still open; two more steps complete the fade and load
        // CharacterSelection.
        Assert.Equal("Boot", SceneManager.GetActiveScene().name);
        Host.Step(0.1f, 2);
        Assert.Equal(1f, panel.fader.img.color.a);
        Assert.Equal("CharacterSelection", SceneManager.GetActiveScene().name);
    }
}
