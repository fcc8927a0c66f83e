using UnityEngine;

/// <summary>
/// Plays sound effects by name through the scene's player, at the SFXVolume of GameSettings.
/// </summary>
public class GlobalAudioPlayer : MonoBehaviour
{
    public AudioClip[] SFX;

    /// <summary>
    /// Nothing plays when the scene has no player or no clip has that name.
    /// </summary>
    public static void PlaySFX(string name)
    {
        GlobalAudioPlayer player = FindObjectOfType<GlobalAudioPlayer>();
        if (player == null)
        {
            return;
        }
        GameSettings settings = Resources.Load("GameSettings", typeof(GameSettings)) as GameSettings;
        foreach (AudioClip clip in player.SFX)
        {
            if (clip.name == name)
            {
                player.GetComponent<AudioSource>().PlayOneShot(clip, settings.SFXVolume);
                return;
            }
        }
    }
}
