using UnityEngine;

/// <summary>
/// The effect sounds that belong to no one screen, played through one AudioSource on the game's
/// object.
/// </summary>
public class GlobalEffectSoundManager : MonoBehaviour
{
    public AudioClip ExploreResultPopUpSound;

    private AudioSource audioSource;

    private void Awake()
    {
        this.audioSource = this.gameObject.AddComponent<AudioSource>();
    }

    public void PlayExploreResultPopUpSound()
    {
        this.audioSource.PlayOneShot(this.ExploreResultPopUpSound);
    }
}
