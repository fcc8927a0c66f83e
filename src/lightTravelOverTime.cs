/*
 * After waiting delay seconds, moves the object along travelDirection at speed per second, in
 * local or world space as local selects.
 */
using System;
using UnityEngine;


[System.Serializable]
public class lightTravelOverTime : MonoBehaviour
{
	public Vector3 travelDirection;
	public bool local;
	public float speed = 1.0f, delay, delayCount;
	
	public virtual void Start ()
	{
		// Counts down a copy so the delay field itself stays unchanged.
		delayCount = delay;
	}
	
	public virtual void Update ()
	{
		if (delayCount <= 0)
		{
			if (local)
				transform.localPosition += (travelDirection * Time.deltaTime * speed);
			else if (!local)
				transform.position += (travelDirection * Time.deltaTime * speed);
		}
		else
			delayCount -= Time.deltaTime;
	}
}
