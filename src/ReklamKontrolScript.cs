/*
 * Manages AdMob ads from one persistent instance. A bottom banner is created and loaded hidden at
 * start, then shown after each scene load. An interstitial is loaded in advance and rebuilt each
 * time one closes, so a fresh one is ready. SayiyaGoreReklamGoster decides when to show it from a
 * call counter, and the show waits until the ad reports it is loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
//Banner reklam = ekranin bir tarafina gelen reklam genelde alttan
//InterstitialAd reklam = ekranin yarisina yakin kismi dolduran reklam
public class ReklamKontrolScript : MonoBehaviour
{
    public static ReklamKontrolScript reklamKontrol;
    BannerView bannerReklam;
    InterstitialAd videoGecisReklam;
    Scene oynananSahne;
    /// <summary>
    /// Counts calls to SayiyaGoreReklamGoster since the last interstitial; returns to 0 whenever
    /// one is triggered.
    /// </summary>
    int ReklamGostermeInt;
    void Awake()
    {
        if (reklamKontrol != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            reklamKontrol = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }
    void Start()
    {
        // Keeps the device screen from dimming or locking during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        ReklamGostermeInt = 0;
        if (bannerReklam == null) { BannerReklamAl(); }
        InterstitialReklamAl();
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
        oynananSahne = sahne;
        BannerGoster();
    }
    #region BannerReklam
    string BannerAdID = "ca-app-pub-0000000000000000/0000000000";
    void BannerReklamAl()
    {
        bannerReklam = new BannerView(BannerAdID, AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerReklam.LoadAd(request);
        // Hidden until the first scene load calls BannerGoster.
        bannerReklam.Hide();
    }
    public void BannerGoster()
    {
        // Works through the static instance, so the call reaches the surviving singleton even when
        // made on another reference.
        if (reklamKontrol == null) { return; }
        if (reklamKontrol.bannerReklam == null)
        {
            reklamKontrol.BannerReklamAl();
        }
        reklamKontrol.bannerReklam.Show();
    }
    #endregion
    #region InterstitialReklam
    string GecisAdID = "ca-app-pub-0000000000000000/0000000000";
    void InterstitialReklamAl()
    {
        if (videoGecisReklam != null)
        {
            // The previous interstitial is destroyed before a new one replaces it.
            videoGecisReklam.Destroy();
        }
        videoGecisReklam = new InterstitialAd(GecisAdID);
        // Removing first keeps the handler attached once.
        videoGecisReklam.OnAdClosed -= InterstitialDelegate;
        videoGecisReklam.OnAdClosed += InterstitialDelegate;
        AdRequest request = new AdRequest.Builder().Build();
        videoGecisReklam.LoadAd(request);
    }
    public void InterstitialDelegate(object sender, System.EventArgs args)
    {
        // A closed interstitial is used up, so closing one starts loading the next.
        InterstitialReklamAl();
    }
    void InterstitialGoster()
    {
        if (reklamKontrol == null) { return; }
        if (reklamKontrol.videoGecisReklam == null)
        {
            reklamKontrol.InterstitialReklamAl();
        }
        // Stops any earlier wait for a load, so at most one show is pending.
        reklamKontrol.StopAllCoroutines();
        reklamKontrol.StartCoroutine(reklamKontrol.InsterstitialCoroutine());
    }
    IEnumerator InsterstitialCoroutine()
    {
        // Checked once per frame; if the ad never loads, the coroutine keeps waiting until it is
        // stopped.
        while (!videoGecisReklam.IsLoaded())
        {
            yield return null;
        }
        videoGecisReklam.Show();
    }
    #endregion
    public void SayiyaGoreReklamGoster()
    {
        ReklamGostermeInt++;
        // Calls 3 to 5 each have a 1 in 5 chance, since Random.Range(0, 5) returns 0 to 4 and only
        // 1 shows an ad. Call 6 always shows one. Example: no ad on calls 3, 4 and 5 means the
        // sixth call shows it and resets the count.
        if (ReklamGostermeInt >= 3 && ReklamGostermeInt < 6)
        {
            int rndm = Random.Range(0, 5);
            if (rndm == 1)
            {
                InterstitialGoster();
                ReklamGostermeInt = 0;
            }
        }
        else if (ReklamGostermeInt >= 6)
        {
            InterstitialGoster();
            ReklamGostermeInt = 0;
        }

    }
}
