/*
 * Runs a step-by-step tutorial as a state machine polled every frame. Value is both the current
 * step and the index of the TutorialImages entry on screen. A step advances when the joystick
 * reports use, when the player comes near the crate, barrel or weapon, when one of those objects
 * is destroyed, or when a UIButton reports TutorialPressed. After the last step, ShowButtons
 * reveals every button and the start button. MainMenu then saves completion to PlayerPrefs, fades
 * out and loads the main menu scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tutorial : MonoBehaviour
{
    public GameObject[] TutorialImages;
    public GameObject[] Buttons;
    public GameObject Crate;
    public GameObject Barrel;
    public GameObject Collider1;
    public GameObject Collider2;

    public GameObject JoyStick;
    public GameObject HandPointer;
    public GameObject Player;
    public GameObject Weapon;
    public GameObject WeaponInHand;
    public GameObject StartButton;

    public float distance;

    public int Value;
    /// <summary>
    /// Flips between true and false on successive steps, and each step checks the value the step
    /// before it left. Its one-shot block therefore runs once and then guards itself off, even
    /// while the step's condition stays true on later frames.
    /// </summary>
    bool once;

    public UIFader fader;

    private void Start()
    {
        once = true;
        Value = 0;
        // Overwrites any inspector value with the object tagged "Player".
        Player = GameObject.FindGameObjectWithTag("Player");

        // Only image 0, the first step's prompt, stays visible at start.
        for (int i = 0; i < TutorialImages.Length; i++)
        {
            if(i != 0)
                TutorialImages[i].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        switch (Value)
        {
            case 0:
                // Step 0 waits for the joystick to flag tutorial use, then moves to step 1 and
                // enables the hand pointer.
                if (JoyStick.GetComponent<UIJoystick>().TutorialValue)
                {
                    for (int i = 0; i < TutorialImages.Length; i++)
                    {
                        if (i != 1)
                            TutorialImages[i].SetActive(false);
                    }
                    Value = 1;
                    TutorialImages[Value].SetActive(true);

                    HandPointer.GetComponent<HandPointer>().HandActive = true;
                }
                break;
            case 1:
                // A destroyed Unity object tests false, so this skips once the crate is gone.
                // Within 3 units the hand pointer hides, and within 1.65 step 2 begins.
                if(Crate)
                {
                    distance = Vector3.Distance(Player.transform.position, Crate.transform.position);
                    if (distance < 3)
                    {
                        HandPointer.GetComponent<HandPointer>().HandActive = false;
                    }
                    if (distance < 1.65)
                    {
                        Buttons[0].SetActive(true);
                        TutorialImages[Value].SetActive(false);
                        Value = 2;
                    }
                    // Shows image 2 right after advancing, or keeps image 1 shown otherwise.
                    TutorialImages[Value].SetActive(true);
                }
                break;
            case 2:
                // The crate cleanup runs once after it is destroyed, but the barrel distance check
                // below runs every frame of step 2.
                if (!Crate)
                {
                    if(once)
                    {
                        once = false;
                        HandPointer.GetComponent<HandPointer>().HandActive = true;
                        Collider1.SetActive(false);
                        TutorialImages[Value].SetActive(false);
                        Buttons[0].SetActive(false);
                    }
                    
                }

                distance = Vector3.Distance(Player.transform.position, Barrel.transform.position);
                if (distance < 3)
                {
                    HandPointer.GetComponent<HandPointer>().HandActive = false;
                }
                if (distance < 1.65)
                {
                    // At 1.65 units from the barrel, moves to step 3 with image 3 and button 1.
                    Value++;
                    TutorialImages[Value].SetActive(true);
                    Buttons[1].SetActive(true);
                }
                break;
            case 3:
                // Step 3 waits for the barrel to be destroyed, then shows image 4 and button 2.
                if (!Barrel)
                {
                    if(!once)
                    {
                        once = true;
                        TutorialImages[Value].SetActive(false);
                        Buttons[1].SetActive(false);
                        Value++;
                        TutorialImages[Value].SetActive(true);
                        Buttons[2].SetActive(true);
                    }
                }
                break;
            case 4:
                if (Buttons[2].GetComponent<UIButton>().TutorialPressed)
                {
                    if(once)
                    {
                        once = false;
                        TutorialImages[Value].SetActive(false);
                        Value++;
                        TutorialImages[Value].SetActive(true);
                        Buttons[3].SetActive(true);
                    }
                }
                break;
            case 5:
                // Hides every button, keeps only button 0, disables Collider2 and moves to step 6.
                // Image 6 is not shown here but on approaching the weapon.
                if (Buttons[3].GetComponent<UIButton>().TutorialPressed)
                {
                    if (!once)
                    {
                        once = true;
                        TutorialImages[Value].SetActive(false);
                        for (int i = 0; i < Buttons.Length; i++)
                        {
                            Buttons[i].SetActive(false);
                        }
                        Buttons[0].SetActive(true);
                        Value++;
                        HandPointer.GetComponent<HandPointer>().HandActive = true;
                        Collider2.SetActive(false);
                    }
                }
                break;
            case 6:
                if (Weapon)
                {
                    distance = Vector3.Distance(Player.transform.position, Weapon.transform.position);
                    if (distance < 3)
                    {
                        HandPointer.GetComponent<HandPointer>().HandActive = false;
                    }
                    if (distance < 1.65)
                    {
                        TutorialImages[Value].SetActive(true);
                    }
                }
                // When the weapon object is gone, looks up the held clone by name. If none is
                // found, WeaponInHand is null and step 7 passes on the next frame.
                if (!Weapon)
                {
                    TutorialImages[Value].SetActive(false);
                    Value++;
                    TutorialImages[Value].SetActive(true);
                    WeaponInHand = GameObject.Find("KnifeHandWeapon(Clone)");
                }
                break;
            case 7:
                // Step 7 waits until the held weapon is gone, then swaps button 0 for button 4.
                if (!WeaponInHand)
                {
                    if(once)
                    {
                        Buttons[0].SetActive(false);
                        Buttons[4].SetActive(true);
                        once = false;
                        TutorialImages[Value].SetActive(false);
                        Value++;
                        TutorialImages[Value].SetActive(true);
                    }
                }
                break;
            case 8:
                if (Buttons[4].GetComponent<UIButton>().TutorialPressed)
                {
                    if (!once)
                    {
                        once = true;
                        TutorialImages[Value].SetActive(false);
                        Value++;
                        TutorialImages[Value].SetActive(true);
                    }
                }
                break;
            case 9:
                // Schedules ShowButtons only once; without once it would be queued again every
                // frame for the 2 s wait.
                if (once)
                {
                    once = false;
                    Invoke("ShowButtons", 2f);

                }
                break;
        }
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks step 9. It moves Value to 10, which has
    /// no case in Update, so the tutorial stops advancing.
    /// </summary>
    public void ShowButtons()
    {
        TutorialImages[Value].SetActive(false);
        Value++;
        TutorialImages[Value].SetActive(true);
        for (int i = 0; i < Buttons.Length; i++)
        {
            Buttons[i].SetActive(true);
        }
        StartButton.SetActive(true);

    }
    IEnumerator ButtonPress()
    {
        yield return new WaitForSeconds(0.5f);
    }

    public void MainMenu(ButtonFlicker bf)
    {

        // Invoke delays and the fader's deltaTime use scaled time, so a paused game would never
        // fade or load.
        Time.timeScale = 1;
        GlobalAudioPlayer.PlaySFX("CharSelect");
        if (bf != null)
            bf.StartButtonFlicker();
        PlayerPrefs.SetInt("Tutorial", 1);
        // The fade starts after 0.1 s and would end at 1.1 s, but the scene loads at 1 s.
        fader.Fade(UIFader.FADE.FadeOut, 1, 0.1f);
        Invoke("MainMenuScene", 1f);

    }
    void MainMenuScene()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
