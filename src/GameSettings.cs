using UnityEngine;

/// <summary>
/// Shared settings asset, loaded from Resources/GameSettings; the menu writes the volumes back to
/// the same instance that the sound players read.
/// </summary>
public class GameSettings : ScriptableObject
{
    public float timeScale;
    public float SFXVolume;
    public float MusicVolume;
}
