/*
 * Fires pooled bullets while the reward controller's buyukKursunBool is set. Start builds 100
 * inactive bullet copies under parentKursun. Update accumulates frame time and, each time it
 * reaches kursunSureSiniri (0.1 s), resets it and launches the first inactive bullet. A launch
 * places the bullet at kursunCikisNoktasi1, gives its first child's particle system a random
 * colour and sends it straight up at kursunGucHizi (40).
 */
using System.Collections.Generic;
using UnityEngine;

public class S4KursunControlScript : MonoBehaviour
{
    [SerializeField]
    GameObject parentKursun; //kursun nesnelerimizin baglı olacagı parent nesnem

    [SerializeField]
    GameObject prefabKursun1; //kursun kopyalarim


    GameObject copyKursun1;

    float sureKursun1;

    [SerializeField]
    Transform kursunCikisNoktasi1;

    
    List<GameObject> listKursun1 = new List<GameObject>();

    int sayiKursun = 100;

    float kursunSureSiniri = .1f;
    
    float kursunGucHizi = 40f;
    
    void Start()
    {
        KursunlariOlustur();
    }
    
    void Update()
    {
        if (S4OdulControlScript.s4OdulControl.buyukKursunBool)
        {
            // The timer only advances while the reward is on and is not cleared when it ends, so
            // leftover time carries into the next reward period.
            sureKursun1 += Time.deltaTime;
            if (sureKursun1>=kursunSureSiniri)
            {

                // Reset to 0 rather than reduced by the limit, so at most one bullet launches per
                // frame.
                sureKursun1 = 0;
                Kursun1Goster();

            }
        }
    }
    void KursunlariOlustur()
    {
        for (int i = 0; i < sayiKursun; i++)
        {
            copyKursun1 = Instantiate(prefabKursun1);
            copyKursun1.transform.parent = parentKursun.transform;
            copyKursun1.SetActive(false);
            listKursun1.Add(copyKursun1);
        }
    }

    void Kursun1Goster()
    {
        for (int i = 0; i < listKursun1.Count; i++)
        {
            if (!listKursun1[i].activeInHierarchy)
            {
                
                listKursun1[i].transform.position = kursunCikisNoktasi1.position;
                listKursun1[i].transform.rotation = Quaternion.identity;
                
                // The prefab's first child must carry a ParticleSystem; main is a struct handle,
                // yet setting startColor on it still changes that system.
                var main = listKursun1[i].transform.GetChild(0).
                    GetComponent<ParticleSystem>().main;

                main.startColor = new Color(RastFloat(), RastFloat(),RastFloat());
                
                listKursun1[i].SetActive(true);
                
                listKursun1[i].GetComponent<Rigidbody2D>().velocity = new Vector2(0, kursunGucHizi);
                
                // Stops after one bullet; if all 100 are active, no bullet is fired this time.
                break;
            }
        }
    }

    float RastFloat()
    {
        float rastgeleRenk = Random.Range(0f, 1f);

        return rastgeleRenk;
    }
    
}
