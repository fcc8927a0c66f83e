/*
 * Checks the Collin and Dwayne upgrade screens: prices, stats, badges and coin balance across
 * levels, and the not-enough-coins panel.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UpgradeTest : GameTest
{
    /// <summary>
    /// Saves the level and coins, places the screen with five hidden badges, and runs one frame so
    /// that it shows the saved state.
    /// </summary>
    static T Screen<T>(string levelKey, int level, int coins) where T : Component
    {
        PlayerPrefs.SetInt(levelKey, level);
        PlayerPrefs.SetInt("Coins", coins);
        T screen = Place<T>(new { Badges = Objects(5, false) });
        // T is generic, so the price text is reached by reflection; giving it its own parent lets
        // the tests check that parent being hidden at the top level.
        Text price = (Text)typeof(T).GetField("PurchaseCoinText").GetValue(screen);
        price.transform.SetParent(new GameObject("PriceParent").transform);
        Host.Step(0.1f);
        return screen;
    }

    [Fact]
    public void CollinUpgradesWithEnoughCoinsAndOpensNotCoinsWithout()
    {
        Place<GlobalAudioPlayer>(new { SFX = new[] { new AudioClip { name = "CharSelect" } } }).gameObject.AddComponent<AudioSource>();
        CollinUpgrade collin = Screen<CollinUpgrade>("CollinLevel", 2, 600);
        // At level 2 the second badge shows and the price is 500.
        Assert.Equal(("LEVEL 2", "15", 20f, "500", "600"), (collin.LevelText.text, collin.KickCurrent.text, collin.KickExpectedS.value, collin.PurchaseCoinText.text, collin.CoinText.text));
        Assert.True(collin.Badges[1].activeSelf && !collin.Badges[0].activeSelf && collin.UpgrderTPanel.activeSelf);
        Assert.Contains("plays CharSelect", Output(collin.UpgradeCollin));
        Host.Step(0.1f);
        // 600 minus 500 leaves 100 coins; level 3 costs 900, and the first purchase clears the
        // shared tutorial flag.
        Assert.Equal((3, 100, "LEVEL 3", "900", "100"), (PlayerPrefs.GetInt("CollinLevel"), PlayerPrefs.GetInt("Coins"), collin.LevelText.text, collin.PurchaseCoinText.text, collin.CoinText.text));
        Assert.False(CharacterParent.UpgradeTutorial || collin.UpgrderTPanel.activeSelf);
        collin.UpgradeCollin();
        Assert.True(collin.NotCoinsPanel.activeSelf);
        Assert.Equal((3, 100), (PlayerPrefs.GetInt("CollinLevel"), PlayerPrefs.GetInt("Coins")));
        PlayerPrefs.SetInt("Coins", 900);
        // 900 buys level 4 and 1250 buys level 5, each leaving 0 coins; level 5 shows the fifth
        // badge and a zero expected value, and hides the price.
        collin.UpgradeCollin();
        PlayerPrefs.SetInt("Coins", 1250);
        collin.UpgradeCollin();
        Assert.Equal((5, 0, "LEVEL 5", 0f), (PlayerPrefs.GetInt("CollinLevel"), PlayerPrefs.GetInt("Coins"), collin.LevelText.text, collin.KickExpectedS.value));
        Assert.False(collin.PurchaseCoinText.transform.parent.gameObject.activeSelf);
        Assert.True(collin.Badges[4].activeSelf && !collin.Badges[3].activeSelf);
    }

    [Fact]
    public void CollinStartsWithoutTheTutorialPanelOnceItIsDone()
    {
        CharacterParent.UpgradeTutorial = false;
        Assert.False(Screen<CollinUpgrade>("CollinLevel", 1, 0).UpgrderTPanel.activeSelf);
    }

    [Fact]
    public void DwayneUpgradesOnAnExactBalanceAndNotOneCoinLess()
    {
        DwayneUpgrade dwayne = Screen<DwayneUpgrade>("DwayneLevel", 1, 349);
        Assert.Equal(("LEVEL 1", "12", 16f, "350"), (dwayne.LevelText.text, dwayne.PunchCurrent.text, dwayne.PunchExpectedS.value, dwayne.PurchaseCoinText.text));
        dwayne.UpgradeDwayne();
        Assert.True(dwayne.NotCoinsPanel.activeSelf);
        // 349 coins against a price of 350 opens the panel and changes nothing.
        Assert.Equal((1, 349), (PlayerPrefs.GetInt("DwayneLevel"), PlayerPrefs.GetInt("Coins")));
        PlayerPrefs.SetInt("Coins", 350);
        dwayne.UpgradeDwayne();
        Assert.Equal((2, 0, "LEVEL 2", "700"), (PlayerPrefs.GetInt("DwayneLevel"), PlayerPrefs.GetInt("Coins"), dwayne.LevelText.text, dwayne.PurchaseCoinText.text));
        dwayne = Screen<DwayneUpgrade>("DwayneLevel", 4, 1500);
        // From level 4, 1500 coins buy level 5 exactly.
        dwayne.UpgradeDwayne();
        Assert.Equal((5, 0, "26", 0f), (PlayerPrefs.GetInt("DwayneLevel"), PlayerPrefs.GetInt("Coins"), dwayne.KickCurrent.text, dwayne.KickExpectedS.value));
        Assert.False(dwayne.PurchaseCoinText.transform.parent.gameObject.activeSelf);
    }
}
