using UnityEngine;

public class CharacterParent : MonoBehaviour
{
    /// <summary>
    /// Shared by the upgrade screens: set until the first upgrade is bought.
    /// </summary>
    public static bool UpgradeTutorial = true;
}
