/*
 * Handles in-game buttons: it forwards a colour choice to the ball and pauses by setting timeScale
 * to 0 and playing the panel's entry animation. Resume plays the exit animation, waits in unscaled
 * time because scaled time is frozen, then hides the panel and restores time.
 */
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine;

public class GameButScript : MonoBehaviour
{
    public static GameButScript gameBut;

    [SerializeField] private GameObject PausePanel;
    [SerializeField] private GameObject ResumeButObject;
    [SerializeField] private Animator PausePanelAnimator;
    private string PauseAnimGir = "PauseAnimGir";
    private string PauseAnimCik = "PauseAnimCik";
    /// <summary>
    /// The panel hides this many real seconds after the exit animation starts.
    /// </summary>
    private float beklemeSuresi = 1.05f; 

    private void Awake()
    {
        gameBut = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void RenkBut(int deger)
    {
        BallColorScript.ballColor.RenkAyarla(deger); 
    }

    public void PauseBut()
    {
        PausePanelAc(1);
    }

    public void RestartBut()
    {
    }

    public void MainMenuBut()
    {
    }

    public void ResumeBut()
    {
        PausePanelAnimator.Play(PauseAnimCik);
        StartCoroutine(PausePanelKapama());
    }

    IEnumerator PausePanelKapama()
    {
        // The panel closes and time starts again once the exit animation has played in real time.
        yield return StartCoroutine(YeniCoroutine.GercekZamaniBekle(beklemeSuresi));
        PausePanel.SetActive(false);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Time stops before the panel appears. A deger of 1 shows the resume button and 2 hides it;
    /// any other value leaves the button as it was.
    /// </summary>
    public void PausePanelAc(int deger)
    {
        Time.timeScale = 0;
        if (deger == 1)
        {
            ResumeButObject.SetActive(true);
        }
        else if(deger == 2)
        {
            ResumeButObject.SetActive(false);
        }
        PausePanel.SetActive(true);
        PausePanelAnimator.Play(PauseAnimGir); 
    }
}
