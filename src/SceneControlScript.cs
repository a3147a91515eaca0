/*
 * Stores the active scene in Awake and shares it through a static instance for scene-name checks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneControlScript : MonoBehaviour
{
    public static SceneControlScript sceneControl;

    [HideInInspector]
    public Scene aktifSahne;
    
    void Awake()
    {
        sceneControl = this;
        aktifSahne = SceneManager.GetActiveScene();
    }
}
