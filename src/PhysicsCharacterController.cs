using UnityEngine;

public class PhysicsCharacterController : MonoBehaviour
{
    /// <summary>
    /// Index of the held weapon in the PhysicsCharacterOutfitter's slots.
    /// </summary>
    public int WeaponState;
}
