/*
 * Runs a scene-persistent pause and game-over panel shared by all levels. PausePanelAc stops game
 * time, counts toward an ad, and picks which buttons and score fields to show from the active
 * scene name and the reason for opening. The buttons close the panel, revive with an extra life,
 * restart or go to the main menu through GecisAnimasyon, or share the best score. A separate
 * countdown, started by SureBaslat and shown in OdulSureObj, runs from 15 seconds. Each scene load
 * hides the panel and the countdown, restores normal time and stops the countdown.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
public class PauseScript : MonoBehaviour
{
    public static PauseScript pause;
    [SerializeField]
    GameObject pausePanel;
    [SerializeField]
    GameObject resumeObj, restartObj, mainmenuObj, scoreObj, bestScoreObj, shareFbButObj, OdulSureObj, ReResumeObj;
    Animator pausePanelAnimator;

    /// <summary>
    /// Matches the exit animation length; the panel is hidden and time restarted only after this
    /// many real seconds.
    /// </summary>
    float beklemeSuresi = 1.05f;
    string pausePanelAnimGir = "PauseAnimGir";
    string pausePanelAnimCik = "PauseAnimCik";
    [SerializeField]
    TextMeshProUGUI scoreText;
    [SerializeField]
    TextMeshProUGUI bestScoreText;
    [SerializeField]
    TextMeshProUGUI sureText;

    string s1 = "S1";
    string s2 = "S2";
    string s3 = "S3";
    string s4 = "S4";
    string s5 = "S5";
    string scoreS = "SCORE: ";
    string bestScoreS = "BEST SCORE: ";
    /// <summary>
    /// Cached from each scene load; the panel layout, revive routing, restart target and best-score
    /// lookup all use its name.
    /// </summary>
    Scene aktifSahne;
    float odulSuresi;
    /// <summary>
    /// sureBool runs the countdown; sureSifirlaBool asks the next Update to reset it to 15 seconds.
    /// </summary>
    bool sureBool, sureSifirlaBool;
    [HideInInspector]
    public int bestScoreInt;
    void Awake()
    {
        TekYap();
    }
    void TekYap()
    {
        if (pause != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            pause = this;
            DontDestroyOnLoad(this.gameObject);
        }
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
        aktifSahne = sahne;
        // Loading any scene closes a panel left open and restores game time, since restart and
        // main menu leave time at 0.
        pausePanel.SetActive(false);
        Time.timeScale = 1f;
        // Both countdown flags are cleared here, so OdulSureObj is always hidden right after a
        // load.
        sureBool = false;
        sureSifirlaBool = false;
        if (sahne.name == "MM"||sahne.name=="SceneSelect")
        {
            OdulSureObj.SetActive(false);
        }
        else if (sureBool)
        {
            OdulSureObj.SetActive(true);
        }
        else
        {
            OdulSureObj.SetActive(false);
        }
    }
    void Start()
    {
        pausePanelAnimator = pausePanel.GetComponent<Animator>();
        pausePanel.SetActive(false);
    }
    void Update()
    {
        if (sureBool)
        {
            if (sureSifirlaBool)
            {
                odulSuresi = 15f;
                sureSifirlaBool = false;
            }
            // Uses scaled delta time, so the countdown freezes while the pause panel holds time at
            // 0. Example: 15 minus about 0.016 per frame at 60 fps takes about 900 frames to reach
            // 0.
            odulSuresi -= Time.deltaTime;
            SureyiYazdir(odulSuresi);
        }

    }
    // 1 demek resume butonu da acik
    //2 ise resume buton kapali demek
    public void PausePanelAc(int acilmaNedeni)
    {
        // Each opening counts toward the interstitial counter in ReklamKontrolScript.
        ReklamKontrolScript.reklamKontrol.SayiyaGoreReklamGoster();
        Time.timeScale = 0f;
        pausePanel.SetActive(true);
        pausePanelAnimator.Play(pausePanelAnimGir);
        // S1 and S4 never show score, best score, share or revive; only reason 1 adds the resume
        // button.
        if (aktifSahne.name == s1 || aktifSahne.name == s4)
        {
            if (acilmaNedeni == 1)
            {
                SesScript.sesScript.ButonSesCal();
                resumeObj.SetActive(true);
                restartObj.SetActive(true);
                mainmenuObj.SetActive(true);
                scoreObj.SetActive(false);
                bestScoreObj.SetActive(false);
                shareFbButObj.SetActive(false);
                ReResumeObj.SetActive(false);
            }
            else if (acilmaNedeni == 2)
            {
                resumeObj.SetActive(false);
                restartObj.SetActive(true);
                mainmenuObj.SetActive(true);
                scoreObj.SetActive(false);
                bestScoreObj.SetActive(false);
                shareFbButObj.SetActive(false);
                ReResumeObj.SetActive(false);
            }
        }
        else if (aktifSahne.name == s2 || aktifSahne.name == s3 || aktifSahne.name == s5)
        {
            if (acilmaNedeni == 1)
            {
                SesScript.sesScript.ButonSesCal();
                resumeObj.SetActive(true);
                restartObj.SetActive(true);
                mainmenuObj.SetActive(true);
                scoreObj.SetActive(false);
                bestScoreObj.SetActive(false);
                shareFbButObj.SetActive(false);
                ReResumeObj.SetActive(false);
            }
            else if (acilmaNedeni == 2)
            {
                resumeObj.SetActive(false);
                restartObj.SetActive(true);
                mainmenuObj.SetActive(true);
                scoreObj.SetActive(true);
                bestScoreObj.SetActive(true);
                shareFbButObj.SetActive(true);
                // With 0 extra lives the revive button stays hidden.
                if (CanKontrolScript.canKontrol.ekstraCan > 0)
                {
                    ReResumeObj.SetActive(true);
                }
                else
                {
                    ReResumeObj.SetActive(false);
                }
            }
        }
    }
    void PausePanelKapa()
    {
        pausePanelAnimator.Play(pausePanelAnimCik);
        StartCoroutine(PausePanelNesneKapama());
    }
    IEnumerator PausePanelNesneKapama()
    {
        // Time is at 0 while the panel is open, so the wait uses real time.
        yield return StartCoroutine(YeniCoroutine.GercekZamaniBekle(beklemeSuresi));
        pausePanel.SetActive(false);
        // Normal time returns only after the close animation finishes.
        Time.timeScale = 1f;
    }
    public void ScoreYazdir(string s)
    {
        scoreText.text = scoreS + s;
    }
    public void BestScoreYazdir(string s)
    {
        bestScoreText.text = bestScoreS + s;
    }
    public void ResumeBut()
    {
        SesScript.sesScript.ButonSesCal();
        PausePanelKapa();
    }
    public void ReResumeBut()
    {
        SesScript.sesScript.ButonSesCal();
        // Only S2, S3 and S5 have a restore call; the extra life is still spent in any other
        // scene.
        if (aktifSahne.name == "S2")
        {
            S1LevelKontrolScript.s1LevelKontrol.S2NesneleriTekrarAyarla();
        }
        if (aktifSahne.name == "S3")
        {
            S3LevelControlScript.s3LevelControl.S3NesneleriTekrarAyarla();
        }
        if (aktifSahne.name == "S5")
        {
            S4LevelKontrolScript.s4LevelKontrol.S5NesneleriTekrarAyarla();
        }

        // Spends one extra life; the count never goes below 0.
        CanKontrolScript.canKontrol.EkstraCanAzalt();
        PausePanelKapa();
    }
    public void RestartBut()
    {
        SesScript.sesScript.ButonSesCal();
        // Restart and main menu each add another count toward the interstitial, on top of the one
        // from opening the panel.
        ReklamKontrolScript.reklamKontrol.SayiyaGoreReklamGoster();
        // Reloads the active scene by name through the transition; the scene load then closes this
        // panel.
        GecisAnimasyon.Gecis.BolumAc(aktifSahne.name);

    }
    public void MainMenuBut()
    {
        SesScript.sesScript.ButonSesCal();
        ReklamKontrolScript.reklamKontrol.SayiyaGoreReklamGoster();
        GecisAnimasyon.Gecis.BolumAc("MM");
    }
    public void ShareFacebookBut()
    {
        SesScript.sesScript.ButonSesCal();
        FBManagerScript.fBManager.PaylasimYap();
    }
    void SureyiYazdir(float sure)
    {
        // Shows one decimal place; for example 12.345 becomes "12.3".
        sureText.text = sure.ToString("0.0");
    }
    public void SureBaslat()
    {
        sureBool = true;
        // The reset flag makes the next Update start again from 15 seconds even if a countdown is
        // already running.
        sureSifirlaBool = true;
        OdulSureObj.SetActive(true);
    }
    public void SureDurdur()
    {
        sureBool = false;
        OdulSureObj.SetActive(false);
    }
    public void BestScoreCek()
    {
        // Any scene other than S2, S3 or S5 keeps the previous best score.
        if (aktifSahne.name == "S2")
        {
            bestScoreInt = S1LevelKontrolScript.s1LevelKontrol.S2BestScore;
        }
        if (aktifSahne.name == "S3")
        {
            bestScoreInt = S3LevelControlScript.s3LevelControl.s3BestScore;
        }
        if (aktifSahne.name == "S5")
        {
            bestScoreInt = S4LevelKontrolScript.s4LevelKontrol.S5BestScore;
        }

    }
}
