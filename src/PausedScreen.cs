using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PausedScreen : MonoBehaviour {

	public float speed = 3.5f; //increase this to make it go faster
	public Text text; //the text to update the color on
	public Gradient ColorTransition; //a gradient representing your color transition
	public UIFader fader;

	private bool restartInProgress = false;

	/// <summary>
	/// Freezes scaled time for as long as this screen stays enabled. Disabling it restores normal
	/// speed.
	/// </summary>
	private void OnEnable() 
	{
		Time.timeScale = 0;
	}

	private void OnDisable()
	{
		Time.timeScale = 1;
	}

	void Update()
	{
		if(text != null && text.gameObject.activeSelf)
		{
			// PingPong between 0 and 1 as it goes over time
			float lerp = Mathf.PingPong(Time.unscaledTime * speed, 1);
			
			// set the color of the text
			text.color = ColorTransition.Evaluate(lerp);
		}
	}

	public void RestartLevel(ButtonFlicker bf)
	{
        // Stops repeated clicks from queuing several reloads.
        if (!restartInProgress)
        {
            restartInProgress = true;
            // Time has to run again before Invoke, because Invoke waits in scaled time and would
            // never fire while paused.
            Time.timeScale = 1;
            GlobalAudioPlayer.PlaySFX("CharSelect");
			if (bf != null) {
				bf.StartButtonFlicker ();
			}
			fader.Fade (UIFader.FADE.FadeOut, 0.5f, 0.5f);
            Invoke("RestartScene", 0.5f);
        }
	}

	private void RestartScene () {
		restartInProgress = false;
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        
    }

	public void MainMenu(ButtonFlicker bf) 
	{
        // Set here so that a restart clicked during this fade is ignored.
        restartInProgress = true;
        Time.timeScale = 1;
        GlobalAudioPlayer.PlaySFX("CharSelect");
		if (bf != null) {
			bf.StartButtonFlicker ();
		}
		fader.Fade (UIFader.FADE.FadeOut, 0.5f, 0.5f);
        Invoke("MainMenuScene", 0.5f);
    }

    private void MainMenuScene()
    {
        restartInProgress = false;
        SceneManager.LoadScene("MainMenu");
    }

    public void sound()
    {
        GlobalAudioPlayer.PlaySFX("CharSelect");
    }
}
