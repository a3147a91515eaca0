/*
 * Deactivates this projectile when it enters a trigger tagged for bullet removal, or an obstacle,
 * which it first breaks through that obstacle's EngelKapat.
 */
using UnityEngine;

public class S4BuyukKursunScript : MonoBehaviour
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
            collision.gameObject.GetComponent<S4EngelScript>().EngelKapat();
            Kapat();
        }
    }

    void Kapat()
    {
        gameObject.SetActive(false);
    }
}
