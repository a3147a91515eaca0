/*
 * Keeps one scene-persistent extra-life counter, held between 0 and 10, that other scripts raise
 * or lower. After each change and after every scene load it pushes the current count to the level
 * controller of the active scene, but only for scenes S2, S3 and S5. The active scene is cached in
 * aktifSahne from the sceneLoaded event, so the push goes nowhere until a scene has loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class CanKontrolScript : MonoBehaviour
{


    /// <summary>
    /// The first instance to wake is stored here and survives scene loads; any later copy destroys
    /// its own GameObject.
    /// </summary>
    public static CanKontrolScript canKontrol;
    public int ekstraCan;
    Scene aktifSahne;
    void Awake()
    {
        if (canKontrol != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            canKontrol = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }
    void Start()
    {
        // Start runs only on the surviving instance, so the counter begins at 0 once per app run
        // and is not reset on scene changes.
        ekstraCan = 0;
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
        // The scene from the event is replaced by the active scene, and that scene's name drives
        // EkstraCanYazdir.
        sahne = SceneManager.GetActiveScene();
        aktifSahne = sahne;
        EkstraCanYazdir();
    }

    public void EkstraCanArttir()
    {
        // Capped at 10; a call at 10 changes nothing but still redraws the count.
        if (ekstraCan < 10)
        {
            ekstraCan++;
        }

        EkstraCanYazdir();
    }
    public void EkstraCanAzalt()
    {
        // Floored at 0, so calling it with no lives left leaves the count at 0.
        if (ekstraCan > 0)
        {
            ekstraCan--;
        }
        EkstraCanYazdir();
    }
    void EkstraCanYazdir()
    {
        // Scene S2 routes to S1LevelKontrolScript.s1LevelKontrol and S5 to
        // S4LevelKontrolScript.s4LevelKontrol; any other scene name draws nothing.
        if (aktifSahne.name == "S2")
        {
            S1LevelKontrolScript.s1LevelKontrol.S2LevelEkstraCanYazdir(ekstraCan);
        }
        if (aktifSahne.name == "S3")
        {
            S3LevelControlScript.s3LevelControl.S3LevelEkstraCanYazdir(ekstraCan);
        }

        if (aktifSahne.name == "S5")
        {
            S4LevelKontrolScript.s4LevelKontrol.S5LevelEkstraCanYazdir(ekstraCan);
        }
    }   
}
