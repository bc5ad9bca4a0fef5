/*
 * Plays sound effects through one AudioSource made on first use, loading the Resources clip named
 * after the SFX value.
 */
using UnityEngine;

public class cGameAudio : Singleton<cGameAudio> {

    private AudioSource _sfxSource;

    public cGameAudio() {
        _sfxSource = new GameObject("GameAudio").AddComponent<AudioSource>();
    }

    public void PlaySFX(kAudio.SFX sfx) {
        _sfxSource.PlayOneShot(Resources.Load<AudioClip>(sfx.ToString()));
    }
}
