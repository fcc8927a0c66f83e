/*
 * Drives an upgrade screen for one character whose level is stored with the coin balance in
 * PlayerPrefs. On start and after each successful purchase, the saved level goes to
 * UpGradeAllPanels. That method picks the badge, level label, stat numbers, stat sliders and next
 * price from a fixed table of five levels. UpgradeCollin charges the price that UpGradeAllPanels
 * last stored in PurchaseCoin, so the panels must be refreshed before a purchase can charge the
 * right amount.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollinUpgrade : MonoBehaviour {

    public Text PurchaseCoinText;
    public Text PurchaseCoinText1;
    public Text CoinText;
    public Text LevelText;
    public Text KickCurrent;
    public Text KickExpected;
    public Text PunchCurrent;
    public Text PunchExpected;
    public Text SpeedCurrent;
    public Text SpeedExpected;
    public Text PowerCurrent;
    public Text PowerExpected;
    public Slider KickCurrentS;
    public Slider KickExpectedS;
    public Slider PunchCurrentS;
    public Slider PunchExpectedS;
    public Slider SpeedCurrentS;
    public Slider SpeedExpectedS;
    public Slider PowerCurrentS;
    public Slider PowerExpectedS;
    public GameObject[] Badges;
    /// <summary>
    /// Price of the next upgrade; UpGradeAllPanels sets it for levels 1 to 4, and UpgradeCollin
    /// compares it with the coin balance.
    /// </summary>
    public int PurchaseCoin;
    public GameObject NotCoinsPanel;
    public GameObject UpgrderTPanel;
    public PlayerCombat PC;
    public GameObject Player;

    void Start()
    {
        // The tutorial panel follows the shared static flag, which UpgradeCollin clears after the
        // first successful purchase.
        if (CharacterParent.UpgradeTutorial)
        {
            UpgrderTPanel.SetActive(true);
        }
        else
        {
            UpgrderTPanel.SetActive(false);
        }
        CoinText.text = PlayerPrefs.GetInt("Coins").ToString();
        // A missing key reads as 0, which UpGradeAllPanels ignores, so the panels stay as set up
        // in the scene.
        UpGradeAllPanels(PlayerPrefs.GetInt("CollinLevel"));
    }

    void Update()
    {
        // Refreshed every frame so coin changes made anywhere show up without an explicit call.
        CoinText.text = PlayerPrefs.GetInt("Coins").ToString();
    }

    public void UpgradeCollin()
    {
        GlobalAudioPlayer.PlaySFX("CharSelect");
        // Example: at level 2 with 600 coins and a price of 500, the level becomes 3, coins drop
        // to 100, and the panels show level 3 with a price of 900.
        if (PurchaseCoin <= PlayerPrefs.GetInt("Coins"))
        {
            // The level is saved before UpGradeAllPanels runs, because that method reads the saved
            // level for its badge loop.
            PlayerPrefs.SetInt("CollinLevel",PlayerPrefs.GetInt("CollinLevel")+1);
            PlayerPrefs.SetInt("Coins",
                PlayerPrefs.GetInt("Coins") - PurchaseCoin);
            UpGradeAllPanels(PlayerPrefs.GetInt("CollinLevel"));

            if (CharacterParent.UpgradeTutorial)
            {
                CharacterParent.UpgradeTutorial = false;
                UpgrderTPanel.SetActive(false);
            }
        }
        else
        {
            // When coins are short, nothing is saved and only the warning panel appears.
            NotCoinsPanel.SetActive(true);
        }

    }

    public void PlayButtonSoundNext()
    {
        GlobalAudioPlayer.PlaySFX("CharSelect");
    }

    private void UpGradeAllPanels(int Level)
    {
        // Levels outside 1 to 5, such as a missing key or a level raised past 5, leave every label
        // and slider unchanged.
        if (Level < 1 || Level > 5)
        {
            return;
        }

        int collinLevel = PlayerPrefs.GetInt("CollinLevel");
        // Shows only the badge for the saved level and hides the lower ones; for example, level 3
        // hides badges 0 and 1 and shows badge 2. Badges above the level are not touched.
        for (int i = 1; i <= collinLevel; i++)
        {
            Badges[i - 1].SetActive(i == collinLevel);
        }
        LevelText.text = "LEVEL " + Level;

        switch (Level)
        {
            case 1:
                // Arguments give the current value and the increment for kick, punch, speed and
                // power, in that order.
                ShowStats(10, 5, 8, 4, 18, 2, 35, 5);
                PurchaseCoin = 150;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                // Only level 1 also writes the second price label.
                PurchaseCoinText1.text = PurchaseCoin.ToString();
                break;
            case 2:
                ShowStats(15, 5, 12, 4, 20, 2, 40, 5);
                PurchaseCoin = 500;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                break;
            case 3:
                ShowStats(20, 5, 16, 4, 22, 3, 45, 5);
                PurchaseCoin = 900;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                break;
            case 4:
                ShowStats(25, 5, 20, 4, 25, 4, 50, 10);
                PurchaseCoin = 1250;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                break;
            case 5:
                // At the last level there is nothing more to buy, so the increments are blank and
                // the price label's parent object is hidden.
                ShowMaxStats(30, 24, 29, 60);
                PurchaseCoinText.text = "300";
                PurchaseCoinText.gameObject.transform.parent.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Each Expected slider shows the value after one more upgrade; for example, kick 10 with
    /// kickUp 5 sets KickCurrentS to 10 and KickExpectedS to 15.
    /// </summary>
    private void ShowStats(int kick, int kickUp, int punch, int punchUp, int speed, int speedUp, int power, int powerUp)
    {
        KickCurrent.text = kick.ToString();
        KickExpected.text = "+" + kickUp;
        PunchCurrent.text = punch.ToString();
        PunchExpected.text = "+" + punchUp;
        SpeedCurrent.text = speed.ToString();
        SpeedExpected.text = "+" + speedUp;
        PowerCurrent.text = power.ToString();
        PowerExpected.text = "+" + powerUp;
        KickCurrentS.value = kick;
        KickExpectedS.value = kick + kickUp;
        PunchCurrentS.value = punch;
        PunchExpectedS.value = punch + punchUp;
        SpeedCurrentS.value = speed;
        SpeedExpectedS.value = speed + speedUp;
        PowerCurrentS.value = power;
        PowerExpectedS.value = power + powerUp;
    }

    private void ShowMaxStats(int kick, int punch, int speed, int power)
    {
        KickCurrent.text = kick.ToString();
        KickExpected.text = string.Empty;
        PunchCurrent.text = punch.ToString();
        PunchExpected.text = string.Empty;
        SpeedCurrent.text = speed.ToString();
        SpeedExpected.text = string.Empty;
        PowerCurrent.text = power.ToString();
        PowerExpected.text = string.Empty;
        KickCurrentS.value = kick;
        // Expected sliders drop to 0 because no further upgrade exists.
        KickExpectedS.value = 0f;
        PunchCurrentS.value = punch;
        PunchExpectedS.value = 0f;
        SpeedCurrentS.value = speed;
        SpeedExpectedS.value = 0f;
        PowerCurrentS.value = power;
        PowerExpectedS.value = 0f;
    }
}
