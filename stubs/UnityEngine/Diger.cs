// Stand-in for the Unity engine (UnityEngine): time, input, screen, application, stored settings
// and the log, with only the members the scripts call and the few the start program sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Simulated time; Motor advances it frame by frame.</summary>
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup => (float)Motor.gercekZaman;
    }

    public enum KeyCode
    {
        Mouse0 = 323
    }

    /// <summary>The start program holds and lets go of the touch.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        static bool basili, birakildi;

        public static bool GetKey(KeyCode key) => key == KeyCode.Mouse0 && basili;

        /// <summary>True in the frame after the touch is let go.</summary>
        public static bool GetKeyUp(KeyCode key) => key == KeyCode.Mouse0 && birakildi;

        public static void Bas(float x, float y)
        {
            mousePosition = new Vector3(x, y, 0);
            basili = true;
        }

        public static void Birak()
        {
            birakildi = basili;
            basili = false;
        }

        internal static void KareBitti() => birakildi = false;
    }

    public static class Screen
    {
        public static int width = 1000;
        public static int height = 1600;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Application
    {
        public static bool kapatildi;

        /// <summary>Prints the address; nothing is opened.</summary>
        public static void OpenURL(string url) => Console.WriteLine("[URL] " + url);

        /// <summary>Ends the run: the start program stops reading commands.</summary>
        public static void Quit()
        {
            kapatildi = true;
            Console.WriteLine("[Quit]");
        }
    }

    /// <summary>Kept as key=value lines in a plain text file, so a later run reads them.</summary>
    public static class PlayerPrefs
    {
        static string dosya = "playerprefs.txt";
        static Dictionary<string, int> degerler;

        public static string KayitDosyasi
        {
            get { return dosya; }
            set { dosya = value; degerler = null; }
        }

        static Dictionary<string, int> Degerler()
        {
            if (degerler == null)
            {
                degerler = new Dictionary<string, int>();
                if (File.Exists(dosya))
                {
                    foreach (string satir in File.ReadAllLines(dosya))
                    {
                        int ayrac = satir.LastIndexOf('=');
                        if (ayrac > 0 && int.TryParse(satir.Substring(ayrac + 1), out int deger))
                        {
                            degerler[satir.Substring(0, ayrac)] = deger;
                        }
                    }
                }
            }
            return degerler;
        }

        public static int GetInt(string key, int defaultValue) => Degerler().TryGetValue(key, out int deger) ? deger : defaultValue;

        public static void SetInt(string key, int value)
        {
            Degerler()[key] = value;
            File.WriteAllLines(dosya, degerler.Select(d => d.Key + "=" + d.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("[Log] " + message);

        public static void LogError(object message) => Console.WriteLine("[Error] " + message);
    }
}
