using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds level, XP, score and the level-derived tuning (climb speed, fire interval, bullet speed,
/// damage) that other scripts read.
/// </summary>
public class S1LevelKontrolScript : MonoBehaviour
{
    public static S1LevelKontrolScript s1LevelKontrol;

    [HideInInspector]
    public int levelKayitDeg; // player prefs veritabanina kayitli level degeri

    int xPDegiskeni;

    [SerializeField] private TextMeshProUGUI levelSayisiText;

    [SerializeField] private TextMeshProUGUI scoreText;

    [SerializeField] private TextMeshProUGUI ekstraCanText;

    int xpMaxDeger;

    [SerializeField] private Image XpImage;

    [HideInInspector]
    public float renkIcınMaxDeger;
    [HideInInspector]
    public float renkIcinMinDeger;

    [HideInInspector]
    public float playerDikeyHiz;
    [HideInInspector]
    public float kursunSureSiniri;
    [HideInInspector]
    public float kursunGucHizi;

    [HideInInspector]
    public int kursunHasari;

    [HideInInspector]
    public int buyukKursunHasari;

    [SerializeField] private GameObject playerObj;
    [SerializeField] private GameObject playerPatlamaObj;

    [HideInInspector] public int s2Score;
    [HideInInspector] public int S2BestScore;

    private string normalLevelKayitS = "normallevel";

    private void Awake()
    {
        s1LevelKontrol = this;
    }
    void Start()
    {
        BaslangicAyarlariYap();
    }
    void BaslangicAyarlariYap()
    {
        if (SceneControlScript.sceneControl.aktifSahne.name == "S1")
        {
            // Scene S1 resumes from the saved level, defaulting to 1; S2 always starts at level 1
            // with score 0.
            levelKayitDeg = PlayerPrefs.GetInt(normalLevelKayitS, 1); // PlayerPrefslerden level degeri cektim level degisimine gore yazdirdim
        }
        else if (SceneControlScript.sceneControl.aktifSahne.name == "S2")
        {
            levelKayitDeg = 1;
            s2Score = 0;
            ScoreYazdir(s2Score);
        }
        LeveleGoreAyarlarYap();
    }


    void LeveliYazdir()
    {
        levelSayisiText.text = levelKayitDeg.ToString();
    }
    /// <summary>
    /// All tuning is rebuilt from the base values for the current level. For example, at level 11:
    /// XP cap 400+10*100=1400, climb speed 3.5+10*0.35=7.0, bullet speed 40+10*1.5=55, fire
    /// interval 0.1-10*0.0006=0.094.
    /// </summary>
    void LeveleGoreAyarlarYap()
    {
        xpMaxDeger = 400;// Başlangıç Xp Degeri

        renkIcinMinDeger = 5;// Renk olustururken seviyeye gore deger belirle
        renkIcınMaxDeger = 20;

        playerDikeyHiz = 3.5f;
        kursunSureSiniri = 0.1f;
        kursunGucHizi = 40;

        for (int i = 1; i < levelKayitDeg; i++) //level basinda xp degerini girilen level kaydina gore artir
        {
            xpMaxDeger += 100;

            //renk degistirme
            renkIcinMinDeger++;
            renkIcınMaxDeger++;

            kursunGucHizi += 1.5f;

            //dikey hiz max 25
            if (playerDikeyHiz <= 25)
            {
                playerDikeyHiz += 0.35f;
            }

            if (kursunSureSiniri >= 0.001f)
            {
                kursunSureSiniri -= 0.0006f;
            }

        }
        // While x2FireBool is set, kursunHasari keeps whatever value it already had.
        if (!OdulControlScript.odulControl.x2FireBool) // x2 odulu acik degilse
        {
            kursunHasari = 1; // normal kursun hasari

        }
        buyukKursunHasari = 5; //buyuk kare particle patlatabilmek için gereken kursun sayisi

        // Damage tiers: levels 1-49 deal 1, 50-99 deal 2, 100-149 deal 3, and 150 and above deal
        // 4. The big square needs 5, 7, 9 or 10 total damage in the same bands.
        if (levelKayitDeg > 49 && levelKayitDeg <= 99)
        {
            if (!OdulControlScript.odulControl.x2FireBool) // x2 odulu acik degilse
            {
                kursunHasari = 2;
            }
            buyukKursunHasari = 7; // buyuk kare particle patlatabilmek için gereken toplam hasar
        }
        else if (levelKayitDeg > 99 && levelKayitDeg <= 149)
        {
            if (!OdulControlScript.odulControl.x2FireBool) // x2 odulu acik degilse
            {
                kursunHasari = 3;
            }
            buyukKursunHasari = 9; // buyuk kare particle patlatabilmek için gereken toplam hasar
        }
        else if (levelKayitDeg > 149)
        {
            if (!OdulControlScript.odulControl.x2FireBool) // x2 odulu acik degilse
            {
                kursunHasari = 4;
            }
            buyukKursunHasari = 10; // buyuk kare particle patlatabilmek için gereken toplam hasar
        }

        xPDegiskeni = 0; // level geci yapinca 0 lamam gerekiyor 75 bitkiyle 25 sonraki levele gecince level degeri 100 oldugundan 0 lamasi gerekiyor
        LeveliYazdir();
        XPArttir(0);
    }

    /// <summary>
    /// A single call raises the level at most once. On level-up the surplus XP is discarded,
    /// because rebuilding the settings sets the XP to 0.
    /// </summary>
    public void XPArttir(int xp) // kursun paricle yok edilince xp miktari artiyor
    {
        xPDegiskeni += xp;
        if (xPDegiskeni >= xpMaxDeger) // level ve xp artisi
        {
            levelKayitDeg++;

            if (SceneControlScript.sceneControl.aktifSahne.name == "S1")
            {
                // Only S1 progress is saved; S2 levels last for one run.
                PlayerPrefs.SetInt(normalLevelKayitS, levelKayitDeg); //level ilerledikce kayitli level degerinide art
            }

            LeveleGoreAyarlarYap();
        }
        // The fill is current XP divided by the cap, so 200 of 400 gives 0.5.
        XpImage.fillAmount = FillAmountHesapla(xPDegiskeni, xpMaxDeger); // xp yuzde hesaplamasi
    }


    float FillAmountHesapla(float anlikdeger, float maxdeger)
    {
        float xpdeger = anlikdeger / maxdeger;
        return xpdeger;
    }

    public void ScoreYazdir(int sc)
    {
        s2Score += sc;
        scoreText.text = s2Score.ToString();
    }

    public void PauseBut()
    {
        PauseScript.pause.PausePanelAc(1);
    }

    /// <summary>
    /// Updates the stored S2 best only when this run's score beats it, then shows both on the pause
    /// panel.
    /// </summary>
    public void ScoreBestScoreAyarla()
    {
        S2BestScore = PlayerPrefs.GetInt("S2BestScore", 0);

        if (s2Score > S2BestScore)
        {
            S2BestScore = s2Score;

            PlayerPrefs.SetInt("S2BestScore", s2Score);
        }

        PauseScript.pause.ScoreYazdir(s2Score.ToString());
        PauseScript.pause.BestScoreYazdir(S2BestScore.ToString());
    }

    public void S2LevelEkstraCanYazdir(int can)
    {
        ekstraCanText.text = "X" + can;
    }
    public void S2NesneleriTekrarAyarla()
    {
        // Respawns the player 5 units above where it was destroyed, so it reappears ahead of the
        // obstacle that hit it.
        playerObj.transform.position = new Vector2(playerObj.transform.position.x, playerObj.transform.position.y + 5);
        playerObj.SetActive(true);
        playerPatlamaObj.SetActive(false);
    }
}
