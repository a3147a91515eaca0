/*
 * Overrides the main camera's projection with a fixed 0.625 width-to-height orthographic box sized
 * from the serialized half-height, whatever the real screen aspect is.
 */
using UnityEngine;
public class KameraAyarScript : MonoBehaviour
{
    [SerializeField]
    float orthographicSize;
    float aspect;//en boy orani
    void Start()
    {
        BaslangicCameraAyari();
    }
    void BaslangicCameraAyari()
    {
        aspect = 0.625f;
        // Example: orthographicSize 8 gives x from -5 to 5 and y from -8 to 8.
        Camera.main.projectionMatrix = Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, Camera.main.nearClipPlane, Camera.main.farClipPlane);

    }
}
