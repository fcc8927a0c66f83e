/*
 * Interpolation helpers that reshape a 0 to 1 progress value before Mathf.Lerp: sine eases out,
 * cosine eases in, and the cubic smoothstep eases both ends.
 */
using UnityEngine;
static public class MathUtilities
{
	static public float Sinerp(float start, float end, float value)
	{return Mathf.Lerp(start, end, Mathf.Sin(value * Mathf.PI * 0.5f));}
	 
	static public float Coserp(float start, float end, float value)
	{return Mathf.Lerp(start, end, 1.0f - Mathf.Cos(value * Mathf.PI * 0.5f));}
	
	static public float CoSinLerp(float start, float end, float value)
	{return Mathf.Lerp (start, end, value * value * (3.0f - 2.0f * value));}
 
} 
