/*
 * When the trigger touches an "engel"-tagged object, it lowers that object's count by
 * olumsuzlukHasari and shows particles in the object's sprite colour.
 */
using UnityEngine;

public class OlumsuzlukScript : MonoBehaviour
{
    private string engelTagS = "engel";

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag(engelTagS))
        {
            collision.gameObject.GetComponent<EngelScript>().SayiAzalt(OdulControlScript.odulControl.olumsuzlukHasari);
            ParticleControlScript.particleControl.ParticleGoster(collision.gameObject.transform, collision.gameObject.GetComponent<SpriteRenderer>().color);
        }
    }
}
