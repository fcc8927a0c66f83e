using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One weapon's renderers, shown together while it is held.
/// </summary>
[System.Serializable]
public class WeaponSlot
{
    public List<Renderer> models;
}
