/*
 * Handles the main menu buttons. Each button plays the click sound through SesScript, then opens
 * the scene select screen through the transition, toggles the saved sound setting, quits, opens
 * external pages, or starts a Facebook login. The sound setting is a PlayerPrefs integer where 0
 * means on and 1 means off; a missing key reads as 0, so sound starts on.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
public class MMButControlScript : MonoBehaviour
{
    [SerializeField]
    TextMeshProUGUI SoundText;

    string sesKayit = "seskayit";
    void Start()
    {
        // Restores normal time in case the menu was reached while game time was stopped by the
        // pause panel.
        Time.timeScale = 1;
        SoundYaziYazdir();
    }
    public void PlayBut()
    {
        SesScript.sesScript.ButonSesCal();
        
        GecisAnimasyon.Gecis.BolumAc("SceneSelect");

    }
    public void SesAyarDegistirBut()
    {
        SesScript.sesScript.ButonSesCal();
        // Toggles 0 to 1 or 1 to 0; a stored value other than 0 or 1 is left unchanged.
        int SesKayitDegisken = PlayerPrefs.GetInt(sesKayit, 0);
        if (SesKayitDegisken == 0)
        {
            SesKayitDegisken = 1;
            PlayerPrefs.SetInt(sesKayit, SesKayitDegisken);
        }
        else if (SesKayitDegisken == 1)
        {
            SesKayitDegisken = 0;
            PlayerPrefs.SetInt(sesKayit, SesKayitDegisken);
        }
        // SesScript caches this setting, so it must be reloaded here or the music mute and the
        // click sound would keep the old value.
        SesScript.sesScript.SesiAyarla();
        SoundYaziYazdir();
    }
    void SoundYaziYazdir()
    {
        int SesKayitDegisken = PlayerPrefs.GetInt(sesKayit, 0);
        // Any value other than 0 or 1 leaves the label text unchanged.
        if (SesKayitDegisken == 0)
        {
            SoundText.text = "SOUND: ON";
        }
        else if (SesKayitDegisken == 1)
        {
            SoundText.text = "SOUND: OFF";
        }
    }
    public void QuitBut()
    {
        SesScript.sesScript.ButonSesCal();
        Application.Quit();
    }
    public void MoreGamesBut()
    {
        SesScript.sesScript.ButonSesCal();
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }
    public void FacebookBut()
    {
        SesScript.sesScript.ButonSesCal();
        Application.OpenURL("fb://page/0000000000000000");
    }
    public void InstaBut()
    {
        SesScript.sesScript.ButonSesCal();
        Application.OpenURL("https://www.instagram.com/examplestudio/");
    }
    public void TwitterBut()
    {
        SesScript.sesScript.ButonSesCal();
        Application.OpenURL("https://twitter.com/examplestudio");
    }
    public void SiteBut()
    {
        SesScript.sesScript.ButonSesCal();
        Application.OpenURL("https://studio.example");
    }
    public void FBLoginBut()
    {
        // Unlike the other buttons, this one plays no click sound.
        FBManagerScript.fBManager.FBGirisYap();
    }
}
