/*
 * A scene-select button plays the click sound and opens the scene named by its string argument
 * through the transition.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class SceneSelectButControlScript : MonoBehaviour
{
    public void SahneAc(string sahne)
    {
        SesScript.sesScript.ButonSesCal();
        GecisAnimasyon.Gecis.BolumAc(sahne);
    }
}
