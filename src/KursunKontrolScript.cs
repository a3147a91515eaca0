/*
 * Fires up to five kinds of pooled bullets straight up from fixed spawn points. Start fills one
 * pool of 100 inactive copies per kind. Each Update then advances a timer for every unlocked kind,
 * and when that timer passes its interval the matching Goster method reuses a free copy. Kinds 1
 * to 4 unlock at saved levels 1, 21, 51 and 91, read from S1LevelKontrolScript. Kind 5 fires only
 * while OdulControlScript's buyukKursunBool is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class KursunKontrolScript : MonoBehaviour
{
    /// <summary>
    /// Parent object for all 500 pooled bullets.
    /// </summary>
    [SerializeField] private GameObject parentKursun;
    [SerializeField] private GameObject prefabKursun1;
    [SerializeField] private GameObject prefabKursun2;
    [SerializeField] private GameObject prefabKursun3;
    [SerializeField] private GameObject prefabKursun4;
    [SerializeField] private GameObject prefabKursun5;
    private GameObject copyKursun1;
    private GameObject copyKursun2;
    private GameObject copyKursun3;
    private GameObject copyKursun4;
    private GameObject copyKursun5;

    /// <summary>
    /// One pool per bullet kind. A bullet counts as free while it is inactive in the hierarchy and
    /// as busy otherwise.
    /// </summary>
    private List<GameObject> listKursun1 = new List<GameObject>();
    private List<GameObject> listKursun2 = new List<GameObject>();
    private List<GameObject> listKursun3 = new List<GameObject>();
    private List<GameObject> listKursun4 = new List<GameObject>();
    private List<GameObject> listKursun5 = new List<GameObject>();

    /// <summary>
    /// Pool size per kind. If every copy of a kind is active when its timer fires, that shot is
    /// skipped.
    /// </summary>
    private int sayiKursun = 100;

    /// <summary>
    /// Spawn points, one per kind. A reused bullet is moved to the current position of its point
    /// each time it fires.
    /// </summary>
    [SerializeField] private Transform kursunCikisNoktasi1;
    [SerializeField] private Transform kursunCikisNoktasi2;
    [SerializeField] private Transform kursunCikisNoktasi3;
    [SerializeField] private Transform kursunCikisNoktasi4;
    [SerializeField] private Transform kursunCikisNoktasi5;

    /// <summary>
    /// Seconds since each kind last tried to fire. A timer only grows while its kind is unlocked.
    /// </summary>
    private float sureKursun1;
    private float sureKursun2;
    private float sureKursun3;
    private float sureKursun4;
    private float sureKursun5;

    void Start()
    {
        // The pools must exist before Update calls any Goster method, since those methods only
        // search the lists and never create bullets.
        KursunlariOlustur();
    }

    private void Update()
    {
        // Kursunlar
        // 1.Kursunu Oluşlumu Level 1
        if (S1LevelKontrolScript.s1LevelKontrol.levelKayitDeg >= 1)
        {
            sureKursun1 += Time.deltaTime;
            // The timer is reset to 0 rather than reduced by the limit, so the frame's overshoot
            // is lost. With a 0.2 limit and 0.016 s frames, a shot comes after 13 frames (0.208
            // s).
            if (sureKursun1 >= S1LevelKontrolScript.s1LevelKontrol.kursunSureSiniri)
            {
                sureKursun1 = 0;
                Kursun1Goster();
            }
        }
        // 2.Kursunu Oluşlumu Level 21
        if (S1LevelKontrolScript.s1LevelKontrol.levelKayitDeg >= 21)
        {
            sureKursun2 += Time.deltaTime;
            // Later kinds wait slightly longer than the base limit. With a 0.2 limit, kind 2 fires
            // every 0.25 s, kind 3 every 0.28 s, kind 4 every 0.31 s and kind 5 every 0.34 s.
            if (sureKursun2 >= S1LevelKontrolScript.s1LevelKontrol.kursunSureSiniri + 0.05f)
            {
                sureKursun2 = 0;
                Kursun2Goster();
            }
        }
        // 3.Kursunu Oluşlumu Level 51
        if (S1LevelKontrolScript.s1LevelKontrol.levelKayitDeg >= 51)
        {
            sureKursun3 += Time.deltaTime;
            if (sureKursun3 >= S1LevelKontrolScript.s1LevelKontrol.kursunSureSiniri + 0.08f)
            {
                sureKursun3 = 0;
                Kursun3Goster();
            }
        }
        // 4.Kursunu Oluşlumu Level 91
        if (S1LevelKontrolScript.s1LevelKontrol.levelKayitDeg >= 91)
        {
            sureKursun4 += Time.deltaTime;
            if (sureKursun4 >= S1LevelKontrolScript.s1LevelKontrol.kursunSureSiniri + 0.11f)
            {
                sureKursun4 = 0;
                Kursun4Goster();
            }
        }
        // 5.Kursunu Ödül Olarak Gösterecek // OdulControlScript
        if (OdulControlScript.odulControl.buyukKursunBool)
        {
            // This timer is not reset when the reward ends, so its leftover time carries into the
            // next big-bullet reward.
            sureKursun5 += Time.deltaTime;
            if (sureKursun5 >= S1LevelKontrolScript.s1LevelKontrol.kursunSureSiniri + 0.14f)
            {
                sureKursun5 = 0;
                Kursun5Goster();
            }
        }
    }

    // Start Methods
    private void KursunlariOlustur()
    {
        // Each of the five loops instantiates 100 copies of one prefab, parents them and
        // deactivates them so they start out free.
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
        for (int i = 0; i < sayiKursun; i++)
        {
            copyKursun5 = Instantiate(prefabKursun5);
            copyKursun5.transform.parent = parentKursun.transform;
            copyKursun5.SetActive(false);
            listKursun5.Add(copyKursun5);
        }
    }

    // Update Methods
    private void Kursun1Goster()
    {
        // Linear search for the first free bullet, so lower indices are reused first. The break
        // fires at most one bullet per call.
        for (int i = 0; i < listKursun1.Count; i++)
        {
            if (!listKursun1[i].activeInHierarchy)
            {
                listKursun1[i].transform.position = kursunCikisNoktasi1.position;
                // Rotation is reset so a reused bullet always starts from identity rotation.
                listKursun1[i].transform.rotation = Quaternion.identity;

                // Particle Color
                var main = listKursun1[i].transform.GetChild(0).GetComponent<ParticleSystem>().main;
                // The bullet's first child must carry a ParticleSystem. Each colour channel is
                // drawn from 0 to 1, and alpha stays at 1.
                main.startColor = new Color(RastFloat(), RastFloat(), RastFloat());

                listKursun1[i].SetActive(true);

                // The bullet moves straight up along world Y at kursunGucHizi, with zero X speed.
                listKursun1[i].GetComponent<Rigidbody2D>().velocity = new Vector2(0, S1LevelKontrolScript.s1LevelKontrol.kursunGucHizi);
                break;
            }
        }
    }
    /// <summary>
    /// Same steps as Kursun1Goster, but using pool 2 and spawn point 2.
    /// </summary>
    private void Kursun2Goster()
    {
        for (int i = 0; i < listKursun2.Count; i++)
        {
            if (!listKursun2[i].activeInHierarchy)
            {
                listKursun2[i].transform.position = kursunCikisNoktasi2.position;
                listKursun2[i].transform.rotation = Quaternion.identity;

                // Particle Color
                var main = listKursun2[i].transform.GetChild(0).GetComponent<ParticleSystem>().main;
                main.startColor = new Color(RastFloat(), RastFloat(), RastFloat());

                listKursun2[i].SetActive(true);

                listKursun2[i].GetComponent<Rigidbody2D>().velocity = new Vector2(0, S1LevelKontrolScript.s1LevelKontrol.kursunGucHizi);
                break;
            }
        }
    }
    private void Kursun3Goster()
    {
        for (int i = 0; i < listKursun3.Count; i++)
        {
            if (!listKursun3[i].activeInHierarchy)
            {
                listKursun3[i].transform.position = kursunCikisNoktasi3.position;
                listKursun3[i].transform.rotation = Quaternion.identity;

                // Particle Color
                var main = listKursun3[i].transform.GetChild(0).GetComponent<ParticleSystem>().main;
                main.startColor = new Color(RastFloat(), RastFloat(), RastFloat());

                listKursun3[i].SetActive(true);

                listKursun3[i].GetComponent<Rigidbody2D>().velocity = new Vector2(0, S1LevelKontrolScript.s1LevelKontrol.kursunGucHizi);
                break;
            }
        }
    }
    private void Kursun4Goster()
    {
        for (int i = 0; i < listKursun4.Count; i++)
        {
            if (!listKursun4[i].activeInHierarchy)
            {
                listKursun4[i].transform.position = kursunCikisNoktasi4.position;
                listKursun4[i].transform.rotation = Quaternion.identity;

                // Particle Color
                var main = listKursun4[i].transform.GetChild(0).GetComponent<ParticleSystem>().main;
                main.startColor = new Color(RastFloat(), RastFloat(), RastFloat());

                listKursun4[i].SetActive(true);

                listKursun4[i].GetComponent<Rigidbody2D>().velocity = new Vector2(0, S1LevelKontrolScript.s1LevelKontrol.kursunGucHizi);
                break;
            }
        }
    }
    /// <summary>
    /// Same steps as the other kinds, using pool 5 and spawn point 5.
    /// </summary>
    private void Kursun5Goster()
    {
        for (int i = 0; i < listKursun5.Count; i++)
        {
            if (!listKursun5[i].activeInHierarchy)
            {
                listKursun5[i].transform.position = kursunCikisNoktasi5.position;
                listKursun5[i].transform.rotation = Quaternion.identity;

                // Particle Color
                var main = listKursun5[i].transform.GetChild(0).GetComponent<ParticleSystem>().main;
                main.startColor = new Color(RastFloat(), RastFloat(), RastFloat());

                listKursun5[i].SetActive(true);

                listKursun5[i].GetComponent<Rigidbody2D>().velocity = new Vector2(0, S1LevelKontrolScript.s1LevelKontrol.kursunGucHizi);
                break;
            }
        }
    }


    /// <summary>
    /// The float overload of Random.Range can return both 0 and 1.
    /// </summary>
    private float RastFloat()
    {
        float rastSayi = Random.Range(0f, 1f);
        return rastSayi;
    }
}
