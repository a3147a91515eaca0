/*
 * Keeps a fixed pool of obstacle objects. Start instantiates engelSayisi (50) inactive copies of
 * engelPrefab under engelParent, and EngelGoster reuses the first inactive copy, moving it to
 * hedefTransform's position and switching it on. Awake publishes the instance through the static
 * field, so other scripts can request obstacles.
 */
using System.Collections.Generic;
using UnityEngine;

public class S4EngelControlScript : MonoBehaviour
{
    public static S4EngelControlScript s4EngelControl;
    
    [SerializeField]
    GameObject engelParent;
    [SerializeField]
    GameObject engelPrefab;
    
    GameObject engelKopya;
    
    List<GameObject> engelList = new List<GameObject>();

    int engelSayisi = 50;
    
    [SerializeField]
    Transform hedefTransform;
    
    void Awake()
    {
        // Assigned in Awake so the static reference exists before any Start runs in the scene.
        s4EngelControl = this;
    }
    
    void Start()
    {
        EngelleriOlustur();
    }

    void EngelleriOlustur()
    {
        //Belli sayıda engel nesnesini onceki parenta bagliyip aktifliklerini kapatiyoruz
        for (int i = 0; i < engelSayisi; i++)
        {
            engelKopya = Instantiate(engelPrefab);
            engelKopya.transform.parent = engelParent.transform;
            engelKopya.SetActive(false);
            engelList.Add(engelKopya);
        }
    }

    public void EngelGoster()
    {
        //dolasarak inactive olan nesneyi bulup, pozisyonunu ayarliyoruz ve aktif hale getiriyoruz
        for (int i = 0; i < engelList.Count; i++)
        {
            // When all 50 pooled obstacles are active, no inactive copy is found and the request
            // is dropped; the pool never grows.
            if (!engelList[i].activeInHierarchy)
            {
                engelList[i].transform.position = hedefTransform.position;
                engelList[i].SetActive(true);
                break;
            }
        }
    }
    
}
