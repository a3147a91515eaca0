/*
 * Blocks carry a random number drawn between the level controller's min and max. The number is
 * shown truncated on a child TextMesh, stored as the XP reward, and used to tint the sprite from
 * green (low) toward red (high). Bullets call SayiAzalt to lower it. Once it drops under 1, the
 * block grants XP (doubled when the reward flag is set), writes the score in scene S2, plays a
 * particle and disables itself. Touching the player instead disables the player and opens pause
 * panel 2; a sweeper-tagged object just disables the block.
 */
using UnityEngine;

public class EngelScript : MonoBehaviour
{
    SpriteRenderer mySpriteRend;

    /// <summary>
    /// Assigned in the Inspector; SayiYazdir writes the number into it on enable and after every
    /// hit.
    /// </summary>
    [SerializeField] TextMesh myChildTextMesh;

    float belirlenenSayi;

    /// <summary>
    /// Serialized, but overwritten on every enable, so the reward is the starting number, not what
    /// remains after hits.
    /// </summary>
    [SerializeField] int kazanilacakXp;

    string playerTagS = "Player";

    string supurmeTagS = "supurmeobj";

    private void OnEnable()
    {
        mySpriteRend = GetComponent<SpriteRenderer>();

        RastgeleSayiBelirle();

        RastgeleRenkBelirle();
    }

    void RastgeleRenkBelirle()
    {
        // Blue stays 0 and alpha 1; this runs on enable and after each hit, so the tint follows
        // the current number.
        mySpriteRend.color = new Color(KirmiziDeger(), YesilDeger(), 0f, 1f);
    }

    float KirmiziDeger()
    {
        // Red is the number as a fraction of the controller's maximum: 70 of 100 gives 0.7.
        return belirlenenSayi / S1LevelKontrolScript.s1LevelKontrol.renkIcınMaxDeger;
    }

    /// <summary>
    /// Green is 1 - KirmiziDeger, so 25 of 100 gives 0.75. Small numbers look green and large ones
    /// look red.
    /// </summary>
    float YesilDeger()
    {
        return (KirmiziDeger() - 1) * -1;
    }

    void RastgeleSayiBelirle()
    {
        belirlenenSayi = RastgeleInt();

        kazanilacakXp = (int)belirlenenSayi;

        SayiYazdir(belirlenenSayi);

    }

    float RastgeleInt()
    {
        return Random.Range(S1LevelKontrolScript.s1LevelKontrol.renkIcinMinDeger, S1LevelKontrolScript.s1LevelKontrol.renkIcınMaxDeger);
    }

    void SayiYazdir(float deger)
    {
        // The cast truncates, so 42.9 is shown as 42.
        int gosterilecekSayi = (int)deger;

        myChildTextMesh.text = gosterilecekSayi.ToString();

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag(playerTagS))
        {
            ParticleControlScript.particleControl.PatlamaParticleGoster(collision.gameObject.transform); //Playera degmesiyle gerceklesecek Particle olayi

            collision.gameObject.SetActive(false);

            // The best score is updated only when the active scene is named S2.
            if (SceneControlScript.sceneControl.aktifSahne.name == "S2")
            {
                S1LevelKontrolScript.s1LevelKontrol.ScoreBestScoreAyarla();
            }

            PauseScript.pause.PausePanelAc(2);
        }

        if (collision.gameObject.CompareTag(supurmeTagS))
        {
            Kapat();
        }
    }

    public void SayiAzalt(int sayi)
    {
        belirlenenSayi -= sayi;

        SayiYazdir(belirlenenSayi);

        // Anything under 1 counts as destroyed, so 0.5 left over still ends the block.
        if (belirlenenSayi< 1f)
        {
            belirlenenSayi = 0;

            if (OdulControlScript.odulControl.x2XpKazanBool) // Bu satir odul x2Xp secildi ise dogru olacak
            {
                S1LevelKontrolScript.s1LevelKontrol.XPArttir(kazanilacakXp * 2);
            }
            else
            {
                S1LevelKontrolScript.s1LevelKontrol.XPArttir(kazanilacakXp);
            }

            if (SceneControlScript.sceneControl.aktifSahne.name == "S2")
            {
                S1LevelKontrolScript.s1LevelKontrol.ScoreYazdir(kazanilacakXp);
            }

            ParticleControlScript.particleControl.KucukKareParticleGoster(transform, mySpriteRend.color);

            Kapat();
        }

        // A hit that leaves the number at 1 or more recolours the block, e.g. 100 minus 30 leaves
        // 70, which gives red 0.7 and green 0.3.
        RastgeleRenkBelirle();
    }

    private void Kapat()
    {
        gameObject.SetActive(false);
    }
}
