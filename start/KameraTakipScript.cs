using UnityEngine;

/// <summary>
/// Keeps a play scene's camera at the height it was laid above the player, each frame, while its x
/// and z stay: the view climbs with the player and stays over the play area.
/// </summary>
public class KameraTakipScript : MonoBehaviour
{
    [SerializeField] private Transform playerTransform;

    private Transform myTransform;
    private float yukseklik;

    void Start()
    {
        myTransform = GetComponent<Transform>();
        yukseklik = myTransform.position.y - playerTransform.position.y;
    }

    void Update()
    {
        myTransform.position = new Vector3(myTransform.position.x, playerTransform.position.y + yukseklik, myTransform.position.z);
    }
}
