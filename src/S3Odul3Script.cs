/*
 * Randomly tinted pickup: when the player enters its trigger, it shows particles in its colour,
 * calls Odul3KursunAc and hides itself.
 */
using UnityEngine;
public class S3Odul3Script : MonoBehaviour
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
        // ParticleGoster reads this object's transform and colour before Kapat runs. A GameObject
        // has only one tag, so at most one of the two branches runs.
        if (other.gameObject.CompareTag(playerTagS))
        { ParticleControlScript.particleControl.ParticleGoster(gameObject.transform, mySpriteRend.color); S3OdulControlScript.s3OdulControl.Odul3KursunAc(); Kapat(); }

        if (other.gameObject.CompareTag(supurmeTagS))
        { Kapat(); }
    }
    void Kapat()
    { gameObject.SetActive(false); }
}
