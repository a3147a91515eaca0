/*
 * Pools four reward types, each with ten inactive instances under odulParent, and shows one of a
 * random type at a random target position when asked. The public Ac methods each start a 15-second
 * boost: double XP, double score, a bullet mode, or invulnerability that shows armour and disables
 * the player's collider. Each boost has its own flag, indicator and closing coroutine, and
 * brackets its run with PauseScript's SureBaslat and SureDurdur. odulGosterildiBool stays true
 * while any boost is active, which stops the player script from rolling new rewards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class S3OdulControlScript : MonoBehaviour
{
    public static S3OdulControlScript s3OdulControl;

    [SerializeField] private GameObject odulParent;
    [SerializeField] private GameObject odul1Prefab;
    [SerializeField] private GameObject odul2Prefab;
    [SerializeField] private GameObject odul3Prefab;
    [SerializeField] private GameObject odul4Prefab;

    private GameObject odul1Copy;
    private GameObject odul2Copy;
    private GameObject odul3Copy;
    private GameObject odul4Copy;

    private List<GameObject> odul1List = new List<GameObject>();
    private List<GameObject> odul2List = new List<GameObject>();
    private List<GameObject> odul3List = new List<GameObject>();
    private List<GameObject> odul4List = new List<GameObject>();
    /// <summary>
    /// Pool size per type. Once all ten of a type are active, a request for that type shows
    /// nothing.
    /// </summary>
    private int odulSayisi = 10;

    /// <summary>
    /// RastSayi returns indexes 0 to 5, so at least six targets are needed.
    /// </summary>
    [SerializeField] private Transform[] odulHedefDizi;

    [HideInInspector] public bool odulGosterildiBool;

    /// <summary>
    /// These four flags each block a second start of the same boost while it runs; a repeat pickup
    /// neither stacks nor extends the timer.
    /// </summary>
    [HideInInspector] public bool x2XpKazanBool;
    [HideInInspector] public bool x2ScoreBool;
    [HideInInspector] public bool kursunBool;
    [HideInInspector] public bool olumsuzlukBool;

    [SerializeField] private GameObject x2XPGostergeObj;
    [SerializeField] private GameObject x2ScoreGostergeObj;
    [SerializeField] private GameObject kursunGostergeObj;
    [SerializeField] private GameObject olumsuzlukGostergeObj;

    /// <summary>
    /// Base amounts are 5 XP and 1 score. Each is doubled while its boost runs and halved back when
    /// it ends, so 5 becomes 10 and then 5 again.
    /// </summary>
    [HideInInspector] public int arttirilacakXp;
    [HideInInspector] public int arttirlacakScore;

    [SerializeField] private GameObject playerZirhObj;
    [SerializeField] private GameObject playerObj;
    private BoxCollider2D playerBoxCollider2D;
    /// <summary>
    /// One scaled-time wait is shared by all four coroutines, so a timeScale of 0 also holds boost
    /// timers.
    /// </summary>
    private WaitForSeconds odulBeklemeSuresi = new WaitForSeconds(15);

    private void Awake()
    {
        s3OdulControl = this;
    }

    private void Start()
    {
        OdulleriOlustur();
        BaslangicAyarlariYap();
    }

    private void BaslangicAyarlariYap()
    {
        // The collider is cached here because the invulnerability boost switches it off and back
        // on.
        playerBoxCollider2D = playerObj.GetComponent<BoxCollider2D>();
        odulGosterildiBool = false;
        x2XpKazanBool = false;
        x2ScoreBool = false;
        kursunBool = false;
        olumsuzlukBool = false;

        x2XPGostergeObj.SetActive(false);
        x2ScoreGostergeObj.SetActive(false);
        kursunGostergeObj.SetActive(false);
        olumsuzlukGostergeObj.SetActive(false) ;
        playerZirhObj.SetActive(false);

        arttirilacakXp = 5;
        arttirlacakScore = 1;
    }

    private void OdulleriOlustur()
    {
        for (int i = 0; i < odulSayisi; i++)
        {
            // Each copy is parented and deactivated at once so it counts as free for the Goster
            // methods.
            odul1Copy = Instantiate(odul1Prefab);
            odul1Copy.transform.parent = odulParent.transform;
            odul1Copy.SetActive(false);
            odul1List.Add(odul1Copy);
        }

        for (int j = 0; j < odulSayisi; j++)
        {
            odul2Copy = Instantiate(odul2Prefab);
            odul2Copy.transform.parent = odulParent.transform;
            odul2Copy.SetActive(false);
            odul2List.Add(odul2Copy);
        }

        for (int k = 0; k < odulSayisi; k++)
        {
            odul3Copy = Instantiate(odul3Prefab);
            odul3Copy.transform.parent = odulParent.transform;
            odul3Copy.SetActive(false);
            odul3List.Add(odul3Copy);
        }

        for (int z = 0; z < odulSayisi; z++)
        {
            odul4Copy = Instantiate(odul4Prefab);
            odul4Copy.transform.parent = odulParent.transform;
            odul4Copy.SetActive(false);
            odul4List.Add(odul4Copy);
        }
    }

    public void RastgeleOdulGoster()
    {
        // The upper bound is exclusive, so 0 to 3 pick the four types with equal chance.
        int RastSec = Random.Range(0, 4);
        switch (RastSec)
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

            case 3:
                Odul4Goster();
                break;
        }
    }

    private void Odul1Goster()
    {
        // Takes the first inactive instance. An instance becomes reusable only after something
        // deactivates it.
        for (int i = 0; i < odul1List.Count; i++)
        {
            if (!odul1List[i].activeInHierarchy)
            {
                odul1List[i].transform.position = odulHedefDizi[RastSayi()].position;
                // Rotation is reset so a reused instance starts upright whatever its last use did.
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

    private int RastSayi()
    {
        int rast = Random.Range(0, 6);
        return rast;
    }

    public void Odul1x2XPAc()
    {
        if (!x2XpKazanBool)
        {
            odulGosterildiBool = true;
            x2XpKazanBool = true;
            x2XPGostergeObj.SetActive(true);
            // Relies on the value not changing elsewhere while the boost runs, so the halving in
            // x2XpKapa restores it exactly.
            arttirilacakXp = arttirilacakXp * 2;
            PauseScript.pause.SureBaslat();
            StartCoroutine(x2XpKapa());
        }
    }

    IEnumerator x2XpKapa()
    {
        yield return odulBeklemeSuresi;
        // The shared shown-flag stays set while another boost is still running.
        odulGosterildiBool = x2ScoreBool || kursunBool || olumsuzlukBool;
        x2XpKazanBool = false;
        x2XPGostergeObj.SetActive(false);
        arttirilacakXp = arttirilacakXp / 2;
        PauseScript.pause.SureDurdur();
    }

    public void Odul2X2ScoreAc()
    {
        if (!x2ScoreBool)
        {
            odulGosterildiBool = true;
            x2ScoreBool = true;
            x2ScoreGostergeObj.SetActive(true);
            arttirlacakScore = arttirlacakScore * 2;
            PauseScript.pause.SureBaslat();
            StartCoroutine(x2ScoreKapa());
        }
    }

    IEnumerator x2ScoreKapa()
    {
        yield return odulBeklemeSuresi;
        odulGosterildiBool = x2XpKazanBool || kursunBool || olumsuzlukBool;
        x2ScoreBool = false;
        x2ScoreGostergeObj.SetActive(false);
        arttirlacakScore = arttirlacakScore / 2;
        PauseScript.pause.SureDurdur();
    }

    public void Odul3KursunAc()
    {
        if (!kursunBool)
        {
            odulGosterildiBool = true;
            kursunBool = true;
            kursunGostergeObj.SetActive(true);
            PauseScript.pause.SureBaslat();
            StartCoroutine(KursunKapa());
        }

    }

    IEnumerator KursunKapa()
    {
        yield return odulBeklemeSuresi;
        odulGosterildiBool = x2XpKazanBool || x2ScoreBool || olumsuzlukBool;
        kursunBool = false;
        kursunGostergeObj.SetActive(false);
        PauseScript.pause.SureDurdur();
    }

    public void Odul4OlumsuzlukAc()
    {
        if (!olumsuzlukBool)
        {
            odulGosterildiBool = true;
            olumsuzlukBool = true;
            olumsuzlukGostergeObj.SetActive(true);
            // The armour becomes visible and the collider is disabled for the whole boost;
            // OlumsuzlukKapa restores both after the wait.
            playerZirhObj.SetActive(true);
            playerBoxCollider2D.enabled = false;
            PauseScript.pause.SureBaslat();
            StartCoroutine(OlumsuzlukKapa());
        }
    }

    IEnumerator OlumsuzlukKapa()
    {
        yield return odulBeklemeSuresi;
        odulGosterildiBool = x2XpKazanBool || x2ScoreBool || kursunBool;
        olumsuzlukBool = false;
        olumsuzlukGostergeObj.SetActive(false);
        playerZirhObj.SetActive(false);
        playerBoxCollider2D.enabled = true;
        PauseScript.pause.SureDurdur();
    }

}
