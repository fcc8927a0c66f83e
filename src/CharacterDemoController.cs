using UnityEngine;

public class CharacterDemoController : MonoBehaviour
{
    /// <summary>
    /// Index of the held weapon in the Outfitter's slots.
    /// </summary>
    public int WeaponState;
}
