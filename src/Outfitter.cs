/*
 * Keeps only the renderers of the weapon slot matching the child CharacterDemoController's
 * WeaponState enabled. Start disables the models of every slot and then enables those of the
 * current slot. Update compares WeaponState with the remembered index and swaps models only when
 * it changes.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Outfitter : MonoBehaviour {

    CharacterDemoController ac;
    /// <summary>
    /// Slot whose models are currently enabled; WeaponState must always be a valid index into
    /// weapons.
    /// </summary>
    int oldWeaponIndex;

    [SerializeField]
    public List<WeaponSlot> weapons;

	// Use this for initialization
	void Start () 
    {
        ac = GetComponentInChildren<CharacterDemoController>();
        for (int i = 0; i < weapons.Count; ++i)
            for (int j = 0; j < weapons[i].models.Count; ++j)
                weapons[i].models[j].enabled = false;  

        for (int k = 0; k < weapons[ac.WeaponState].models.Count; ++k)
            weapons[ac.WeaponState].models[k].enabled = true;

        oldWeaponIndex = ac.WeaponState;
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (ac.WeaponState != oldWeaponIndex)
        {

            for (int i = 0; i < weapons[oldWeaponIndex].models.Count; ++i)
                weapons[oldWeaponIndex].models[i].enabled = false;

            for (int j = 0; j < weapons[ac.WeaponState].models.Count; ++j)
                weapons[ac.WeaponState].models[j].enabled = true;

            oldWeaponIndex = ac.WeaponState;
        }

	
	}
}
