/*
 * Bullet that deactivates itself on entering a trigger tagged for bullet removal, or on hitting an
 * obstacle, which first loses the level's large-bullet damage and gets particles in its sprite
 * colour.
 */
using UnityEngine;

public class BuyukKursunScript : MonoBehaviour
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
            collision.gameObject.GetComponent<EngelScript>().SayiAzalt(S1LevelKontrolScript.s1LevelKontrol.buyukKursunHasari);
            ParticleControlScript.particleControl.ParticleGoster(gameObject.transform,collision.gameObject.GetComponent<SpriteRenderer>().color);
            Kapat();
        }
    }
    private void Kapat()
    {
        // Deactivating rather than destroying keeps the object so it can be re-enabled later.
        gameObject.SetActive(false);
    }
}
