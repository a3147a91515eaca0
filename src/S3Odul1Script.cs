/*
 * Each time it is enabled, the pickup picks a random tint. When the player touches it, it plays
 * particles in that tint, calls Odul1x2XPAc on S3OdulControlScript and deactivates itself. A
 * "supurmeobj" contact only deactivates it.
 */
using UnityEngine;
public class S3Odul1Script : MonoBehaviour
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
        // Both ends of the float range are inclusive, so each channel stays within 0.2 to 1 and
        // the tint never gets close to black.
        return Random.Range(0.2f, 1f);
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag(playerTagS))
        { ParticleControlScript.particleControl.ParticleGoster(gameObject.transform, mySpriteRend.color); S3OdulControlScript.s3OdulControl.Odul1x2XPAc(); Kapat(); }

        if (other.gameObject.CompareTag(supurmeTagS))
        { Kapat(); }
    }
    void Kapat()
    { gameObject.SetActive(false); }
}
