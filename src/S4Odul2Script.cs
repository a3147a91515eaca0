/*
 * Pickup that gets a random color on each enable. When it touches the player, it plays a particle
 * burst in that color, calls S4OdulControlScript's Odul3BuyukKursunAc and deactivates itself. The
 * sweeper object only deactivates it.
 */
using UnityEngine;

public class S4Odul2Script : MonoBehaviour
{
    SpriteRenderer mySpriteRend;
    string playerTagS = "Player";
    string supurmeTagS = "supurmeobj";

    private void OnEnable()
    {
        mySpriteRend = GetComponent<SpriteRenderer>();
        RastgeleRenkBelirle();
    }

    void RastgeleRenkBelirle()
    {
        mySpriteRend.color = new Color(RastFloat(), RastFloat(), RastFloat());
    }
    float RastFloat()
    {
        // Float Random.Range includes both ends, so each channel is 0.2 to 1 and the color, with
        // alpha 1, never goes near black.
        float rast = Random.Range(.2f, 1f);
        return rast;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag(playerTagS))
        {
            ParticleControlScript.particleControl.ParticleGoster(gameObject.transform, mySpriteRend.color);
            S4OdulControlScript.s4OdulControl.Odul3BuyukKursunAc();
            Kapat();
        }
        if (other.gameObject.CompareTag(supurmeTagS))
        {
            Kapat();
        }

    }

    void Kapat()
    {
        gameObject.SetActive(false);
    }
}
