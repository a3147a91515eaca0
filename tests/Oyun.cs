using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Facebook.Unity;
using GoogleMobileAds.Api;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh for each test as the start program does (empty stored settings unless
/// given), and plays it as a player would: taps, touches and time.
/// </summary>
static class Oyun
{
    public static StringWriter Cikti, Hatalar = new StringWriter();

    public static void Baslat(params (string, int)[] kayitlar)
    {
        Motor.Sifirla();
        foreach (Type tur in typeof(Program).Assembly.GetTypes())
        {
            foreach (FieldInfo alan in tur.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!alan.IsInitOnly && typeof(UnityEngine.Object).IsAssignableFrom(alan.FieldType))
                {
                    alan.SetValue(null, null);
                }
            }
        }
        typeof(FB).GetProperty("IsInitialized").SetValue(null, false);
        typeof(FB).GetProperty("IsLoggedIn").SetValue(null, false);
        BannerView.ekrandakiSayisi = 0;
        InterstitialAd.gosterilenSayisi = 0;
        PlayerPrefs.KayitDosyasi = Path.Combine(Path.GetTempPath(), "oyun-testleri-playerprefs.txt");
        File.Delete(PlayerPrefs.KayitDosyasi);
        foreach (var (anahtar, deger) in kayitlar)
        {
            PlayerPrefs.SetInt(anahtar, deger);
        }
        Cikti = new StringWriter();
        Console.SetOut(Cikti);
        Console.SetError(Hatalar = new StringWriter());
        Program.Baslat();
    }

    /// <summary>A script that threw or an engine error during the test fails it, as the engine's log would show.</summary>
    public static void HataOlmadi()
    {
        Assert.Equal("", Hatalar.ToString());
        Assert.DoesNotContain("[Error]", Cikti.ToString());
    }

    public static void Tikla(string ad) => Assert.True(Program.Tikla(ad), ad + " is not shown");

    public static void Bekle(float saniye) => Motor.Bekle(saniye);

    /// <summary>From the main menu through scene select into the scene.</summary>
    public static void SahneAc(string sahne)
    {
        Tikla("Play");
        Bekle(3);
        Tikla(sahne);
        Bekle(3);
    }

    public static GameObject Nesne(string ad) => Motor.nesneler.First(n => n.name == ad);

    public static bool Gorunuyor(string ad) => Motor.nesneler.Any(n => n.name == ad && n.activeInHierarchy);

    public static string Yazi(string ad) => Nesne(ad).GetComponent<TextMeshProUGUI>().text;

    public static T Deger<T>(object hedef, string alan)
    {
        return (T)hedef.GetType().GetField(alan, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(hedef);
    }

    public static GameObject Player => Nesne("Player");

    public static float PlayerY => Player.transform.position.y;

    /// <summary>How full the scene's XP bar is.</summary>
    public static float XpDolu => Nesne("XP").GetComponent<UnityEngine.UI.Image>().fillAmount;

    /// <summary>The active copies made from a prefab, e.g. the blocks.</summary>
    public static GameObject[] Kopyalar(string ad) => Motor.nesneler.Where(n => n.name == ad + "(Clone)" && n.activeInHierarchy).ToArray();

    /// <summary>Puts a pickup of the pool just ahead of the player, as a spawn would, to be touched.</summary>
    public static void OdulTopla(string odul)
    {
        GameObject toplanan = Motor.nesneler.First(n => n.name == odul + "(Clone)");
        toplanan.transform.position = Player.transform.position + new Vector3(0, 1.5f, 0);
        toplanan.SetActive(true);
        Bekle(0.5f);
        Assert.False(toplanan.activeSelf);
    }

    /// <summary>Holds the touch beside the player until it reaches x, then lets go.</summary>
    public static void Sur(float x)
    {
        float yon = Math.Sign(x - Player.transform.position.x);
        Input.Bas(yon > 0 ? 1000 : 0, 200);
        for (int i = 0; i < 120 && (x - Player.transform.position.x) * yon > 0.15f; i++)
        {
            Motor.Kare();
        }
        Input.Birak();
        Motor.Kare();
    }

    /// <summary>Plays frames until the condition holds, for at most the given seconds.</summary>
    public static bool Bekle(Func<bool> kosul, float enFazla)
    {
        for (int i = 0; i < enFazla * 60; i++)
        {
            if (kosul())
            {
                return true;
            }
            Motor.Kare();
        }
        return kosul();
    }
}
