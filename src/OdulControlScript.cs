/*
 * Spawns pooled reward pickups and runs four timed reward effects. Start fills four pools of 10
 * inactive pickups and resets every flag and indicator. RastgeleOdulGoster then places a free
 * pickup of a random kind at one of six target points. Each Odul...Ac method turns its effect on
 * once, calls PauseScript's SureBaslat and starts a coroutine that undoes the effect 15 seconds
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OdulControlScript : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, which runs before any Start, so other scripts can use this reference from
    /// their Start or Update.
    /// </summary>
    public static OdulControlScript odulControl;

    [SerializeField] private GameObject odulParent;
    [SerializeField] private GameObject odul1Prefab;
    [SerializeField] private GameObject odul2Prefab;
    [SerializeField] private GameObject odul3Prefab;
    [SerializeField] private GameObject odul4Prefab;
    private GameObject odul1Copy;
    private GameObject odul2Copy;
    private GameObject odul3Copy;
    private GameObject odul4Copy;

    /// <summary>
    /// Needs at least six entries, because RastSayi returns indices 0 to 5.
    /// </summary>
    [SerializeField] private Transform[] odulHedefDizi;

    private List<GameObject> odul1List = new List<GameObject>();
    private List<GameObject> odul2List = new List<GameObject>();
    private List<GameObject> odul3List = new List<GameObject>();
    private List<GameObject> odul4List = new List<GameObject>();
    /// <summary>
    /// Pool size per reward kind. When all 10 copies of a kind are active, a request for that kind
    /// shows nothing.
    /// </summary>
    private int odulSayisi = 10;

    /// <summary>
    /// A single WaitForSeconds instance is reused by all four coroutines, so every reward lasts 15
    /// seconds.
    /// </summary>
    private WaitForSeconds odulBeklemeSuresi = new WaitForSeconds(15f);

    /// <summary>
    /// Shared by all rewards: set while any of them is running.
    /// </summary>
    [HideInInspector] public bool odulGosterildiBool;
    /// <summary>
    /// One flag per reward, each true while its effect lasts. KursunKontrolScript reads
    /// buyukKursunBool to fire its fifth bullet kind.
    /// </summary>
    [HideInInspector] public bool x2XpKazanBool;
    [HideInInspector] public bool x2FireBool;
    [HideInInspector] public bool buyukKursunBool;
    [HideInInspector] public bool olumsuzlukBool;

    [SerializeField] private GameObject x2XPGostergeObj;
    [SerializeField] private GameObject x2FireGostergeObj;
    [SerializeField] private GameObject buyukKursunGostergeObj;
    [SerializeField] private GameObject olumsuzlukGostergeObj;
    /// <summary>
    /// Damage that OlumsuzlukScript applies to obstacles during the invulnerability reward.
    /// </summary>
    [HideInInspector] public int olumsuzlukHasari;
    [SerializeField] private GameObject playerZirhObj;
    [SerializeField] private GameObject playerObj;
    private BoxCollider2D playerBoxCollider2D;

    private void Awake() => odulControl = this;

    void Start()
    {
        OdulleriOlustur();
        // Runs after the pools are built. It caches the player's BoxCollider2D, which
        // Odul4OlumsuzlukAc and OlumsuzlukKapa both use.
        BaslangicAyarlariYap();
    }

    private void BaslangicAyarlariYap()
    {
        playerBoxCollider2D = playerObj.GetComponent<BoxCollider2D>();

        odulGosterildiBool = false;
        x2XpKazanBool = false;
        x2FireBool = false;
        buyukKursunBool = false;
        olumsuzlukBool = false;

        x2XPGostergeObj.SetActive(false);
        x2FireGostergeObj.SetActive(false);
        buyukKursunGostergeObj.SetActive(false);
        olumsuzlukGostergeObj.SetActive(false);
        playerZirhObj.SetActive(false);

        olumsuzlukHasari = 1000;
    }

    // Start Metodu
    private void OdulleriOlustur()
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
        for (int i = 0; i < odulSayisi; i++)
        {
            odul4Copy = Instantiate(odul4Prefab);
            odul4Copy.transform.parent = odulParent.transform;
            odul4Copy.SetActive(false);
            odul4List.Add(odul4Copy);
        }
    }

    public void RastgeleOdulGoster()
    {
        // The integer overload excludes its upper bound, so each of the four cases has a 1 in 4
        // chance.
        switch (Random.Range(0, 4))
        {
            case 0: Odul1Goster(); break;
            case 1: Odul2Goster(); break;
            case 2: Odul3Goster(); break;
            case 3: Odul4Goster(); break;
        }
    }

    private void Odul1Goster()
    {
        // Takes the first inactive pickup and stops. The target point is chosen anew for every
        // pickup shown.
        for (int i = 0; i < odul1List.Count; i++)
        {
            if (!odul1List[i].activeInHierarchy)
            {
                odul1List[i].transform.position = odulHedefDizi[RastSayi()].position;
                odul1List[i].transform.rotation = Quaternion.identity;

                odul1List[i].SetActive(true);
                break;
            }
        }
    }

    private void Odul2Goster()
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

    private void Odul3Goster()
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

    private void Odul4Goster()
    {
        for (int i = 0; i < odul4List.Count; i++)
        {
            if (!odul4List[i].activeInHierarchy)
            {
                odul4List[i].transform.position = odulHedefDizi[RastSayi()].position;
                odul4List[i].transform.rotation = Quaternion.identity;

                odul4List[i].SetActive(true);
                break;
            }
        }
    }

    /// <summary>
    /// Returns 0 to 5, because the integer upper bound is exclusive.
    /// </summary>
    private int RastSayi()
    {
        int rastSayi = Random.Range(0, 6);
        return rastSayi;
    }

    // Ödül Methods
    // x2XP Kazanma Özelliği
    public void Odul1x2XPAc()
    {
        // Picking up a reward that is already running does nothing, so the effect neither stacks
        // nor extends its 15 seconds.
        if (!x2XpKazanBool)
        {
            odulGosterildiBool = true;
            x2XpKazanBool = true;
            x2XPGostergeObj.SetActive(true);
            // Each SureBaslat call here is matched by one SureDurdur call when the coroutine ends.
            PauseScript.pause.SureBaslat();
            StartCoroutine(x2XpKapa());
        }
    }
    private IEnumerator x2XpKapa()
    {
        yield return odulBeklemeSuresi;
        // The shared flag stays true if any other reward is still running. For example, if x2Fire
        // started 5 s after x2XP, the flag stays set when x2XP ends.
        odulGosterildiBool = x2FireBool || buyukKursunBool || olumsuzlukBool;
        x2XpKazanBool = false;
        x2XPGostergeObj.SetActive(false);
        PauseScript.pause.SureDurdur();
    }
    // x2Fire Kazanma Özelliği
    public void Odul2FireAc()
    {
        if (!x2FireBool)
        {
            odulGosterildiBool = true;
            x2FireBool = true;
            x2FireGostergeObj.SetActive(true);
            // Doubles bullet damage for the duration, and x2FireKapa halves it again: 10 becomes
            // 20, then returns to 10.
            S1LevelKontrolScript.s1LevelKontrol.kursunHasari *= 2;
            PauseScript.pause.SureBaslat();
            StartCoroutine(x2FireKapa());
        }
    }
    private IEnumerator x2FireKapa()
    {
        yield return odulBeklemeSuresi;
        odulGosterildiBool = x2XpKazanBool || buyukKursunBool || olumsuzlukBool;
        x2FireBool = false;
        x2FireGostergeObj.SetActive(false);
        S1LevelKontrolScript.s1LevelKontrol.kursunHasari /= 2;
        PauseScript.pause.SureDurdur();
    }
    // Buyuk Kursun Ozelligi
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
    private IEnumerator BuyukKursunKapa()
    {
        yield return odulBeklemeSuresi;
        odulGosterildiBool = x2XpKazanBool || x2FireBool || olumsuzlukBool;
        buyukKursunBool = false;
        buyukKursunGostergeObj.SetActive(false);
        PauseScript.pause.SureDurdur();
    }
    // Player Olumsuzluk Ozelligi
    public void Odul4OlumsuzlukAc()
    {
        if (!olumsuzlukBool)
        {
            odulGosterildiBool = true;
            olumsuzlukBool = true;
            olumsuzlukGostergeObj.SetActive(true);
            playerZirhObj.SetActive(true);
            // The player's BoxCollider2D registers no contacts until OlumsuzlukKapa re-enables it.
            // The armor object is the visible cue.
            playerBoxCollider2D.enabled = false;
            PauseScript.pause.SureBaslat();
            StartCoroutine(OlumsuzlukKapa());
        }
    }
    private IEnumerator OlumsuzlukKapa()
    {
        yield return odulBeklemeSuresi;
        odulGosterildiBool = x2XpKazanBool || x2FireBool || buyukKursunBool;
        olumsuzlukBool = false;
        olumsuzlukGostergeObj.SetActive(false);
        playerZirhObj.SetActive(false);
        playerBoxCollider2D.enabled = true;
        PauseScript.pause.SureDurdur();
    }
}
