/*
 * Holds the data for one attack: damage, the object that deals it, animation trigger, timing,
 * effect flags and hit collider geometry.
 */
using UnityEngine;

/// <summary>
/// Serializable, so these fields can be edited in the inspector wherever this object is embedded.
/// </summary>
[System.Serializable]
public class DamageObject {

	public int damage;
	public string animTrigger = "";
	public float duration = 1f;
	public float comboResetTime = 0.5f;

	public bool knockDown;
	public bool slowMotionEffect;
	public bool DefenceOverride;
	public string hitSFX = "";
	public bool isGroundAttack;

	[Header("Hit Collider Settings")]
	public float CollSize;  
	public float collDistance;  
	public float collHeight;  

	public GameObject inflictor;   

	public DamageObject (int _damage, GameObject _inflictor)
	{
		damage = _damage;
		inflictor = _inflictor;
	}

}
