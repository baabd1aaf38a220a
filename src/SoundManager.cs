/*
 * Keeps a single SoundManager across scene loads, starts the music clip on Start, and plays
 * effects through one shared source, picking a random clip from an array for greetings, deaths and
 * awkward moments.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    private static SoundManager _instance;

    public static SoundManager Instance
    {
        get
        {
            return _instance;
        }
    }

    public AudioSource musicSource, fxSource;

    public AudioClip Music;

    public AudioClip[] GirlHi, BoyHi;

    public AudioClip Respawn;

    public AudioClip[] Death;
    public AudioClip[] awkward;

    // Use this for initialization

    void Awake()
    {
        // The first instance claims the singleton and survives scene loads; any later copy, such
        // as one in a reloaded scene, destroys its own GameObject.
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {
        PlayMusic();
    }

    private void PlayMusic()
    {
        musicSource.clip = Music;
        musicSource.Play();
    }

    public void PlayGirlHi()
    {
        // Integer Random.Range excludes its upper bound, so with three clips the index is 0, 1 or
        // 2; a null slot is skipped silently.
        var temp = GirlHi[Random.Range(0, GirlHi.Length)];

        if (temp == null)
            return;

        fxSource.PlayOneShot(temp);
    }

    public void PlayBoyHi()
    {
        var temp = BoyHi[Random.Range(0, BoyHi.Length)];

        if (temp == null)
            return;

        fxSource.PlayOneShot(temp);
    }

    public void PlayRespawn()
    {
        fxSource.PlayOneShot(Respawn, 0.5f);
    }

    public void PlayDeath()
    {
        var temp = Death[Random.Range(0, Death.Length)];

        if (temp == null)
            return;

        fxSource.PlayOneShot(temp);
    }

    public void PlayAwkward()
    {
        var temp = awkward[Random.Range(0, awkward.Length)];

        if (temp == null)
            return;

        fxSource.PlayOneShot(temp);
    }
}
