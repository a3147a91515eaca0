/*
 * Gives the ball a numeric colour code and the matching sprite colour. On Start it picks a random
 * code within the range set by the S4 level controller and applies it through RenkAyarla. Button
 * handlers reach the same method through the static ballColor reference.
 */
using UnityEngine;

public class BallColorScript : MonoBehaviour
{
    /// <summary>
    /// Each Awake overwrites this, so if several balls exist only the last one woken is reachable.
    /// </summary>
    public static BallColorScript ballColor;

    private SpriteRenderer mySpriteRend;
    /// <summary>
    /// Last code accepted by RenkAyarla, 1 to 10. An unknown code leaves it unchanged.
    /// </summary>
    public int renkDegeri;

    private void Awake()
    {
        ballColor = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        // The renderer must be cached before RenkAyarla writes its colour. A call that arrives
        // before Start has run would find it null.
        mySpriteRend = GetComponent<SpriteRenderer>();
        RenkAyarla(RastgeleRenkDegeriVer());
    }

    public void RenkAyarla(int deger)
    {
        // Codes 1 to 10 map to the RenkScript palette in its declaration order. Any other value
        // changes neither the code nor the sprite.
        switch (deger)
        {
            case 1:
                renkDegeri = deger;
                mySpriteRend.color = RenkScript.sari;
                break;

            case 2:
                renkDegeri = deger;
                mySpriteRend.color = RenkScript.kirmizi;
                break;

            case 3:
                renkDegeri = deger;
                mySpriteRend.color = RenkScript.yesil;
                break;

            case 4:
                renkDegeri = deger;
                mySpriteRend.color = RenkScript.mor;
                break;

            case 5:
                renkDegeri = deger;
                mySpriteRend.color = RenkScript.mavi;
                break;

            case 6:
                renkDegeri = deger;
                mySpriteRend.color = RenkScript.pembe;
                break;

            case 7:
                renkDegeri = deger;
                mySpriteRend.color = RenkScript.turkuaz;
                break;

            case 8:
                renkDegeri = deger;
                mySpriteRend.color = RenkScript.turuncu;
                break;

            case 9:
                renkDegeri = deger;
                mySpriteRend.color = RenkScript.kahverengi;
                break;

            case 10:
                renkDegeri = deger;
                mySpriteRend.color = RenkScript.gri;
                break;
        }
    }

    private int RastgeleRenkDegeriVer()
    {
        // Unity's integer Random.Range excludes its upper bound, so a renkMaxDegeri of 5 yields
        // codes 1 to 4.
        int rastDeger = Random.Range(1, S4LevelKontrolScript.s4LevelKontrol.renkMaxDegeri);
        return rastDeger;
    }
}
