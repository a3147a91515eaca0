/*
 * Drives the main menu the way a player would, through the Oyun helper. Each test restarts the
 * game with Oyun.Baslat, taps buttons by object name, moves simulated time on with Oyun.Bekle, and
 * then checks scene names, shown objects, stored settings and console output. Dispose runs after
 * every test and fails it if anything reached the error stream or the log holds an error entry.
 * Game state is static and shared, so each test begins with Baslat before it touches any object.
 */
using System;
using System.Linq;
using Facebook.Unity;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The main menu, scene select and the objects kept across scenes.</summary>
public class MenuTestleri : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so this check ends
    /// every test, including those that passed their own asserts.
    /// </summary>
    public void Dispose() => Oyun.HataOlmadi();

    [Fact]
    public void PlayOpensSceneSelectBehindTheTransition()
    {
        Oyun.Baslat();
        Animator gecis = Oyun.Nesne("GecisPanel").GetComponent<Animator>();
        // The transition panel starts hidden, so the tap on Play must be what shows it.
        Assert.False(Oyun.Gorunuyor("GecisPanel"));

        Oyun.Tikla("Play");
        Assert.True(Oyun.Gorunuyor("GecisPanel"));
        Assert.Equal("GecisAnimGir", gecis.oynananDurum);
        // At 1 s the old scene is still active, and by 1.5 s the scene select has loaded, so the
        // switch falls between those two points after the tap.
        Oyun.Bekle(1f);
        Assert.Equal("MM", SceneManager.GetActiveScene().name);

        Oyun.Bekle(0.5f);
        Assert.Equal("SceneSelect", SceneManager.GetActiveScene().name);
        // gecis was fetched before the load, so this reads the same Animator after the scene
        // switch.
        Assert.Equal("GecisAnimCik", gecis.oynananDurum);
        Assert.True(Oyun.Gorunuyor("GecisPanel"));
        // The panel stays up while the exit animation plays and is hidden within the next 1.5 s.
        // The first and last scene buttons must then be visible.
        Oyun.Bekle(1.5f);
        Assert.False(Oyun.Gorunuyor("GecisPanel"));
        Assert.True(Oyun.Gorunuyor("S1") && Oyun.Gorunuyor("S5"));
    }

    [Fact]
    public void SoundButtonFlipsTheSettingTheMusicAndTheClickSound()
    {
        Oyun.Baslat();
        AudioSource muzik = Oyun.Nesne("Muzik").GetComponent<AudioSource>();
        AudioSource tik = Oyun.Nesne("ButonSesi").GetComponent<AudioSource>();
        Assert.Equal("SOUND: ON", Oyun.Yazi("SoundText"));

        // One tap flips the label, mutes the music, stores 1 under seskayit and plays the click
        // once. tekCalinmaSayisi counts one-shot plays.
        Oyun.Tikla("Sound");
        Assert.Equal("SOUND: OFF", Oyun.Yazi("SoundText"));
        Assert.True(muzik.mute);
        Assert.Equal(1, PlayerPrefs.GetInt("seskayit", 0));
        Assert.Equal(1, tik.tekCalinmaSayisi);

        // With sound off, another button tap must not add a click, so the count stays at 1.
        Oyun.Tikla("MoreGames");
        Assert.Equal(1, tik.tekCalinmaSayisi);

        Oyun.Tikla("Sound");
        Assert.Equal("SOUND: ON", Oyun.Yazi("SoundText"));
        Assert.False(muzik.mute);
        // The default argument of 1 proves that 0 was actually written, and the next MoreGames tap
        // does play the click, so the count rises to 2.
        Assert.Equal(0, PlayerPrefs.GetInt("seskayit", 1));
        Oyun.Tikla("MoreGames");
        Assert.Equal(2, tik.tekCalinmaSayisi);
    }

    [Fact]
    public void StoredSoundSettingIsReadAtStartAndAnOddValueIsLeftAlone()
    {
        // A stored 1 means sound is off from the start; the label and the mute are read before any
        // tap.
        Oyun.Baslat(("seskayit", 1));
        Assert.Equal("SOUND: OFF", Oyun.Yazi("SoundText"));
        Assert.True(Oyun.Nesne("Muzik").GetComponent<AudioSource>().mute);

        // 5 is neither the on value (0) nor the off value (1). The tap must leave the label null,
        // the stored value at 5 and the music unmuted.
        Oyun.Baslat(("seskayit", 5));
        Oyun.Tikla("Sound");
        Assert.Null(Oyun.Yazi("SoundText"));
        Assert.Equal(5, PlayerPrefs.GetInt("seskayit", 0));
        Assert.False(Oyun.Nesne("Muzik").GetComponent<AudioSource>().mute);
    }

    [Theory]
    [InlineData("S1", "Sc1ve2Music")]
    [InlineData("S2", "Sc1ve2Music")]
    [InlineData("S3", "Sc3Music")]
    [InlineData("S4", "Sc4ve5Music")]
    [InlineData("S5", "Sc4ve5Music")]
    public void SceneSelectOpensEachSceneAndTheMusicFollows(string sahne, string klip)
    {
        // S1 and S2 share a clip, and so do S4 and S5. The Muzik source is fetched in the menu and
        // checked after the load, so only its clip changes.
        Oyun.Baslat();
        AudioSource muzik = Oyun.Nesne("Muzik").GetComponent<AudioSource>();
        Assert.Equal("MMMusic", muzik.clip.name);
        Assert.True(muzik.isPlaying);
        Oyun.SahneAc(sahne);
        Assert.Equal(sahne, SceneManager.GetActiveScene().name);
        Assert.Equal(klip, muzik.clip.name);

        Oyun.Tikla("Pause");
        Oyun.Tikla("MainMenu");
        // Leaving through the pause menu's MainMenu and waiting 3 s must bring back the menu scene
        // and its clip.
        Oyun.Bekle(3);
        Assert.Equal("MM", SceneManager.GetActiveScene().name);
        Assert.Equal("MMMusic", muzik.clip.name);
    }

    [Fact]
    public void LinksOpenTheirAddressesAndQuitEndsTheRun()
    {
        Oyun.Baslat();
        foreach (string buton in new[] { "MoreGames", "Facebook", "Instagram", "Twitter", "Site" })
        {
            Oyun.Tikla(buton);
        }
        // Each link tap writes one [URL] line, so five taps give five lines in tap order, and
        // index 2 holds the third button's address.
        string[] adresler = Oyun.Cikti.ToString().Split('\n').Where(s => s.StartsWith("[URL] ")).ToArray();
        Assert.Equal(5, adresler.Length);
        Assert.Contains("[URL] https://www.instagram.com/examplestudio/", adresler[2]);
        Assert.False(Application.kapatildi);

        Oyun.Tikla("Quit");
        Assert.True(Application.kapatildi);
    }

    [Fact]
    public void FacebookStartsWithTheGameAndTheMenuLogsInAndInvites()
    {
        Oyun.Baslat();
        // Baslat alone initializes the Facebook SDK, but the player is not logged in until FBLogin
        // is tapped.
        Assert.True(FB.IsInitialized);
        Assert.False(FB.IsLoggedIn);

        Oyun.Tikla("FBLogin");
        Assert.True(FB.IsLoggedIn);
        Assert.Contains("logged in with public_profile, email", Oyun.Cikti.ToString());

        Oyun.Tikla("Invite");
        Assert.Contains("app invite sent", Oyun.Cikti.ToString());
        // The SDK's invite line and the game's own message must both appear.
        Assert.Contains("Davet Başarılı", Oyun.Cikti.ToString());
    }

    [Fact]
    public void KeptObjectsStayOneOfEachAndTheBannerShowsAfterEachLoad()
    {
        Oyun.Baslat();
        // The singletons from the first menu are kept so that, after a round trip from the menu
        // through scene select and S1 back to the menu, the test can tell whether any of them was
        // replaced.
        SesScript ses = SesScript.sesScript;
        PauseScript pause = PauseScript.pause;
        Assert.True(BannerView.ekrandakiSayisi > 0);

        Oyun.Tikla("Play");
        Oyun.Bekle(3);
        Assert.True(BannerView.ekrandakiSayisi > 0);
        Assert.Equal("SceneSelect", SceneManager.GetActiveScene().name);
        Oyun.Tikla("S1");
        Oyun.Bekle(3);
        Oyun.Tikla("Pause");
        Oyun.Tikla("MainMenu");
        Oyun.Bekle(3);

        Assert.Equal("MM", SceneManager.GetActiveScene().name);
        foreach (string kalici in new[] { "Ses", "CanKontrol", "PauseMenu", "Gecis", "ReklamKontrol", "FBManager", "YokOlmazKontrol" })
        {
            // Assert.Single fails on zero copies and on two, so this catches a kept object that
            // was lost as well as one that was duplicated.
            Assert.Single(Motor.nesneler, n => n.name == kalici);
        }
        Assert.Same(ses, SesScript.sesScript);
        Assert.Same(pause, PauseScript.pause);
        // The static field must point at the component of the single surviving object.
        Assert.Same(YokOlmazKontrolScript.Control, Oyun.Nesne("YokOlmazKontrol").GetComponent<YokOlmazKontrolScript>());
        Assert.Equal("SOUND: ON", Oyun.Yazi("SoundText"));
    }
}
