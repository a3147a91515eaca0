/*
 * Tracks level, XP and score for scenes S4 and S5, and derives each level's difficulty settings.
 * Start loads the level (saved in PlayerPrefs for S4, always 1 for S5), then recalculates the XP
 * step, ball speed, obstacle spacing, colour cap and visible buttons. When XPArttir fills the bar,
 * LevelArttir raises the level and reruns the same setters. The double-XP reward doubles the step,
 * and a 15-second coroutine halves it again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class S4LevelKontrolScript : MonoBehaviour
{
    public static S4LevelKontrolScript s4LevelKontrol;
    
    [SerializeField]
    Image levelUpdateImage;
    
    [SerializeField]
    TextMeshProUGUI levelNumberText;

    [SerializeField]
    TextMeshProUGUI scoreText;

    [SerializeField]
    TextMeshProUGUI ekstraCanText;
    
    [SerializeField]
    GameObject dorduncuBut, BesinciBut, AltinciBut, YedinciBut, SekizinciBut, DokuzuncuBut, OnuncuBut;

    [HideInInspector]
    public int levelKayitDegiskeni;
    [HideInInspector]
    public int renkMaxDegeri;

    /// <summary>
    /// XP gathered toward the next level; XPArttir resets it to 0 at each level-up.
    /// </summary>
    float levelUpdateDegiskeni;
    float levelUpdateMaxDeger;
    
    [HideInInspector]
    public float ArttirilacakXpDegeri=5;
    
    [HideInInspector]
    public float BallHizDeger;
    [HideInInspector]
    public float engelOlusturmaMesafe;

    string levelKayitS = "S4level";

    /// <summary>
    /// One WaitForSeconds reused by every run of XpDegeriDusur, so each doubling lasts 15 seconds
    /// of scaled time.
    /// </summary>
    WaitForSeconds odulBeklemeSuresi = new WaitForSeconds(15f);

    [HideInInspector]
    public int s5Score;
    
    [HideInInspector]
    public int S5BestScore;
    
    public int arttirilacakScore;

    [SerializeField]
    GameObject playerObj,playerPatlamaObj;
    
    
    void Awake()
    {
        s4LevelKontrol = this;
    }

    void Start()
    {
        BaslangicDegerleriAyarla();
    }

    void BaslangicDegerleriAyarla()
    {
        // Sets normal speed, so the scene runs even if time was stopped before it loaded.
        Time.timeScale = 1;
        
        // Only S4 and S5 set the level here; in any other scene it keeps its default of 0, which
        // matches none of the colour or button ranges below.
        if (SceneControlScript.sceneControl.aktifSahne.name == "S4")
        {
            levelKayitDegiskeni = PlayerPrefs.GetInt(levelKayitS, 1);
        }
        else if (SceneControlScript.sceneControl.aktifSahne.name == "S5")
        {
            levelKayitDegiskeni = 1;
            // Adding 0 changes nothing and only writes the current score to the text.
            ScoreYazdir(0);
        }
        
        arttirilacakScore = 1;
        // The bar needs 100 XP at every level; only the per-gain step changes with the level.
        levelUpdateMaxDeger = 100;
        
        LevelYazdir();
        
        AmountAyarla();
        ArttirilacakXpDegeriniLeveleGoreAyarla();
        LeveleGoreHizVeSpawnDegerleriAyarla();
        RenkMaxDegeriAyarla();
        LeveleGoreButonlariAyarla();
    }

    void LevelYazdir()
    {
        levelNumberText.text = levelKayitDegiskeni.ToString();
    }

    void AmountAyarla()
    {
        // Reads levelUpdateMaxDeger, so it must run after that field is set to 100, or the
        // division is by 0.
        levelUpdateImage.fillAmount = FillAmountHesapla(levelUpdateMaxDeger, levelUpdateDegiskeni);
    }

    float FillAmountHesapla(float maxDeger, float anlikdeger)
    {
        // Example: 40 XP of 100 gives a fill of 0.4.
        float sonuc = anlikdeger / maxDeger;
        return sonuc;
    }

    void ArttirilacakXpDegeriniLeveleGoreAyarla()
    {
        //burada anlık xp miktarını seviye arttıkca azaltacak, oyunu zorlastiracak
        
        ArttirilacakXpDegeri = 5f;

        // Subtracts 0.05 once per level above 1 while the result stays above 0.1. Level 1 gives 5
        // and level 11 gives 4.5. The step stops falling at roughly 0.15, after about 97 steps.
        for (int i = 1; i < levelKayitDegiskeni; i++)
        {
            if (ArttirilacakXpDegeri-.05f>.1f)
            {
                ArttirilacakXpDegeri = ArttirilacakXpDegeri - .05f;
            }
        }

    }

    public void XPArttir(float xp)
    {
        levelUpdateDegiskeni = levelUpdateDegiskeni + xp;
        // Example: adding 5 at 98 reaches 103, the bar resets to 0 and the extra 3 is lost.
        if (levelUpdateDegiskeni>=levelUpdateMaxDeger)
        {
            levelUpdateDegiskeni = 0;
            LevelArttir();
        }
        // Runs after any level-up, so the bar shows the reset value rather than the overflowed
        // one.
        AmountAyarla();

    }

    void LevelArttir()
    {
        // The level is raised first because every setter below recalculates from
        // levelKayitDegiskeni.
        levelKayitDegiskeni += 1;
        LevelYazdir();
        if (SceneControlScript.sceneControl.aktifSahne.name == "S4")
        {
            PlayerPrefs.SetInt(levelKayitS, levelKayitDegiskeni);
        }
        // XP step is recomputed from 5 here and doubled again while double XP is active, so its
        // timer halves it back to the new level's step.
        ArttirilacakXpDegeriniLeveleGoreAyarla();
        if (S4OdulControlScript.s4OdulControl.x2XpKazanBool)
        {
            ArttirilacakXpDegeri = ArttirilacakXpDegeri * 2;
        }
        LeveleGoreHizVeSpawnDegerleriAyarla();
        RenkMaxDegeriAyarla();
        LeveleGoreButonlariAyarla();
    }

    void LeveleGoreHizVeSpawnDegerleriAyarla()
    {
        // Rebuilt from level 1's base on each call, not added to, so calling it again for the same
        // level gives the same values. Level 11 gives speed 8.5 and spacing 9.
        BallHizDeger = 5f; // 1 de basliyor
        engelOlusturmaMesafe = 8f;// 1 de basliyor
        for (int i = 1; i < levelKayitDegiskeni; i++)
        {
            BallHizDeger += .35f;// seviye arttikca hizi arttir
            engelOlusturmaMesafe += .1f;// seviye arttikca olusturma suresini uzat, orani seviye ile esit,

        }
    }

    void RenkMaxDegeriAyarla()
    {
        // The colour cap is 4 for levels 1 to 10, grows by one per ten levels, and stays at 11
        // from level 71 on.
        if (levelKayitDegiskeni>=1 && levelKayitDegiskeni<=10)
        {
            renkMaxDegeri = 4;
        }
        else if (levelKayitDegiskeni>=11 && levelKayitDegiskeni<=20)
        {
            renkMaxDegeri = 5;
        }
        else if (levelKayitDegiskeni>=21 && levelKayitDegiskeni<=30)
        {
            renkMaxDegeri = 6;
        }else if (levelKayitDegiskeni>=31 && levelKayitDegiskeni<=40)
        {
            renkMaxDegeri = 7;
        }else if (levelKayitDegiskeni>=41 && levelKayitDegiskeni<=50)
        {
            renkMaxDegeri = 8;
        }else if (levelKayitDegiskeni>=51 && levelKayitDegiskeni<=60 )
        {
            renkMaxDegeri = 9;
        }else if (levelKayitDegiskeni>=61 && levelKayitDegiskeni<=70 )
        {
            renkMaxDegeri = 10;
        }else if (levelKayitDegiskeni>=71)
        {
            renkMaxDegeri = 11;
        }
    }

    void LeveleGoreButonlariAyarla()
    {
        // Uses the same ten-level bands as the colour cap. No button shows up to level 10,
        // dorduncuBut appears from 11, and one more shows per band until all seven show from 71.
        // Every band sets all seven, so buttons from an earlier level never stay wrongly visible.
        if (levelKayitDegiskeni>=1 && levelKayitDegiskeni<=10)
        {
            dorduncuBut.SetActive(false);
            BesinciBut.SetActive(false);
            AltinciBut.SetActive(false);
            YedinciBut.SetActive(false);
            SekizinciBut.SetActive(false);
            DokuzuncuBut.SetActive(false);
            OnuncuBut.SetActive(false);
        }
        else if (levelKayitDegiskeni>=11 && levelKayitDegiskeni<=20)
        {
            dorduncuBut.SetActive(true);
            BesinciBut.SetActive(false);
            AltinciBut.SetActive(false);
            YedinciBut.SetActive(false);
            SekizinciBut.SetActive(false);
            DokuzuncuBut.SetActive(false);
            OnuncuBut.SetActive(false);
        }
        else if (levelKayitDegiskeni>=21 && levelKayitDegiskeni<=30)
        {
            dorduncuBut.SetActive(true);
            BesinciBut.SetActive(true);
            AltinciBut.SetActive(false);
            YedinciBut.SetActive(false);
            SekizinciBut.SetActive(false);
            DokuzuncuBut.SetActive(false);
            OnuncuBut.SetActive(false);
        }else if (levelKayitDegiskeni>=31 && levelKayitDegiskeni<=40)
        {
            dorduncuBut.SetActive(true);
            BesinciBut.SetActive(true);
            AltinciBut.SetActive(true);
            YedinciBut.SetActive(false);
            SekizinciBut.SetActive(false);
            DokuzuncuBut.SetActive(false);
            OnuncuBut.SetActive(false);
        }else if (levelKayitDegiskeni>=41 && levelKayitDegiskeni<=50)
        {
            dorduncuBut.SetActive(true);
            BesinciBut.SetActive(true);
            AltinciBut.SetActive(true);
            YedinciBut.SetActive(true);
            SekizinciBut.SetActive(false);
            DokuzuncuBut.SetActive(false);
            OnuncuBut.SetActive(false);
        }else if (levelKayitDegiskeni>=51 && levelKayitDegiskeni<=60 )
        {
            dorduncuBut.SetActive(true);
            BesinciBut.SetActive(true);
            AltinciBut.SetActive(true);
            YedinciBut.SetActive(true);
            SekizinciBut.SetActive(true);
            DokuzuncuBut.SetActive(false);
            OnuncuBut.SetActive(false);
        }else if (levelKayitDegiskeni>=61 && levelKayitDegiskeni<=70 )
        {
            dorduncuBut.SetActive(true);
            BesinciBut.SetActive(true);
            AltinciBut.SetActive(true);
            YedinciBut.SetActive(true);
            SekizinciBut.SetActive(true);
            DokuzuncuBut.SetActive(true);
            OnuncuBut.SetActive(false);
        }else if (levelKayitDegiskeni>=71)
        {
            dorduncuBut.SetActive(true);
            BesinciBut.SetActive(true);
            AltinciBut.SetActive(true);
            YedinciBut.SetActive(true);
            SekizinciBut.SetActive(true);
            DokuzuncuBut.SetActive(true);
            OnuncuBut.SetActive(true);
        }
    }

    public void oduleGoreXPAyarla()
    {
        // Only called from Odul1x2XPAc, whose flag check stops two doublings from overlapping.
        ArttirilacakXpDegeri = ArttirilacakXpDegeri * 2;

        StartCoroutine(XpDegeriDusur());
    }

    IEnumerator XpDegeriDusur()
    {
        yield return odulBeklemeSuresi;
        // Halves whatever the step is after 15 s. If a level-up happened in between, LevelArttir
        // has already recalculated and doubled it, so this returns the new level's value.
        ArttirilacakXpDegeri = ArttirilacakXpDegeri / 2;
    }

    public void ScoreYazdir(int sc)
    {
        // Adds to the running total instead of replacing it; s5Score starts at 0 and nothing here
        // resets it.
        s5Score += sc;
        scoreText.text = s5Score.ToString();
    }

    public void PauseBut()
    {
        PauseScript.pause.PausePanelAc(1);
    }

    public void ScoreBestScoreAyarla()
    {
        // The best score is read again from PlayerPrefs and written only when beaten; a tie does
        // not write.
        S5BestScore = PlayerPrefs.GetInt("S5BestScore", 0);
        if (s5Score>S5BestScore)
        {
            S5BestScore = s5Score;
            PlayerPrefs.SetInt("S5BestScore", s5Score);
        }
        
        PauseScript.pause.ScoreYazdir(s5Score.ToString());
        PauseScript.pause.BestScoreYazdir(S5BestScore.ToString());
    }

    public void S5LevelEkstraCanYazdir(int can)
    {
        // Example: 3 is shown as X3.
        ekstraCanText.text = "X" + can;
    }

    public void S5NesneleriTekrarAyarla()
    {
        // Moves the player 5 units up from its current position, keeping x, then shows it and
        // hides the explosion object.
        playerObj.transform.position = new Vector2(playerObj.transform.position.x, playerObj.transform.position.y + 5);
        playerObj.SetActive(true);
        playerPatlamaObj.SetActive(false);
    }
}
