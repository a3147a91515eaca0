/*
 * Gives an obstacle a random opaque tint each time it is enabled, then reacts to 2D trigger
 * contacts. Touching a "Player"-tagged object shows an explosion at the player, deactivates the
 * player and opens the pause panel. Touching a "supurmeobj"-tagged object only deactivates the
 * obstacle.
 */
using UnityEngine;

public class S3EngelScript : MonoBehaviour
{
    private SpriteRenderer mySpriteRend;
    private string playerTagS = "Player";
    private string supurmeTagS = "supurmeobj";

    private void OnEnable()
    {
        mySpriteRend = GetComponent<SpriteRenderer>();
        RastgeleRenkBelirle();
    }
    private void RastgeleRenkBelirle()
    {
        // Each colour channel is drawn separately from 0.2 to 1, so no channel can reach zero, and
        // alpha 1 keeps the sprite opaque.
        mySpriteRend.color = new Color(RastFloat(), RastFloat(), RastFloat(), 1);
    }
    private float RastFloat()
    {
        float rastgeleFloat = UnityEngine.Random.Range(0.2f, 1f);
        return rastgeleFloat;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag(playerTagS))
        {
            ParticleControlScript.particleControl.PatlamaParticleGoster(collision.gameObject.transform);
            collision.gameObject.SetActive(false);

            // The score and best score are updated only when the active scene is named S3.
            if (SceneControlScript.sceneControl.aktifSahne.name == "S3")
            {
                S3LevelControlScript.s3LevelControl.ScoreBestScoreAyarla();
            }

            PauseScript.pause.PausePanelAc(2);
        }
        if (collision.gameObject.CompareTag(supurmeTagS))
        {
            Kapat();
        }
    }
    /// <summary>
    /// S3KursunScript calls this on a bullet hit, and the particles take this obstacle's current
    /// tint.
    /// </summary>
    public void ParticleCalistirVeKapa()
    {
        ParticleControlScript.particleControl.KucukKareParticleGoster(gameObject.transform, mySpriteRend.color);
        Kapat();
    }
    private void Kapat()
    {
        gameObject.SetActive(false);
    }
}
