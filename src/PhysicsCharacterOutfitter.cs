/*
 * Keeps only the models of the weapon slot matching the controller's WeaponState enabled: all
 * slots are hidden at start, and each later state change disables the old slot's models and
 * enables the new one's.
 */
using UnityEngine;

[System.Serializable]
public class PhysicsCharacterOutfitter : MonoBehaviour
{
	private PhysicsCharacterController cpc;

	private int oldWeaponIndex;

	[SerializeField] public System.Collections.Generic.List<WeaponSlot> weapons;

	void Start () 
	{
		cpc = GetComponentInChildren<PhysicsCharacterController>();
		for (int i = 0; i < weapons.Count; i++)
		{
			for (int j = 0; j < weapons[i].models.Count; j++)
			{
				weapons[i].models[j].enabled = false;
            }
		}
		// WeaponState indexes weapons directly, so it must lie between 0 and weapons.Count minus
		// one.
		for (int i = 0; i < weapons[cpc.WeaponState].models.Count; i++)
		{
			weapons[cpc.WeaponState].models[i].enabled = true;			
		}

		oldWeaponIndex = cpc.WeaponState;
	}
	
	void Update () 
	{
		// The cached index limits the swap to frames where the state changed.
		if ( cpc.WeaponState != oldWeaponIndex) 
		{
			for (int i = 0; i < weapons[oldWeaponIndex].models.Count; i++)
			{
				weapons[oldWeaponIndex].models[i].enabled = false;
			}
			
			for (int i = 0; i < weapons[cpc.WeaponState].models.Count; i++)
			{
				weapons[cpc.WeaponState].models[i].enabled = true;
			}
			
			oldWeaponIndex = cpc.WeaponState;
		}
	}
}
