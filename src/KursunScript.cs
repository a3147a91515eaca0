/*
 * Bullets disable themselves on touching a cleanup-tagged object, or on hitting an engel-tagged
 * block. In the second case the block's number is first lowered by the controller's bullet damage,
 * and a particle in the block's colour is shown.
 */
using UnityEngine;

public class KursunScript : MonoBehaviour
{
    string kursunKaldirmaTagS = "kursunkaldirmaobj";

    string engelTagS = "engel";

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag(kursunKaldirmaTagS))
        {
            Kapat();
        }

        if (collision.gameObject.CompareTag(engelTagS))
        {
            collision.gameObject.GetComponent<EngelScript>().SayiAzalt(S1LevelKontrolScript.s1LevelKontrol.kursunHasari);

            ParticleControlScript.particleControl.ParticleGoster(gameObject.transform,collision.gameObject.GetComponent<SpriteRenderer>().color);

            Kapat();
        }
    }

    private void Kapat()
    {
        gameObject.SetActive(false);
    }
}
