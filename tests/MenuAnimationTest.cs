/*
 * Checks the menu animation scripts through GUIAnimFREE, where moving in or out just activates or
 * deactivates an element and its children.
 */
using UnityEngine;
using Xunit;

public class MenuAnimationTest : GameTest
{
    [Fact]
    public void MenuBarsAndDescriptionPanelMoveInAndOut()
    {
        MainMenuAnimationController menu = Place<MainMenuAnimationController>(new { Menu_panels = new[] { Place<GUIAnimFREE>(), Place<GUIAnimFREE>() } });
        GameObject child = new GameObject("child");
        // The child shows that moving a panel reaches its children too.
        child.transform.SetParent(menu.Menu_panels[1].transform);
        menu.ResetMenu_Bars();
        Assert.False(menu.Menu_panels[0].gameObject.activeSelf || menu.Menu_panels[1].gameObject.activeSelf || child.activeSelf);
        menu.loadMenu_Bars();
        Assert.True(menu.Menu_panels[0].gameObject.activeSelf && menu.Menu_panels[1].gameObject.activeSelf && child.activeSelf);
        LevelSelectionAnimation level = Place<LevelSelectionAnimation>();
        level.resetDescPanel();
        Assert.False(level.desc_panel.gameObject.activeSelf);
        level.Calling_DescPanel();
        Assert.True(level.desc_panel.gameObject.activeSelf);
    }

    [Fact]
    public void DemoSceneButtonsMoveTheirBars()
    {
        DemoSceneScript demo = Place<DemoSceneScript>();
        string Shown() => $"{demo.leftbar.gameObject.activeSelf} {demo.rightbar.gameObject.activeSelf} {demo.settingBar.gameObject.activeSelf} {demo.menuBar.gameObject.activeSelf}";
        demo.menuBar.gameObject.SetActive(false);
        // Left shows the left bar and the settings bar, right swaps the side bars, closeSetting
        // hides settings, and an unknown name changes nothing.
        demo.OnButtonClick("left");
        Assert.Equal("True False True False", Shown());
        demo.OnButtonClick("right");
        Assert.Equal("False True True False", Shown());
        demo.OnButtonClick("closeSetting");
        Assert.Equal("False True False False", Shown());
        demo.OnButtonClick("unknown");
        Assert.Equal("False True False False", Shown());
        // Down then up leaves the menu bar shown again, together with the settings bar.
        demo.OnButtonClick("down");
        demo.OnButtonClick("up");
        Assert.Equal("False True True True", Shown());
    }

    [Fact]
    public void DemoSceneAnimationsShowPanelsAndRerunTheLevelCompleteAwake()
    {
        PlayerPrefs.SetInt("Mission", 1);
        // Mission 1 maps to the first entry of Missions, hidden here so that the click can be seen
        // to show it.
        MissionManager panel = Place<MissionManager>(new { Missions = Objects(1, false) });
        panel.Missions[0].SetActive(false);
        DemoSceneAnimations demo = Place<DemoSceneAnimations>(new { LevelComplete = panel.gameObject });
        demo.objective.SetActive(false);
        demo.gift.SetActive(false);
        demo.OnButtonClick("LevelComplete");
        Assert.True(panel.gameObject.activeSelf && panel.Missions[0].activeSelf);
        demo.OnButtonClick("objective");
        demo.OnButtonClick("gift");
        Assert.True(demo.objective.activeSelf && demo.gift.activeSelf);
        // An object without MissionManager; the test passes as long as this click throws nothing.
        demo.LevelComplete = new GameObject("plain");
        demo.OnButtonClick("LevelComplete");
    }
}
