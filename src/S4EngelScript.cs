/*
 * Colored obstacle that the player's ball must match. Each time it is enabled it picks a random
 * color index and tints its sprite. On touching the player it compares that index with the ball's:
 * a match breaks the obstacle through EngelKapat, which grants XP, adds score in S5, plays
 * particles and deactivates it. A mismatch deactivates the player, shows an explosion and opens
 * the pause panel. The sweeper object just deactivates it.
 */
using UnityEngine;

public class S4EngelScript : MonoBehaviour
{
    /// <summary>
    /// Color index from 1 to 10 that must equal the ball's index for a hit to break this obstacle
    /// instead of ending the run.
    /// </summary>
    int renkDegeri;
    string playerTagS = "Player";
    string supurmeTagS = "supurmeobj";

    SpriteRenderer mySprtireRend;
    private void OnEnable()
    {
        // The renderer is fetched on each enable, before RenkleriAyarla uses it, so a reused
        // object gets a new random color.
        mySprtireRend = GetComponent<SpriteRenderer>();
        RenkleriAyarla(RastgeleRenkDegeri());
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.CompareTag(supurmeTagS))
        {
            Kapat();
        }

        if (other.gameObject.CompareTag(playerTagS))
        {
            // The index is read from the player's first child, which must carry a BallColorScript.
            if (renkDegeri == other.gameObject.transform.GetChild(0).GetComponent<BallColorScript>().renkDegeri)
            {

                EngelKapat();
            }
        }

        if (other.gameObject.CompareTag(playerTagS))
        {


            if (renkDegeri != other.gameObject.transform.GetChild(0).GetComponent<BallColorScript>().renkDegeri)
            {

                other.gameObject.SetActive(false);

                ParticleControlScript.particleControl.PatlamaParticleGoster(other.gameObject.transform);

                // Only in scene S5 are score and best score saved before the pause panel opens
                // with 2.
                if (SceneControlScript.sceneControl.aktifSahne.name=="S5")
                {
                    S4LevelKontrolScript.s4LevelKontrol.ScoreBestScoreAyarla();
                }
                PauseScript.pause.PausePanelAc(2);
            }
        }
    }

    public void EngelKapat()
    {
        // XP is awarded on every break, and score is added only in scene S5.
        S4LevelKontrolScript.s4LevelKontrol.XPArttir(S4LevelKontrolScript.s4LevelKontrol.ArttirilacakXpDegeri);

        if (SceneControlScript.sceneControl.aktifSahne.name == "S5")
        {
            S4LevelKontrolScript.s4LevelKontrol.ScoreYazdir(S4LevelKontrolScript.s4LevelKontrol.arttirilacakScore);
        }
        ParticleControlScript.particleControl.ParticleGoster(gameObject.transform, gameObject.GetComponent<SpriteRenderer>().color);
        ParticleControlScript.particleControl.BuyukKareParticleGoster(gameObject.transform, mySprtireRend.color);
        Kapat();
    }
    public void Kapat()
    {
        gameObject.SetActive(false);
    }



    public void RenkleriAyarla(int deger)
    {
        // A value outside 1 to 10 matches no case, leaving renkDegeri and the color as they were.
        switch (deger)
        {
            case 1:
                
                renkDegeri = deger;
                mySprtireRend.color = RenkScript.sari;
                break;
            case 2:
                renkDegeri = deger;
                mySprtireRend.color = RenkScript.kirmizi;
                break;
            case 3:
                renkDegeri = deger;
                mySprtireRend.color = RenkScript.yesil;
                break;
            case 4:
                renkDegeri = deger;
                mySprtireRend.color = RenkScript.mor;
                break;
            case 5:
                renkDegeri = deger;
                mySprtireRend.color = RenkScript.mavi;
                break;
            case 6:
                renkDegeri = deger;
                mySprtireRend.color = RenkScript.pembe;
                break;
            case 7:
                renkDegeri = deger;
                mySprtireRend.color = RenkScript.turkuaz;
                break;
            case 8:
                renkDegeri = deger;
                mySprtireRend.color = RenkScript.turuncu;
                break;
            case 9:
                renkDegeri = deger;
                mySprtireRend.color = RenkScript.kahverengi;
                break;
            case 10:
                renkDegeri = deger;
                mySprtireRend.color = RenkScript.gri;
                break;
        }

    }
    int RastgeleRenkDegeri()
    {
        // Integer Random.Range excludes its upper bound, so with renkMaxDegeri 5 the result is 1
        // to 4.
        int rastgele = Random.Range(1, S4LevelKontrolScript.s4LevelKontrol.renkMaxDegeri);
        return rastgele;
    }
}
