/*
 * Wraps the Facebook SDK for a scene-persistent singleton: it initializes the SDK on wake, logs in
 * with read permissions, shares a store link with the current best score, and sends app invites. A
 * share that is neither cancelled nor errored raises the extra-life counter in CanKontrolScript.
 * The best score comes from PauseScript, so sharing relies on PauseScript having cached the active
 * scene.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
public class FBManagerScript : MonoBehaviour
{
    public static FBManagerScript fBManager;
    [HideInInspector]
    string kullaniciAdi;
    void Awake()
    {
        TekYap();
        FBSdkCalistir();
    }

    void TekYap()
    {
        if (fBManager != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            fBManager = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }
    void FBSdkCalistir()
    {
        if (!FB.IsInitialized)
        {
            // The second callback pauses game time while the SDK hides the game and restores
            // normal time when it comes back.
            FB.Init(
                 () =>
                 {
                     if (FB.IsInitialized)
                     {
                         FB.ActivateApp();
                     }
                     else
                     {
                         Debug.LogError("sdk calistirilamadi");
                     }
                 },
                 (bool isGameShown) =>
                 {
                     if (!isGameShown)
                     {
                         Time.timeScale = 0;
                     }
                     else
                     {
                         Time.timeScale = 1;
                     }
                 });
        }
        else
        {
            // Already initialized, for example by an earlier instance, so only the app activation
            // is repeated.
            FB.ActivateApp();
        }
    }
    public void FBGirisYap()
    {
        List<string> izinler = new List<string>();
        izinler.Add("public_profile");
        izinler.Add("email");

        // A null callback means the login result is not handled here.
        FB.LogInWithReadPermissions(izinler, null);
    }
    public void PaylasimYap()
    {
        if (FB.IsLoggedIn) //login olmus mu
        {
            TakeScreenShot();
        }
        else
        {
            // Login is started and the share call follows straight away, without waiting for the
            // login result.
            FBGirisYap();
            TakeScreenShot();
        }
    }
    void TakeScreenShot()
    {
        // Refreshes PauseScript.bestScoreInt for S2, S3 or S5 before it is put into the share
        // text.
        PauseScript.pause.BestScoreCek();

        System.Uri linkURl = new System.Uri("https://play.google.com/store/apps/details?id=com.solsanix.flyingfire");
        string konu = "Flying Fire Best Scores";
        string icerik = "New Best Score: " + PauseScript.pause.bestScoreInt;
        System.Uri fotoLink = new System.Uri("https://i.hizliresim.com/ED9M5D.png");
        FB.ShareLink(linkURl, konu, icerik, fotoLink, FotografPaylasmaSonuc);
    }
    void FotografPaylasmaSonuc(IShareResult sonuc)
    {
        // Cancelled or errored shares only log; every other result grants one extra life through
        // EkstraCanArttir.
        if (sonuc.Cancelled || !string.IsNullOrEmpty(sonuc.Error))
        {
            Debug.Log("Yapılamadı 1");
        }
        else if (!string.IsNullOrEmpty(sonuc.PostId))
        {
            Debug.Log(sonuc.PostId);
            CanKontrolScript.canKontrol.EkstraCanArttir();
        }
        else
        {
            // A share with no error and no cancel grants an extra life, with or without a PostId.
            Debug.Log("Paylasim Yapıldı");
            CanKontrolScript.canKontrol.EkstraCanArttir();
        }
    }
    public void ArkadaslariDavetEt()
    {
        System.Uri linkURL = new System.Uri("https://play.google.com/store/apps/details?id=com.solsanix.flyingfire");
        // No preview image is passed with the invite.
        System.Uri fotoURL = null;
        FB.Mobile.AppInvite(linkURL, fotoURL, DavetSonucu);
    }
    void DavetSonucu(IAppInviteResult sonuc)
    {
        // Cancelled or errored invites are ignored without logging.
        if (sonuc.Cancelled || !string.IsNullOrEmpty(sonuc.Error))
        {
        }
        else if (string.IsNullOrEmpty(sonuc.RawResult))
        {
            Debug.Log("Davet Başarılı");
        }
    }
}
