/*
 * Cycles a text's color along a gradient each frame, and on a button press plays a clip, fades the
 * screen out and loads the CharacterSelection scene one second later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenuPanel : MonoBehaviour
{
    public AudioSource SoundPlay;
    public Text text;
    public Gradient ColorTransition;
    public float speed = 3.5f;
    public UIFader fader;
    /// <summary>
    /// Set by RestartLevel and cleared by RestartScene, so extra presses during the one-second
    /// delay start no second restart.
    /// </summary>
    private bool restartInProgress;
    
    private void Update()
    {
        if (text != null && text.gameObject.activeSelf)
        {
            // PingPong moves the gradient position from 0 to 1 and back; with speed 3.5 each
            // half-cycle takes about 0.29 seconds.
            float valuePercent = Mathf.PingPong(Time.time*speed, 1);
            text.color = ColorTransition.Evaluate(valuePercent);
        }
	
    }
    public void RestartLevel (AudioClip Ac)
    {
        if (!restartInProgress)
       {
          restartInProgress = true;
          SoundPlay.PlayOneShot(Ac);
          ButtonFlicker flicker = GetComponentInChildren<ButtonFlicker>();
            if (flicker != null)
            {
              flicker.StartButtonFlicker();
            } 
        
		    fader.Fade (UIFader.FADE.FadeOut, 0.5f, 0.5f);
		    Invoke ("RestartScene", 1f);
        }
    }

    private void RestartScene ()
    {
        restartInProgress = false;
        SceneManager.LoadScene("CharacterSelection");
    }
}
