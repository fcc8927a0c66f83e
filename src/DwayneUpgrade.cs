/*
 * Drives an upgrade screen for one character whose level is stored in PlayerPrefs under
 * "DwayneLevel", alongside a shared "Coins" balance. On start, and again after each successful
 * purchase, a level from 1 to 5 selects a hard-coded row of stats: current values and the gain the
 * next level would add, shown as text and as slider pairs, plus the coin price of the next
 * upgrade. UpgradeDwayne is the purchase entry point: it compares the price held in PurchaseCoin
 * with the saved balance, writes the new level and balance back to PlayerPrefs, then redraws the
 * panel through UpGradeAllPanels. Update keeps the coin label in step with the saved balance every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class DwayneUpgrade : MonoBehaviour
{
    public Text PurchaseCoinText;
    public Text CoinText, LevelText;

    /// <summary>
    /// Each stat has a Current label showing its value at this level and an Expected label showing
    /// the gain from one more level, written with a leading plus sign; at level 5 the Expected
    /// labels are cleared.
    /// </summary>
    public Text KickCurrent, KickExpected, PunchCurrent, PunchExpected, SpeedCurrent, SpeedExpected, PowerCurrent, PowerExpected;

    /// <summary>
    /// Slider pairs mirror the labels: the Current slider holds the stat value and the Expected
    /// slider holds the value after the next upgrade, so level 2 kick shows 14 and 18. The Expected
    /// sliders are set to 0 at level 5.
    /// </summary>
    public Slider KickCurrentS, KickExpectedS, PunchCurrentS, PunchExpectedS, SpeedCurrentS, SpeedExpectedS, PowerCurrentS, PowerExpectedS;
    /// <summary>
    /// One badge per level, indexed by level minus one; level 5 reads Badges[4], so the array needs
    /// at least five entries.
    /// </summary>
    public GameObject[] Badges;
    /// <summary>
    /// Coin cost of the next upgrade, read by UpgradeDwayne. Only the level 1 to 4 branches assign
    /// it; at level 5 or any level outside 1 to 5 it keeps whatever value it already held, which on
    /// first load is the Inspector value.
    /// </summary>
    public int PurchaseCoin;
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key has never been saved, so a fresh install shows
        // 0 coins and its level falls outside every case below.
        CoinText.text = PlayerPrefs.GetInt("Coins").ToString();
        // Only levels 1 to 5 have a branch; for any other saved value the switch does nothing and
        // every label, slider and badge keeps its scene value.
        switch (PlayerPrefs.GetInt("DwayneLevel"))
        {
            case 1:
                // Walks badges from the first up to the current level, switching on only the one
                // at the current level and off all below it; for level 3, badges 0 and 1 are
                // hidden and badge 2 shown. Badges above the current level are not touched.
                for (int i = 1; i <= PlayerPrefs.GetInt("DwayneLevel"); i++)
                {
                    if (i == PlayerPrefs.GetInt("DwayneLevel"))
                    {
                        Badges[i - 1].SetActive(true);
                    }
                    else
                    {
                        Badges[i - 1].SetActive(false);
                    }
                }
                // Display values for each level are literals; each Expected slider equals the
                // Current value plus the gain in the matching label, e.g. speed 16 plus 2 gives
                // 18.
                LevelText.text = "LEVEL 1";
                KickCurrent.text = "10";
                KickExpected.text = "+4";
                PunchCurrent.text = "12";
                PunchExpected.text = "+4";
                SpeedCurrent.text = "16";
                SpeedExpected.text = "+2";
                PowerCurrent.text = "45";
                PowerExpected.text = "+5";
                KickCurrentS.value = 10;
                KickExpectedS.value = 14;
                PunchCurrentS.value = 12;
                PunchExpectedS.value = 16;
                SpeedCurrentS.value = 16;
                SpeedExpectedS.value = 18;
                PowerCurrentS.value = 45;
                PowerExpectedS.value = 50;
                // Price shown and charged for moving from level 1 to 2.
                PurchaseCoin = 350;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                break;
            case 2:
                for (int i = 1; i <= PlayerPrefs.GetInt("DwayneLevel"); i++)
                {
                    if (i == PlayerPrefs.GetInt("DwayneLevel"))
                    {
                        Badges[i - 1].SetActive(true);
                    }
                    else
                    {
                        Badges[i - 1].SetActive(false);
                    }
                }
                LevelText.text = "LEVEL 2";
                KickCurrent.text = "14";
                KickExpected.text = "+4";
                PunchCurrent.text = "16";
                PunchExpected.text = "+4";
                SpeedCurrent.text ="18";
                SpeedExpected.text = "+2";
                PowerCurrent.text = "50";
                PowerExpected.text = "+5";
                KickCurrentS.value = 14;
                KickExpectedS.value = 18;
                PunchCurrentS.value = 16;
                PunchExpectedS.value = 20;
                SpeedCurrentS.value = 18;
                SpeedExpectedS.value = 20;
                PowerCurrentS.value = 50;
                PowerExpectedS.value = 55;
                // Prices climb 350, 700, 1100 and 1500 for the upgrades out of levels 1 to 4.
                PurchaseCoin = 700;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                break;
            case 3:
                for (int i = 1; i <= PlayerPrefs.GetInt("DwayneLevel"); i++)
                {
                    if (i == PlayerPrefs.GetInt("DwayneLevel"))
                    {
                        Badges[i - 1].SetActive(true);
                    }
                    else
                    {
                        Badges[i - 1].SetActive(false);
                    }
                }
                LevelText.text = "LEVEL 3";
                KickCurrent.text = "18";
                KickExpected.text = "+4";
                PunchCurrent.text = "20";
                PunchExpected.text = "+4";
                SpeedCurrent.text = "20";
                SpeedExpected.text = "+3";
                PowerCurrent.text = "55";
                PowerExpected.text = "+5";
                KickCurrentS.value = 18;
                KickExpectedS.value = 22;
                PunchCurrentS.value = 20;
                PunchExpectedS.value = 24;
                SpeedCurrentS.value = 20;
                SpeedExpectedS.value = 23; 
                PowerCurrentS.value = 55;
                PowerExpectedS.value = 60;
                PurchaseCoin = 1100;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                break;
            case 4:
                for (int i = 1; i <= PlayerPrefs.GetInt("DwayneLevel"); i++)
                {
                    if (i == PlayerPrefs.GetInt("DwayneLevel"))
                    {
                        Badges[i - 1].SetActive(true);
                    }
                    else
                    {
                        Badges[i - 1].SetActive(false);
                    }
                }
                LevelText.text = "LEVEL 4";
                KickCurrent.text = "22";
                KickExpected.text = "+4";
                PunchCurrent.text = "24";
                PunchExpected.text = "+4";
                SpeedCurrent.text = "23";
                SpeedExpected.text = "+4";
                PowerCurrent.text = "60";
                // Power gains 10 at this step rather than 5, so the Expected slider goes from 60
                // to 70.
                PowerExpected.text = "+10";
                KickCurrentS.value = 22;
                KickExpectedS.value = 26;
                PunchCurrentS.value = 24;
                PunchExpectedS.value = 28;
                SpeedCurrentS.value = 23;
                SpeedExpectedS.value = 27; 
                PowerCurrentS.value = 60;
                PowerExpectedS.value = 70;
                PurchaseCoin = 1500;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                break;
            case 5:
                for (int i = 1; i <= PlayerPrefs.GetInt("DwayneLevel"); i++)
                {
                    if (i == PlayerPrefs.GetInt("DwayneLevel"))
                    {
                        Badges[i - 1].SetActive(true);
                    }
                    else
                    {
                        Badges[i - 1].SetActive(false);
                    }
                }
                LevelText.text = "LEVEL 5";
                KickCurrent.text = "26";
                KickExpected.text = string.Empty;
                PunchCurrent.text = "28";
                PunchExpected.text = string.Empty;
                SpeedCurrent.text = "27";
                SpeedExpected.text = string.Empty;
                PowerCurrent.text = "70";
                PowerExpected.text =string.Empty;
                KickCurrentS.value = 26;
                KickExpectedS.value = 0;
                PunchCurrentS.value = 28;
                PunchExpectedS.value = 0;
                SpeedCurrentS.value = 27;
                SpeedExpectedS.value = 0; 
                PowerCurrentS.value = 70;
                PowerExpectedS.value = 0;
                // The price label is filled with 300 and then its parent object is hidden, so the
                // purchase UI is not shown at the final level; PurchaseCoin is not assigned in
                // this branch.
                PurchaseCoinText.text = "300";
                PurchaseCoinText.gameObject.transform.parent.gameObject.SetActive(false);
                break;

        }
    }

    private void Update()
    {
        // Re-reads the saved balance every frame, so the label follows any code that spends or
        // grants coins through PlayerPrefs, including UpgradeDwayne.
        CoinText.text = PlayerPrefs.GetInt("Coins").ToString();
    }

    /// <summary>
    /// Object activated when a purchase is refused for lack of coins.
    /// </summary>
    public GameObject NotCoinsPanel;
    public PlayerCombat PC;
    /// <summary>
    /// Called from the upgrade button. A purchase succeeds when the balance is at least
    /// PurchaseCoin, equal included. Example: at level 1 with 500 coins and a price of 350, the
    /// saved level becomes 2, the balance 150, and the panel redraws with a next price of 700.
    /// </summary>
    public void UpgradeDwayne()
    {
        GlobalAudioPlayer.PlaySFX("CharSelect");
        if (PurchaseCoin <= PlayerPrefs.GetInt("Coins"))
        {
            // The level is written before the redraw because the badge loops in UpGradeAllPanels
            // read the level back from PlayerPrefs rather than from their parameter.
            PlayerPrefs.SetInt("DwayneLevel", PlayerPrefs.GetInt("DwayneLevel") + 1);
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - PurchaseCoin);
            // Passing the freshly saved level picks the row for the new level, which also
            // refreshes PurchaseCoin for the following purchase.
            UpGradeAllPanels(PlayerPrefs.GetInt("DwayneLevel"));
        }
        else
        {
            // No prefs are changed when the balance falls short; only NotCoinsPanel is activated,
            // and nothing in this class hides it again.
            NotCoinsPanel.SetActive(true);
        }
    }
    /// <summary>
    /// Plays the same selection sound as the upgrade button without changing any state.
    /// </summary>
    public void PlayButtonSoundNext()
    {

		GlobalAudioPlayer.PlaySFX("CharSelect");

    }

    /// <summary>
    /// Holds the same per-level table as Start, case for case, so a stat or price changed in one
    /// must be changed in the other to keep the panel consistent between a fresh load and a
    /// purchase. A Level outside 1 to 5 leaves the panel unchanged.
    /// </summary>
    private void UpGradeAllPanels(int Level)
    {
        switch (Level)
        {
            case 1:
                // The loop bound comes from PlayerPrefs, not Level; the two agree because
                // UpgradeDwayne saves the level just before calling this method.
                for (int i = 1; i <= PlayerPrefs.GetInt("DwayneLevel"); i++)
                {
                    if (i == PlayerPrefs.GetInt("DwayneLevel"))
                    {
                        Badges[i - 1].SetActive(true);
                    }
                    else
                    {
                        Badges[i - 1].SetActive(false);
                    }
                }
                LevelText.text = "LEVEL 1";
                KickCurrent.text = "10";
                KickExpected.text = "+4";
                PunchCurrent.text = "12";
                PunchExpected.text = "+4";
                SpeedCurrent.text = "16";
                SpeedExpected.text = "+2";
                PowerCurrent.text = "45";
                PowerExpected.text = "+5";
                KickCurrentS.value = 10;
                KickExpectedS.value = 14;
                PunchCurrentS.value = 12;
                PunchExpectedS.value = 16;
                SpeedCurrentS.value = 16;
                SpeedExpectedS.value = 18;
                PowerCurrentS.value = 45;
                PowerExpectedS.value = 50;
                PurchaseCoin = 350;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                break;
            case 2:
                for (int i = 1; i <= PlayerPrefs.GetInt("DwayneLevel"); i++)
                {
                    if (i == PlayerPrefs.GetInt("DwayneLevel"))
                    {
                        Badges[i - 1].SetActive(true);
                    }
                    else
                    {
                        Badges[i - 1].SetActive(false);
                    }
                }
                LevelText.text = "LEVEL 2";
                KickCurrent.text = "14";
                KickExpected.text = "+4";
                PunchCurrent.text = "16";
                PunchExpected.text = "+4";
                SpeedCurrent.text ="18";
                SpeedExpected.text = "+2";
                PowerCurrent.text = "50";
                PowerExpected.text = "+5";
                KickCurrentS.value = 14;
                KickExpectedS.value = 18;
                PunchCurrentS.value = 16;
                PunchExpectedS.value = 20;
                SpeedCurrentS.value = 18;
                SpeedExpectedS.value = 20;
                PowerCurrentS.value = 50;
                PowerExpectedS.value = 55;
                PurchaseCoin = 700;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                break;
            case 3:
                for (int i = 1; i <= PlayerPrefs.GetInt("DwayneLevel"); i++)
                {
                    if (i == PlayerPrefs.GetInt("DwayneLevel"))
                    {
                        Badges[i - 1].SetActive(true);
                    }
                    else
                    {
                        Badges[i - 1].SetActive(false);
                    }
                }
                LevelText.text = "LEVEL 3";
                KickCurrent.text = "18";
                KickExpected.text = "+4";
                PunchCurrent.text = "20";
                PunchExpected.text = "+4";
                SpeedCurrent.text = "20";
                SpeedExpected.text = "+3";
                PowerCurrent.text = "55";
                PowerExpected.text = "+5";
                KickCurrentS.value = 18;
                KickExpectedS.value = 22;
                PunchCurrentS.value = 20;
                PunchExpectedS.value = 24;
                SpeedCurrentS.value = 20;
                SpeedExpectedS.value = 23; 
                PowerCurrentS.value = 55;
                PowerExpectedS.value = 60;
                PurchaseCoin = 1100;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                break;
            case 4:
                for (int i = 1; i <= PlayerPrefs.GetInt("DwayneLevel"); i++)
                {
                    if (i == PlayerPrefs.GetInt("DwayneLevel"))
                    {
                        Badges[i - 1].SetActive(true);
                    }
                    else
                    {
                        Badges[i - 1].SetActive(false);
                    }
                }
                LevelText.text = "LEVEL 4";
                KickCurrent.text = "22";
                KickExpected.text = "+4";
                PunchCurrent.text = "24";
                PunchExpected.text = "+4";
                SpeedCurrent.text = "23";
                SpeedExpected.text = "+4";
                PowerCurrent.text = "60";
                PowerExpected.text = "+10";
                KickCurrentS.value = 22;
                KickExpectedS.value = 26;
                PunchCurrentS.value = 24;
                PunchExpectedS.value = 28;
                SpeedCurrentS.value = 23;
                SpeedExpectedS.value = 27; 
                PowerCurrentS.value = 60;
                PowerExpectedS.value = 70;
                PurchaseCoin = 1500;
                PurchaseCoinText.text = PurchaseCoin.ToString();
                break;
            case 5:
                for (int i = 1; i <= PlayerPrefs.GetInt("DwayneLevel"); i++)
                {
                    if (i == PlayerPrefs.GetInt("DwayneLevel"))
                    {
                        Badges[i - 1].SetActive(true);
                    }
                    else
                    {
                        Badges[i - 1].SetActive(false);
                    }
                }
                // After an upgrade from level 4, PurchaseCoin keeps 1500 since this branch does
                // not assign it.
                LevelText.text = "LEVEL 5";
                KickCurrent.text = "26";
                KickExpected.text = string.Empty;
                PunchCurrent.text = "28";
                PunchExpected.text = string.Empty;
                SpeedCurrent.text = "27";
                SpeedExpected.text = string.Empty;
                PowerCurrent.text = "70";
                PowerExpected.text =string.Empty;
                KickCurrentS.value = 26;
                KickExpectedS.value = 0;
                PunchCurrentS.value = 28;
                PunchExpectedS.value = 0;
                SpeedCurrentS.value = 27;
                SpeedExpectedS.value = 0; 
                PowerCurrentS.value = 70;
                PowerExpectedS.value = 0;
                PurchaseCoinText.text = "300";
                PurchaseCoinText.gameObject.transform.parent.gameObject.SetActive(false);
                break;
        }
    }
}
