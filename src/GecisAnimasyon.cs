/*
 * Plays a full-screen transition around scene loads from one persistent instance. BolumAc shows
 * the panel and plays the enter animation, waits 1.1 real seconds, loads the scene asynchronously,
 * then plays the exit animation and hides the panel after 1 more real second. The waits use real
 * time, so the transition still runs when game time is stopped, such as from the pause panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GecisAnimasyon : MonoBehaviour
{
    public static GecisAnimasyon Gecis;
    [SerializeField]
    GameObject GecisPanel;
    [SerializeField]
    Animator GecisAnimator;
    float SahneKapanisBeklemeSuresi;
    float SahneAcilisBeklemeSuresi;
    string GecisPanelGir, GecisPanelCik;
    void Awake()
    {
        TekYap();
        // The panel starts hidden and is shown only while a transition runs.
        GecisPanel.SetActive(false);
    }
    void TekYap()
    {
        if (Gecis != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            Gecis = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }
    void Start()
    {
        // Both waits are tied to the lengths of the enter and exit animations; the panel is hidden
        // again only after the exit wait.
        SahneKapanisBeklemeSuresi = 1.1f;
        SahneAcilisBeklemeSuresi = 1f;
        GecisPanelGir = "GecisAnimGir";
        GecisPanelCik = "GecisAnimCik";
    }

    public void BolumAc(string level)
    {
        StartCoroutine(OyunBasla(level));
    }
    IEnumerator OyunBasla(string bolum)
    {
        GecisPanel.SetActive(true);
        GecisAnimator.Play(GecisPanelGir);
        // The yield keeps the load from starting until the enter animation has had its full time.
        yield return StartCoroutine(YeniCoroutine.GercekZamaniBekle(SahneKapanisBeklemeSuresi));
        StartCoroutine(LoadindBar(bolum));
    }
    IEnumerator LoadindBar(string scene)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(scene);
        // Polled once per frame until the async load reports it is done, so the exit animation
        // starts only after the new scene is in place.
        while (!operation.isDone)
        {
            yield return null;
        }
        GecisAnimator.Play(GecisPanelCik);
        yield return StartCoroutine(YeniCoroutine.GercekZamaniBekle(SahneAcilisBeklemeSuresi));
        GecisPanel.SetActive(false);//Ekranda panel gozukmesin diye panel kapatiliyor..
    }
}
