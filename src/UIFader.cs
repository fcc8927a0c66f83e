/*
 * Fades an Image's alpha between 0 and 1 with a coroutine that lerps every frame after an optional
 * delay. A fade-in ends by disabling the image; a fade-out leaves it enabled and opaque.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UIFader : MonoBehaviour {

	public enum FADE
	{
		FadeIn,
		FadeOut
	}


    public Image img;
    public void Fade(FADE fadeDir, float fadeDuration, float StartDelay = 0)
	{
		if(img != null)
		{
			if(fadeDir == FADE.FadeIn)
				StartCoroutine(FadeCoroutine(1, 0, fadeDuration, StartDelay, true));
			if(fadeDir == FADE.FadeOut)
				StartCoroutine(FadeCoroutine(0, 1, fadeDuration, StartDelay, false));
		}
	}

	IEnumerator FadeCoroutine(float From, float To, float Duration, float StartDelay, bool DisableOnFinish)
	{
		yield return new WaitForSeconds(StartDelay);

		float t = 0f;

		Color col = img.color;
		img.enabled = true;
		img.color = new Color(col.r, col.g, col.b, From);


		while(t<1)
		{
			float alpha = Mathf.Lerp(From,To,t);
			img.color = new Color(col.r, col.g, col.b, alpha);
			// With Duration 0.5 at 60 fps, t gains about 0.033 per frame, so the fade takes about
			// 30 frames.
			t += Time.deltaTime/Duration;
			yield return null;
		}

		img.color = new Color(col.r, col.g, col.b, To);
		img.enabled = !DisableOnFinish;
	}

}
