/*
 * Randomly tinted pickup: player contact shows particles in its colour, calls Odul4OlumsuzlukAc
 * and deactivates it. A "supurmeobj" contact deactivates it with no reward and no particles.
 */
using UnityEngine;
public class S3Odul4Script : MonoBehaviour
{
    SpriteRenderer mySpriteRend;
    string playerTagS = "Player"; string supurmeTagS = "supurmeobj";
    void OnEnable()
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
        return Random.Range(0.2f, 1f);
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag(playerTagS))
        { ParticleControlScript.particleControl.ParticleGoster(gameObject.transform, mySpriteRend.color); S3OdulControlScript.s3OdulControl.Odul4OlumsuzlukAc(); Kapat(); }

        if (other.gameObject.CompareTag(supurmeTagS))
        { Kapat(); }
    }
    /// <summary>
    /// The object is deactivated rather than destroyed, so it stays in the scene and OnEnable gives
    /// it a new tint if it is switched on again.
    /// </summary>
    void Kapat()
    { gameObject.SetActive(false); }
}
