/*
 * Tests the scene scripts: the mission and level chosen when the game opens, the pause screen, and
 * the tutorial from its first step to the main menu. Objects that a loaded scene would hold are
 * made in a SceneLoaded handler, because Host removes root objects on a load. Host.Start resets
 * objects, handlers and time between runs, while PlayerPrefs persists.
 */
using Assets;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameSceneTest : GameTest
{
    [Fact]
    public void OpeningTheGameActivatesTheMissionAndItsSavedLevel()
    {
        for (int mission = 1; mission <= 5; mission++)
        {
            PlayerPrefs.SetInt("Mission", mission);
            // Mission 1 keeps its level under Level and later missions under LevelM plus the
            // number. For example, mission 2 saves 4 in LevelM2.
            PlayerPrefs.SetInt(mission == 1 ? "Level" : "LevelM" + mission, 6 - mission);
            MissionManager missions = null;
            LevelManager levels = null;
            Host.SceneLoaded += scene => (missions, levels) = (Place<MissionManager>(new { Missions = Objects(5, false) }), Place<LevelManager>(new { levels = Objects(5, false) }));
            SceneManager.LoadScene("Game");
            Host.Step(0.1f);
            for (int i = 0; i < 5; i++)
                Assert.Equal((i == mission - 1, i == 5 - mission), (missions.Missions[i].activeSelf, levels.levels[i].activeSelf));
            // This clears the handler and all objects before the next mission, but PlayerPrefs
            // keeps its values.
            Host.Start("Game");
        }
    }

    [Fact]
    public void PauseScreenStopsTimeAndRestartsOnceOrGoesToTheMainMenu()
    {
        Place<GlobalAudioPlayer>(new { SFX = new[] { new AudioClip { name = "CharSelect" } } }).gameObject.AddComponent<AudioSource>();
        int loads = 0;
        Host.SceneLoaded += scene => loads++;
        Gradient gradient = new Gradient { colorKeys = new[] { new GradientColorKey(new Color(0, 0, 0, 1), 0), new GradientColorKey(new Color(0, 1, 0, 1), 1) } };
        PausedScreen pause = Place<PausedScreen>(new { ColorTransition = gradient, speed = 1f });
        // Placing the pause screen stops time at once, and hiding it restarts time.
        Assert.Equal(0, Time.timeScale);
        pause.gameObject.SetActive(false);
        Assert.Equal(1, Time.timeScale);
        Host.Step(0.3f);
        pause.gameObject.SetActive(true);
        Host.Step(0.1f);
        // Scaled time stood still while paused, so 0.4 matches the unscaled seconds, 0.3 + 0.1,
        // and on the black-to-green gradient that gives green 0.4.
        Assert.Equal(0.4f, pause.text.color.g, 3);
        ButtonFlicker bf = Place<ButtonFlicker>();
        Image button = bf.gameObject.AddComponent<Image>();
        string said = Output(() => { pause.RestartLevel(bf); pause.RestartLevel(null); });
        // Splitting on the clip line gives two parts for one play, so the second restart request
        // must add no sound.
        Assert.Equal(2, said.Split("plays CharSelect").Length);
        Assert.Equal(1, Time.timeScale);
        Assert.False(button.enabled);
        // The scene loads 0.5 s after the restart: not within four 0.1 s frames, but on the fifth.
        Host.Step(0.1f, 4);
        Assert.Equal(0, loads);
        Host.Step(0.1f);
        Assert.Equal((1, "Boot"), (loads, SceneManager.GetActiveScene().name));
        pause = Place<PausedScreen>();
        // After MainMenu, the following RestartLevel is ignored, so the main menu is the only new
        // load.
        pause.MainMenu(null);
        pause.RestartLevel(null);
        Host.Step(0.1f, 5);
        Assert.Equal((2, "MainMenu"), (loads, SceneManager.GetActiveScene().name));
    }

    [Fact]
    public void TutorialWalksThroughEveryStepAndThenOpensTheMainMenu()
    {
        // This frame runs before any tutorial object exists, so a scene load that AdsIds starts
        // cannot remove them, because Host removes root objects at the end of that frame.
        Place<AdsIds>();
        Host.Step(0.1f);
        GameObject player = new GameObject("Player") { tag = "Player" };
        GameObject[] buttons = { Button(), Button(), Button(), Button(), Button() };
        foreach (GameObject b in buttons)
            b.SetActive(false);
        HandPointer hand = Place<HandPointer>();
        Image handImage = hand.gameObject.AddComponent<Image>();
        Tutorial tutorial = Place<Tutorial>(new { TutorialImages = Objects(11), Buttons = buttons, JoyStick = Place<UIJoystick>().gameObject, HandPointer = hand.gameObject });
        tutorial.StartButton.SetActive(false);
        tutorial.Crate.transform.position = new Vector3(5, 0, 0);
        tutorial.Barrel.transform.position = new Vector3(10, 0, 0);
        tutorial.Weapon.transform.position = new Vector3(15, 0, 0);
        string Shown(GameObject[] all) => string.Concat(System.Array.ConvertAll(all, g => g.activeSelf ? "1" : "0"));
        // Moves the player to x when given, then runs three 0.1 s frames so that the tutorial can
        // react.
        void Step(float x = -1)
        {
            if (x >= 0)
                player.transform.position = new Vector3(x, 0, 0);
            Host.Step(0.1f, 3);
        }
        Step();
        Assert.Equal("10000000000", Shown(tutorial.TutorialImages));
        tutorial.JoyStick.GetComponent<UIJoystick>().OnPointerDown(null);
        Step();
        // The joystick press leads to step 1 with the hand shown. Walking to x = 3 hides the hand,
        // and x = 3.4, with the crate at 5, moves on to step 2.
        Assert.Equal((1, "01000000000", true), (tutorial.Value, Shown(tutorial.TutorialImages), handImage.enabled));
        Step(3);
        Assert.Equal((1, false), (tutorial.Value, handImage.enabled));
        Step(3.4f);
        Assert.Equal((2, "00100000000", "10000"), (tutorial.Value, Shown(tutorial.TutorialImages), Shown(buttons)));
        // Destroying each target ends its step: the crate ends step 2 and the barrel ends step 3.
        Object.Destroy(tutorial.Crate);
        Step();
        Assert.Equal((2, "00000000000", "00000", false, true), (tutorial.Value, Shown(tutorial.TutorialImages), Shown(buttons), tutorial.Collider1.activeSelf, handImage.enabled));
        Step(9);
        Assert.Equal((3, "00010000000", "01000"), (tutorial.Value, Shown(tutorial.TutorialImages), Shown(buttons)));
        Object.Destroy(tutorial.Barrel);
        Step();
        Assert.Equal((4, "00001000000", "00100"), (tutorial.Value, Shown(tutorial.TutorialImages), Shown(buttons)));
        Press(buttons[2]);
        Assert.Equal((5, "00000100000", "00110"), (tutorial.Value, Shown(tutorial.TutorialImages), Shown(buttons)));
        Press(buttons[3]);
        Assert.Equal((6, "00000000000", "10000", false), (tutorial.Value, Shown(tutorial.TutorialImages), Shown(buttons), tutorial.Collider2.activeSelf));
        Step(14);
        Assert.Equal(("00000010000", false), (Shown(tutorial.TutorialImages), handImage.enabled));
        Object.Destroy(tutorial.Weapon);
        GameObject knife = new GameObject("KnifeHandWeapon(Clone)");
        Step();
        // A new object named KnifeHandWeapon(Clone) must be taken as the weapon in hand, moving
        // the tutorial to step 7.
        Assert.Equal((7, "00000001000", knife), (tutorial.Value, Shown(tutorial.TutorialImages), tutorial.WeaponInHand));
        Object.Destroy(knife);
        Step();
        Assert.Equal((8, "00000000100", "00001"), (tutorial.Value, Shown(tutorial.TutorialImages), Shown(buttons)));
        Press(buttons[4]);
        // After the last button, step 9 comes within 2 s with the start button still hidden. Step
        // 10 follows 0.5 s later with the last image, every button and the start button.
        Host.Step(0.5f, 4);
        Assert.Equal((9, false), (tutorial.Value, tutorial.StartButton.activeSelf));
        Host.Step(0.5f);
        Assert.Equal((10, "00000000001", "11111", true), (tutorial.Value, Shown(tutorial.TutorialImages), Shown(buttons), tutorial.StartButton.activeSelf));
        // MainMenu saves Tutorial = 1 at once, but the scene loads only on the tenth 0.1 s frame.
        tutorial.MainMenu(null);
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Host.Step(0.1f, 9);
        Assert.Equal("Tutorial", SceneManager.GetActiveScene().name);
        Host.Step(0.1f);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        // With Tutorial saved, a fresh start's AdsIds opens build index 2 instead of the tutorial.
        Host.Start("Boot", "Tutorial", "MainMenu");
        Place<AdsIds>();
        Host.Step(0.1f);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    static GameObject Button() => Place<UIButton>().gameObject;

    static void Press(GameObject button)
    {
        button.GetComponent<UIButton>().OnPointerDown(null);
        Host.Step(0.1f);
    }
}
