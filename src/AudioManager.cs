using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public AudioSource music;
    public AudioSource sfx;

    void Awake()
    {
        Scripts.audioManager = this;
        // Music and sound effects get separate sources, so the music volume can change without
        // affecting the effects.
        music = gameObject.AddComponent<AudioSource>();
        sfx = gameObject.AddComponent<AudioSource>();
    }

    public void SetAllMusicVolume(float volume)
    {
        music.volume = volume;
    }

    public void PlaySFX(string path)
    {
        // The path goes to Resources unchanged, for example "Interface/Pause".
        sfx.PlayOneShot(Resources.Load<AudioClip>(path));
    }
}
