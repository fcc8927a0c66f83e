/*
 * Counts time from start and, once fadeLimit seconds have passed, lowers the attached Light's
 * intensity by fadeSpeed per second each frame, destroying the object when intensity reaches zero.
 */
using System;
using UnityEngine;


[System.Serializable]
public class lightAutoOff : MonoBehaviour
{
    public float fadeLimit = 1.0f;
    public float fadePassed;
    public float fadeSpeed = 1.0f;
	
    public virtual void Start ()
    {

    }

    public virtual void Update ()
    {
	    fadePassed += Time.deltaTime;

	    if (fadePassed >= fadeLimit)
	    {
	        // Light is done fading
	        FadeOut();
	    }
    }

    public virtual void FadeOut ()
    {
        GetComponent<Light>().intensity -= Time.deltaTime * fadeSpeed;
	
	    if (GetComponent<Light>().intensity == 0.0f)
	    {
	        Destroy (gameObject);
	    }
    }
}
