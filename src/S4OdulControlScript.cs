/*
 * Spawns reward pickups and runs their timed effects. Start fills three pools of ten inactive
 * copies, one per prefab. RastgeleOdulGoster picks a pool at random and activates its first free
 * copy at one of four target points. Each Ac method turns on one effect with its own flag and
 * indicator, starts the pause script's timer and launches a 15-second coroutine that undoes it.
 * odulGosterildiBool stays true while any effect is running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class S4OdulControlScript : MonoBehaviour
{
    public static S4OdulControlScript s4OdulControl;
    
    [SerializeField]
    GameObject odulParent;
    
    [SerializeField]
    GameObject odul1Prefab;
    
    [SerializeField]
    GameObject odul2Prefab;
    
    [SerializeField]
    GameObject odul3Prefab;

    GameObject odul1Copy;
    GameObject odul2Copy;
    GameObject odul3Copy;

    [SerializeField]
    Transform[] odulHedefDizi;


    [HideInInspector]
    public bool odulGosterildiBool;

    [HideInInspector]
    public bool x2XpKazanBool;

    [HideInInspector]
    public bool buyukKursunBool;

    [HideInInspector]
    public bool olumsuzlukBool;
    
    [SerializeField]
    GameObject x2XPGostergeObj;
    
    [SerializeField]
    GameObject buyukKursunGostergeObj;
    
    [SerializeField]
    GameObject olumsuzlukGostergeObj;
    
    [SerializeField]
    GameObject playerZirhObj;
    
    [SerializeField]
    GameObject playerObj;
    CircleCollider2D playerCircleCollider2D;

    List<GameObject> odul1List = new List<GameObject>();
    List<GameObject> odul2List = new List<GameObject>();
    List<GameObject> odul3List = new List<GameObject>();

    int odulSayisi = 10;

    /// <summary>
    /// Shared by all three close coroutines. WaitForSeconds counts scaled time, so each effect
    /// lasts 15 seconds of game time.
    /// </summary>
    WaitForSeconds odulBeklemeSuresi = new WaitForSeconds(15);

    void Awake()
    {
        s4OdulControl = this;
    }

    void Start()
    {
        OdulleriOlustur();
        // Pools are built first. The collider is then cached for the Odul4OlumsuzlukAc effect, and
        // every effect starts off.
        BaslangicAyarlariYap();
    }

    void BaslangicAyarlariYap()
    {
        playerCircleCollider2D = playerObj.GetComponent<CircleCollider2D>();
        odulGosterildiBool = false;
        x2XpKazanBool = false;
        buyukKursunBool = false;
        olumsuzlukBool = false;
        x2XPGostergeObj.SetActive(false);
        buyukKursunGostergeObj.SetActive(false);
        olumsuzlukGostergeObj.SetActive(false);
        playerZirhObj.SetActive(false);
    }

    void OdulleriOlustur()
    {
        for (int i = 0; i < odulSayisi; i++)
        {
            odul1Copy = Instantiate(odul1Prefab);
            odul1Copy.transform.parent = odulParent.transform;
            odul1Copy.SetActive(false);
            odul1List.Add(odul1Copy);
        }

        for (int i = 0; i < odulSayisi; i++)
        {
            odul2Copy = Instantiate(odul2Prefab);
            odul2Copy.transform.parent = odulParent.transform;
            odul2Copy.SetActive(false);
            odul2List.Add(odul2Copy);
        }
        
        for (int i = 0; i < odulSayisi; i++)
        {
            odul3Copy = Instantiate(odul3Prefab);
            odul3Copy.transform.parent = odulParent.transform;
            odul3Copy.SetActive(false);
            odul3List.Add(odul3Copy);
        }
    }

    public void RastgeleOdulGoster()
    {
        // With int arguments the upper bound is excluded, so 0, 1 and 2 each pick one pool with
        // equal chance.
        switch (Random.Range(0,3))
        {
            case 0:
                Odul1Goster();
                break;
            case 1:
                Odul2Goster();
                break;
            case 2:
                Odul3Goster();
                break;
        }
    }
    
    void Odul1Goster()
    {
        // If all ten copies of this pickup are active, nothing spawns.
        for (int i = 0; i < odul1List.Count; i++)
        {
            if (!odul1List[i].activeInHierarchy)
            {
                // odulHedefDizi needs at least four entries, because RastSayi returns 0 to 3.
                odul1List[i].transform.position = odulHedefDizi[RastSayi()].position;
                odul1List[i].transform.rotation = Quaternion.identity;
                odul1List[i].SetActive(true);
                break;
            }
        }
    }
    
    void Odul2Goster()
    {
        for (int i = 0; i < odul2List.Count; i++)
        {
            if (!odul2List[i].activeInHierarchy)
            {
                odul2List[i].transform.position = odulHedefDizi[RastSayi()].position;
                odul2List[i].transform.rotation = Quaternion.identity;
                odul2List[i].SetActive(true);
                break;
            }
        }
    }
    
    void Odul3Goster()
    {
        for (int i = 0; i < odul3List.Count; i++)
        {
            if (!odul3List[i].activeInHierarchy)
            {
                odul3List[i].transform.position = odulHedefDizi[RastSayi()].position;
                odul3List[i].transform.rotation = Quaternion.identity;
                odul3List[i].SetActive(true);
                break;
            }
        }
    }

    int RastSayi()
    {
        // The upper bound 4 is excluded: returns 0, 1, 2 or 3.
        int rastgeleSayi = Random.Range(0, 4);
        return rastgeleSayi;
    }

    public void Odul1x2XPAc()
    {
        // A second pickup while active does not stack the effect or start another close timer.
        if (!x2XpKazanBool)
        {
            odulGosterildiBool = true;
            // LevelArttir reads this flag to double the recalculated step after a level-up, so it
            // must stay true for the whole 15 s.
            x2XpKazanBool = true;
            x2XPGostergeObj.SetActive(true);
            S4LevelKontrolScript.s4LevelKontrol.oduleGoreXPAyarla();
            // Each SureBaslat here is matched by one SureDurdur in the close coroutine, so
            // overlapping effects call them in interleaved pairs.
            PauseScript.pause.SureBaslat();
            StartCoroutine(x2XpKapa());
        }
    }

    IEnumerator x2XpKapa()
    {
        yield return odulBeklemeSuresi;
        // The shared flag stays set while another reward is still running.
        odulGosterildiBool = buyukKursunBool || olumsuzlukBool;
        // The XP step is not halved here; S4LevelKontrolScript's own 15-second coroutine does
        // that.
        x2XpKazanBool = false;
        x2XPGostergeObj.SetActive(false);
        PauseScript.pause.SureDurdur();
    }

    public void Odul3BuyukKursunAc()
    {
        if (!buyukKursunBool)
        {
            odulGosterildiBool = true;
            buyukKursunBool = true;
            buyukKursunGostergeObj.SetActive(true);
            PauseScript.pause.SureBaslat();
            StartCoroutine(BuyukKursunKapa());
        }
    }
    
    IEnumerator BuyukKursunKapa()
    {
        yield return odulBeklemeSuresi;
        odulGosterildiBool = x2XpKazanBool || olumsuzlukBool;
        buyukKursunBool = false;
        buyukKursunGostergeObj.SetActive(false);
        PauseScript.pause.SureDurdur();
    }
    
        public void Odul4OlumsuzlukAc()
    {
        if (!olumsuzlukBool)
        {
            odulGosterildiBool = true;
            olumsuzlukBool = true;
            olumsuzlukGostergeObj.SetActive(true);
            playerZirhObj.SetActive(true);
            // With the player's CircleCollider2D disabled, the player takes part in no collisions
            // until OlumsuzlukKapa enables it again.
            playerCircleCollider2D.enabled = false;
            
            PauseScript.pause.SureBaslat();
            StartCoroutine(OlumsuzlukKapa());
        }
    }
    
    IEnumerator OlumsuzlukKapa()
    {
        yield return odulBeklemeSuresi;
        odulGosterildiBool = x2XpKazanBool || buyukKursunBool;
        olumsuzlukBool = false;
        olumsuzlukGostergeObj.SetActive(false);
        playerZirhObj.SetActive(false);
        playerCircleCollider2D.enabled = true;
        
        PauseScript.pause.SureDurdur();
    }
    
    
}
