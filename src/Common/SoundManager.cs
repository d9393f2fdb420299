using UnityEngine;

/// <summary>
/// Plays the game's sound effects on its own AudioSource.
/// </summary>
public class SoundManager : LMMonoSingleton<SoundManager>
{
    AudioSource mSource;

    protected override void Awake()
    {
        base.Awake();
        mSource = gameObject.AddComponent<AudioSource>();
    }

    /// <summary>
    /// Plays the clip of that name from Resources.
    /// </summary>
    public void PlayBtnSE(string name)
    {
        mSource.clip = Resources.Load<AudioClip>(name);
        mSource.Play();
    }
}
