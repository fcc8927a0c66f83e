using System;
using UnityEngine;


[System.Serializable]
public class lightColorChange : MonoBehaviour
{
	public Color[] colors;
	public float minTime = 0.1f, maxTime = 0.25f;
	public float curTime;
	public Color curColor;
	public bool everyFrame;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// Only do stuff if we have colors to roll with
		if (colors.Length != 0)
		{
			// Clamping floors the countdown at exactly 0, which triggers the next random pick.
			curTime = Mathf.Clamp(curTime - Time.deltaTime, 0, maxTime);
			// everyFrame picks a new colour every frame, ignoring the timer.
			if (curTime == 0 || everyFrame)
			{
				// Generate the random time to change until
				float toChange = UnityEngine.Random.Range(minTime, maxTime);
				curTime = toChange;
				
				// Poke out a random color
				int toChoose = UnityEngine.Random.Range(0, colors.Length);
				
				// Set the color
				GetComponent<Light>().color = colors[toChoose];
			}
		}
	}
}
