/*
 * Fires four continuous streams of pooled bullets upward while the kursunBool flag on
 * S3OdulControlScript's shared instance is true. Start builds 100 inactive copies of each of the
 * four prefabs under parentKursun. Update advances one timer per stream; when a timer passes its
 * interval, Update resets it and calls that stream's Goster method. Each Goster method takes the
 * first inactive bullet of its list, places it at its exit point, gives its child particle system
 * a random colour, activates it and sets its upward velocity.
 */
using System.Collections.Generic;
using UnityEngine;

public class S3KursunKontrolScript : MonoBehaviour
{
    [SerializeField] private GameObject parentKursun;
    [SerializeField] private GameObject prefabKursun1;
    [SerializeField] private GameObject prefabKursun2;
    [SerializeField] private GameObject prefabKursun3;
    [SerializeField] private GameObject prefabKursun4;
    private GameObject copyKursun1;
    private GameObject copyKursun2;
    private GameObject copyKursun3;
    private GameObject copyKursun4;

    /// <summary>
    /// Time since each stream's last shot. The timers keep their values while firing is off, so a
    /// partly filled timer fires sooner when firing resumes.
    /// </summary>
    private float sureKursun1, sureKursun2, sureKursun3, sureKursun4;

    [SerializeField] private Transform kursunCikisNoktasi1, kursunCikisNoktasi2, kursunCikisNoktasi3, kursunCikisNoktasi4;

    List<GameObject> listKursun1 = new List<GameObject>();
    List<GameObject> listKursun2 = new List<GameObject>();
    List<GameObject> listKursun3 = new List<GameObject>();
    List<GameObject> listKursun4 = new List<GameObject>();

    /// <summary>
    /// At the 0.1 s base interval, stream 1 uses its 100 bullets in about 10 s, so each bullet must
    /// be deactivated within that time or the stream skips shots.
    /// </summary>
    private int sayiKursun = 100;

    /// <summary>
    /// These stay fixed here, unlike the level-scaled fields with the same names in
    /// S1LevelKontrolScript, which this class does not read.
    /// </summary>
    private float kursunSureSiniri = 0.1f;
    private float kursunGucHizi = 40;

    void Start()
    {
        KursunlariOlustur();
    }

    void Update()
    {
        if (S3OdulControlScript.s3OdulControl.kursunBool)
        {
            // The intervals are 0.1, 0.15, 0.18 and 0.21 s for streams 1 to 4, so the streams
            // drift out of step instead of firing together.
            sureKursun1 += Time.deltaTime;
            if (sureKursun1 >= kursunSureSiniri)
            {
                // Resetting to 0 instead of subtracting the interval drops the overshoot, so each
                // stream fires at most once per frame. At 60 fps the 0.1 s threshold is reached
                // after about 6 frames, and the leftover fraction is lost.
                sureKursun1 = 0;
                Kursun1Goster();
            }
            sureKursun2 += Time.deltaTime;
            if (sureKursun2 >= kursunSureSiniri + 0.05f)
            {
                sureKursun2 = 0;
                Kursun2Goster();
            }
            sureKursun3 += Time.deltaTime;
            if (sureKursun3 >= kursunSureSiniri + 0.08f)
            {
                sureKursun3 = 0;
                Kursun3Goster();
            }
            sureKursun4 += Time.deltaTime;
            if (sureKursun4 >= kursunSureSiniri + 0.11f)
            {
                sureKursun4 = 0;
                Kursun4Goster();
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
        for (int i = 0; i < sayiKursun; i++)
        {
            copyKursun2 = Instantiate(prefabKursun2);
            copyKursun2.transform.parent = parentKursun.transform;
            copyKursun2.SetActive(false);
            listKursun2.Add(copyKursun2);
        }
        for (int i = 0; i < sayiKursun; i++)
        {
            copyKursun3 = Instantiate(prefabKursun3);
            copyKursun3.transform.parent = parentKursun.transform;
            copyKursun3.SetActive(false);
            listKursun3.Add(copyKursun3);
        }
        for (int i = 0; i < sayiKursun; i++)
        {
            copyKursun4 = Instantiate(prefabKursun4);
            copyKursun4.transform.parent = parentKursun.transform;
            copyKursun4.SetActive(false);
            listKursun4.Add(copyKursun4);
        }
    }

    void Kursun1Goster()
    {
        // If all 100 bullets of this stream are active, no shot is fired this time.
        for (int i = 0; i < listKursun1.Count; i++)
        {
            if (!listKursun1[i].activeInHierarchy)
            {
                listKursun1[i].transform.position = kursunCikisNoktasi1.position;
                // The rotation is reset because a reused bullet may keep whatever rotation it had
                // when it was deactivated.
                listKursun1[i].transform.rotation = Quaternion.identity;
                // This requires the prefab's first child to carry a ParticleSystem and its root a
                // Rigidbody2D; the colour goes through the MainModule handle before activation.
                var tempmain = listKursun1[i].transform.GetChild(0).GetComponent<ParticleSystem>().main;
                tempmain.startColor = new Color(RastFloat(), RastFloat(), RastFloat());

                listKursun1[i].SetActive(true);
                // Set after activation, straight up at kursunGucHizi (40 units per second),
                // replacing whatever velocity the reused body still had.
                listKursun1[i].GetComponent<Rigidbody2D>().velocity = new Vector2(0, kursunGucHizi);

                break;
            }
        }
    }
    void Kursun2Goster()
    {
        // Kursun2Goster to Kursun4Goster repeat Kursun1Goster, each with its own list and exit
        // point.
        for (int i = 0; i < listKursun2.Count; i++)
        {
            if (!listKursun2[i].activeInHierarchy)
            {
                listKursun2[i].transform.position = kursunCikisNoktasi2.position;
                listKursun2[i].transform.rotation = Quaternion.identity;
                var tempmain = listKursun2[i].transform.GetChild(0).GetComponent<ParticleSystem>().main;
                tempmain.startColor = new Color(RastFloat(), RastFloat(), RastFloat());

                listKursun2[i].SetActive(true);
                listKursun2[i].GetComponent<Rigidbody2D>().velocity = new Vector2(0, kursunGucHizi);

                break;
            }
        }
    }
    void Kursun3Goster()
    {
        for (int i = 0; i < listKursun3.Count; i++)
        {
            if (!listKursun3[i].activeInHierarchy)
            {
                listKursun3[i].transform.position = kursunCikisNoktasi3.position;
                listKursun3[i].transform.rotation = Quaternion.identity;
                var tempmain = listKursun3[i].transform.GetChild(0).GetComponent<ParticleSystem>().main;
                tempmain.startColor = new Color(RastFloat(), RastFloat(), RastFloat());

                listKursun3[i].SetActive(true);
                listKursun3[i].GetComponent<Rigidbody2D>().velocity = new Vector2(0, kursunGucHizi);

                break;
            }
        }
    }
    void Kursun4Goster()
    {
        for (int i = 0; i < listKursun4.Count; i++)
        {
            if (!listKursun4[i].activeInHierarchy)
            {
                listKursun4[i].transform.position = kursunCikisNoktasi4.position;
                listKursun4[i].transform.rotation = Quaternion.identity;
                var tempmain = listKursun4[i].transform.GetChild(0).GetComponent<ParticleSystem>().main;
                tempmain.startColor = new Color(RastFloat(), RastFloat(), RastFloat());

                listKursun4[i].SetActive(true);
                listKursun4[i].GetComponent<Rigidbody2D>().velocity = new Vector2(0, kursunGucHizi);

                break;
            }
        }
    }
    float RastFloat()
    {
        // The float overload of Range includes both ends. Three separate calls give one channel
        // each, and the three-argument Color constructor sets alpha to 1, so a result looks like
        // (0.2, 0.9, 0.5, 1).
        float f = Random.Range(0f, 1f);
        return f;
    }
}
