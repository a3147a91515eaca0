/*
 * Works like the other reward pickups; the only difference is that it calls Odul2X2ScoreAc when
 * the player touches it.
 */
using UnityEngine;
public class S3Odul2Script : MonoBehaviour
{
    SpriteRenderer mySpriteRend;
    string playerTagS = "Player"; string supurmeTagS = "supurmeobj";
    void OnEnable()
    {
        // The renderer is fetched and the colour is rolled again on every enable, so the object
        // gets a new tint each time it is reactivated after Kapat.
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
        { ParticleControlScript.particleControl.ParticleGoster(gameObject.transform, mySpriteRend.color); S3OdulControlScript.s3OdulControl.Odul2X2ScoreAc(); Kapat(); }

        if (other.gameObject.CompareTag(supurmeTagS))
        { Kapat(); }
    }
    void Kapat()
    { gameObject.SetActive(false); }
}
