/*
 * Awards XP and score when this object stops overlapping a "gecis"-tagged collider, using amounts
 * held by S3OdulControlScript. It deactivates itself after that, or whenever it touches a
 * "supurmeobj" collider.
 */
using UnityEngine;

public class S3GecisControlScript : MonoBehaviour
{
    private string gecisTagS = "gecis";
    private string supurmeTagS = "supurmeobj";

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag(supurmeTagS))
        {
            Kapat();
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag(gecisTagS))
        {
            XpEkle();
        }
    }
    private void XpEkle()
    {
        S3LevelControlScript.s3LevelControl.XPArttir(S3OdulControlScript.s3OdulControl.arttirilacakXp);
        S3LevelControlScript.s3LevelControl.ScoreYazdir(S3OdulControlScript.s3OdulControl.arttirlacakScore);
        // Deactivating right after the award means each enable yields at most one reward.
        Kapat();
    }
    private void Kapat()
    {
        gameObject.SetActive(false);
    }
}
