/*
 * Deactivates a bullet when it touches a "kursunkaldirmaobj" collider. When it touches an "engel"
 * obstacle, the bullet destroys that obstacle and then deactivates itself.
 */
using UnityEngine;

public class S3KursunScript : MonoBehaviour
{
    private string kursunKaldirmaTagS = "kursunkaldirmaobj";
    private string engelTagS = "engel";

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag(kursunKaldirmaTagS))
        {
            Kapat();
        }
        if (collision.gameObject.CompareTag(engelTagS))
        {
            // The obstacle must carry S3EngelScript and a SpriteRenderer, and both particle bursts
            // use that sprite's colour.
            collision.gameObject.GetComponent<S3EngelScript>().ParticleCalistirVeKapa();
            ParticleControlScript.particleControl.ParticleGoster(gameObject.transform, collision.gameObject.GetComponent<SpriteRenderer>().color);
            Kapat();
        }
    }

    private void Kapat()
    {
        gameObject.SetActive(false);
    }

}
