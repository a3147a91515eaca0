/*
 * On trigger contact with an object tagged engel, plays particles at its position in its sprite
 * colour, then calls that object's S3EngelScript to run its particle-and-close routine.
 */
using UnityEngine;

public class S3OlumsuzlukScript : MonoBehaviour
{
    private string engelTagS = "engel";

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag(engelTagS))
        {
            ParticleControlScript.particleControl.ParticleGoster(collision.gameObject.transform, collision.gameObject.GetComponent<SpriteRenderer>().color);
            collision.gameObject.GetComponent<S3EngelScript>().ParticleCalistirVeKapa();
        }
    }
}
