/*
 * Gets a random colour when enabled. On touching the player it plays a particle in that colour,
 * calls Odul4OlumsuzlukAc on OdulControlScript and disables itself; a sweeper-tagged object
 * removes it with no reward.
 */
using UnityEngine;

public class Odul4Script : MonoBehaviour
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
        // The lower bound of 0.2 per channel keeps the colour visible against black; alpha is 1
        // from the three-argument Color.
        return Random.Range(0.2f, 1f);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag(playerTagS))
        {
            ParticleControlScript.particleControl.ParticleGoster(gameObject.transform, mySpriteRend.color);

            OdulControlScript.odulControl.Odul4OlumsuzlukAc();
            Kapat();
        }

        if (other.gameObject.CompareTag(supurmeTagS))
        {
            Kapat();
        }
    }

    private void Kapat()
    {
        gameObject.SetActive(false);
    }
}
