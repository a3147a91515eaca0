/*
 * Plays music and button clicks from one persistent instance. Source1 carries the looping music,
 * picked from the loaded scene's name, and Source2 plays the click. The saved sound setting (0 on,
 * 1 off) is read into a cache by SesiAyarla, which mutes the music and controls whether clicks
 * play; it must be called again after the setting changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SesScript : MonoBehaviour
{
    public static SesScript sesScript;
    /// <summary>
    /// Cached copy of the saved setting; ButonSesCal reads this, not PlayerPrefs.
    /// </summary>
    int SesKayitDegisken;
    string seskayit = "seskayit";
    [SerializeField]
    AudioSource Source1, Source2;
    [SerializeField]
    AudioClip butAudioClip, MMMusic, Sc1ve2Music, Sc3Music, Sc4ve5Music;
    void Awake()
    {
        if (sesScript != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            sesScript = this;
            DontDestroyOnLoad(this.gameObject);
        }
        SesiAyarla();
    }
    public void SesiAyarla()
    {
        SesKayitDegisken = PlayerPrefs.GetInt(seskayit, 0);
        if (SesKayitDegisken == 0)
        {
            // With the setting on, music is unmuted while this component is enabled; with it off,
            // music is muted while it is enabled.
            Source1.mute = !enabled;
        }
        else if (SesKayitDegisken == 1)
        {
            Source1.mute = enabled;
        }
    }
    public void ButonSesCal()
    {
        // Clicks play only when the cached setting is 0, so they stop as soon as SesiAyarla has
        // read the off value.
        if (SesKayitDegisken == 0)
        {
            Source2.PlayOneShot(butAudioClip);
        }
    }
    void OnEnable()
    {
        SceneManager.sceneLoaded += AcilanSahne;
    }
    void OnDisable()
    {
        SceneManager.sceneLoaded -= AcilanSahne;
    }
    void AcilanSahne(Scene sahne, LoadSceneMode mod)
    {
        sahne = SceneManager.GetActiveScene();
        // MM and SceneSelect share one track, S1 and S2 share one, S3 has its own, and S4 and S5
        // share one; other scene names leave the music as it is.
        if (sahne.name == "MM" || sahne.name == "SceneSelect")
        {
            MuzikCal(MMMusic);
        }
        if (sahne.name == "S1" || sahne.name == "S2")
        {
            MuzikCal(Sc1ve2Music);
        }
        if (sahne.name == "S3")
        {
            MuzikCal(Sc3Music);
        }
        if (sahne.name == "S4" || sahne.name == "S5")
        {
            MuzikCal(Sc4ve5Music);
        }

    }
    void MuzikCal(AudioClip muzik)
    {
        Source1.clip = muzik;
        // Play is called only when the source is not already playing.
        if (!Source1.isPlaying)
        {
            Source1.Play();
        }
    }
}
