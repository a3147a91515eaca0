/*
 * Reads commands line by line and hands each to Komut, which picks the action from the first word
 * and checks how many words follow. Baslat must run first, because it registers every scene
 * builder with Motor before "MM" is loaded. Tikla and Ekran both look only at objects in
 * Motor.nesneler that are active in the hierarchy, so anything under an inactive parent counts as
 * not shown.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// The start: plays the engine's part. It registers the scene builders, loads MM first and turns
/// typed commands (click, hold, release, wait, show, quit) into taps, touches and frames.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // The current thread and any thread made later use the invariant culture, so numbers that
        // Ekran prints, such as "fill 0.50", use a dot whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Baslat();
        string satir;
        // The closed flag is tested before each read, so no line is taken once it is set. End of
        // input also stops the loop, and "quit" is matched after trimming, so " quit " ends it
        // without reaching Komut.
        while (!Application.kapatildi && (satir = Console.ReadLine()) != null && satir.Trim() != "quit")
        {
            Komut(satir);
        }
    }

    public static void Baslat()
    {
        Sahneler.Kaydet();
        SceneManager.LoadSceneAsync("MM");
        Motor.Kare();
    }

    public static void Komut(string satir)
    {
        // Runs of spaces collapse, so "hold  1  2" still gives three parts; a blank line gives
        // none and is ignored.
        string[] parcalar = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (parcalar.Length == 0)
        {
            return;
        }
        switch (parcalar[0])
        {
            case "click" when parcalar.Length == 2:
                Tikla(parcalar[1]);
                break;
            case "hold" when parcalar.Length == 3:
                Input.Bas(Sayi(parcalar[1]), Sayi(parcalar[2]));
                break;
            case "release":
                Input.Birak();
                break;
            case "wait" when parcalar.Length == 2:
                Motor.Bekle(Sayi(parcalar[1]));
                break;
            case "show":
                Console.Write(Ekran());
                break;
            default:
                Console.WriteLine("Unknown command: " + satir + " (click NAME, hold X Y, release, wait SECONDS, show, quit)");
                break;
        }
    }

    /// <summary>
    /// The invariant culture reads a comma as a thousands separator, so "wait 0,5" waits 5 seconds,
    /// not half a second.
    /// </summary>
    static float Sayi(string yazi) => float.Parse(yazi, CultureInfo.InvariantCulture);

    /// <summary>Taps the button if it is shown; a button that is not shown does nothing.</summary>
    public static bool Tikla(string ad)
    {
        // The first match in Motor.nesneler order wins; an object of that name that has no
        // ButonScript is passed over.
        ButonScript buton = Motor.nesneler.Where(n => n.name == ad && n.activeInHierarchy).Select(n => n.GetComponent<ButonScript>()).FirstOrDefault(b => b != null);
        if (buton == null)
        {
            Console.WriteLine("No button " + ad + " is shown.");
            return false;
        }
        buton.tiklama();
        return true;
    }

    /// <summary>What the screen shows now.</summary>
    public static string Ekran()
    {
        StringBuilder ekran = new StringBuilder();
        var gosterilen = Motor.nesneler.Where(n => n.activeInHierarchy).ToList();
        ekran.AppendLine("Scene: " + SceneManager.GetActiveScene().name);
        foreach (TextMeshProUGUI yazi in gosterilen.Select(n => n.GetComponent<TextMeshProUGUI>()).Where(y => y != null && !string.IsNullOrEmpty(y.text)))
        {
            ekran.AppendLine("Text " + yazi.gameObject.name + ": " + yazi.text);
        }
        foreach (Image resim in gosterilen.Select(n => n.GetComponent<Image>()).Where(r => r != null))
        {
            ekran.AppendLine("Image " + resim.gameObject.name + ": fill " + resim.fillAmount.ToString("0.00"));
        }
        ekran.AppendLine("Buttons: " + string.Join(", ", gosterilen.Where(n => n.GetComponent<ButonScript>() != null).Select(n => n.name)));
        ekran.AppendLine("Banner: " + (BannerView.ekrandakiSayisi > 0 ? "shown" : "hidden"));
        if (SesScript.sesScript != null)
        {
            // The first child is the music source, because MM's builder adds "Muzik" before
            // "ButonSesi" under the sound object.
            AudioSource muzik = SesScript.sesScript.transform.GetChild(0).GetComponent<AudioSource>();
            ekran.AppendLine("Music: " + muzik.clip?.name + (muzik.mute ? " (muted)" : ""));
        }
        Camera kamera = Camera.main;
        if (kamera != null)
        {
            Vector3 altSol = kamera.ScreenToWorldPoint(new Vector3(0, 0, 0));
            Vector3 ustSag = kamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
            foreach (SpriteRenderer sprite in gosterilen.Select(n => n.GetComponent<SpriteRenderer>()).Where(s => s != null))
            {
                Vector3 konum = sprite.transform.position;
                // A one-unit margin keeps sprites just past the edge. With the view's top at 14 as
                // Sahneler lays it out, a block at 14.5 is listed and one at 17 is not.
                if (konum.x >= altSol.x - 1 && konum.x <= ustSag.x + 1 && konum.y >= altSol.y - 1 && konum.y <= ustSag.y + 1)
                {
                    TextMesh sayi = sprite.transform.childCount > 0 ? sprite.transform.GetChild(0).GetComponent<TextMesh>() : null;
                    ekran.AppendLine("Sprite " + sprite.gameObject.name + " at " + (Vector2)konum + " colour " + sprite.color + (sayi != null ? " number " + sayi.text : ""));
                }
            }
        }
        return ekran.ToString();
    }
}
