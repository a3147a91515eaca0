/*
 * Tracks level, score and XP for the S3 mode and refreshes their texts and the XP fill image.
 * Level settings are recomputed from level 1 each time the level changes. They give the XP target,
 * the player's upward speed and the obstacle/reward spacing that S3PlayerMoveScript reads. The
 * best score is kept in PlayerPrefs under S3BestScore, and both scores are passed to PauseScript
 * for display.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;


public class S3LevelControlScript : MonoBehaviour
{
    public static S3LevelControlScript s3LevelControl;

    [HideInInspector] public int levelKayitDeg;
    private int xPDegiskeni;

    [SerializeField] private TextMeshProUGUI levelSayisiText;
    [SerializeField] private TextMeshProUGUI scoreText;
    [SerializeField] private TextMeshProUGUI ekstraCanText;

    private int xpMaxDeger;
    [SerializeField] private Image XpImage;

    [HideInInspector] public int s3Score;
    [HideInInspector] public int s3BestScore;

    public float EngelOdulGostermeSiniri;

    [SerializeField] private GameObject playerObj;
    [SerializeField] private GameObject playerPatlamaObj;

    private WaitForSeconds OdulBeklemeSureleri =new WaitForSeconds(15);
    [HideInInspector] public float playerDikeyHiz;

    private void Awake()
    {
        s3LevelControl = this;
    }

    private void Start()
    {
        BaslangicAyarlariYap();
    }

    private void BaslangicAyarlariYap()
    {
        levelKayitDeg = 1;
        s3Score = 0;
        ScoreYazdir(s3Score);
        LeveleGoreAyarlarYap();
    }

    /// <summary>
    /// Adds s to the running score rather than replacing it; passing 0 just refreshes the text.
    /// </summary>
    public void ScoreYazdir(int s)
    {
        s3Score += s;
        scoreText.text = s3Score.ToString();
    }

    private void LevelYazdir()
    {
        levelSayisiText.text = levelKayitDeg.ToString();
    }

    private void LeveleGoreAyarlarYap()
    {
        xpMaxDeger = 150;
        playerDikeyHiz = 7;
        EngelOdulGostermeSiniri = 10;
        // Runs levelKayitDeg−1 times. Level 3 gives a target of 350, a spacing of 10.2 and a speed
        // of 7.7. Speed increments stop once it passes 45.
        for (int i = 1; i < levelKayitDeg; i++)
        {
            xpMaxDeger += 100;
            EngelOdulGostermeSiniri += 0.1f;
            if (playerDikeyHiz <= 45)
            {
                playerDikeyHiz += 0.35f;
            }
        }
        // XP restarts at zero on level-up, so any excess over the old target is not carried over.
        xPDegiskeni = 0;

        LevelYazdir();
        XPArttir(0);

    }

    public void XPArttir(int xp)
    {
        xPDegiskeni += xp;
        // At most one level is gained per call. The nested XPArttir(0) inside LeveleGoreAyarlarYap
        // cannot recurse further because XP is then 0.
        if (xPDegiskeni >= xpMaxDeger)
        {
            levelKayitDeg++;
            LeveleGoreAyarlarYap();
        }

        XpImage.fillAmount = FillAmountHesapla(xPDegiskeni, xpMaxDeger);
    }

    private float FillAmountHesapla(float anlikdeger, float maxdeger)
    {
        // Float division keeps the ratio fractional: 75 of 150 gives 0.5.
        float fillamount = anlikdeger / maxdeger;
        return fillamount;
    }

    public void PauseBut()
    {
        PauseScript.pause.PausePanelAc(1);
    }

    public void ScoreBestScoreAyarla()
    {
        s3BestScore = PlayerPrefs.GetInt("S3BestScore",0);
        if (s3Score > s3BestScore)
        {
            s3BestScore = s3Score;
            PlayerPrefs.SetInt("S3BestScore",s3Score);
        }
        PauseScript.pause.ScoreYazdir(s3Score.ToString());
        PauseScript.pause.BestScoreYazdir(s3BestScore.ToString());
    }

    public void S3LevelEkstraCanYazdir(int can)
    {
        ekstraCanText.text = "X" + can;
    }

    public void S3NesneleriTekrarAyarla()
    {
        // Respawns the player 5 units higher, re-enables it and hides the explosion object.
        playerObj.transform.position = new Vector2(playerObj.transform.position.x, playerObj.transform.position.y + 5);
        playerObj.SetActive(true);
        playerPatlamaObj.SetActive(false);
    }

}
