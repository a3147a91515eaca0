/*
 * Pre-builds 100 obstacle objects and 20 pass-control objects under parentEngel and places them in
 * rows on request. EngelleriGoster picks one of the six Transforms K1 to K6 at random to stay
 * empty, puts pooled obstacles at the other five, then places one pass-control object at
 * GecisControlKonum. Each placement takes the first inactive object of its pool, so an object
 * becomes reusable as soon as it is deactivated. The static instance is set in Awake so other
 * scripts can call EngelleriGoster from their Start onward.
 */
using System.Collections.Generic;
using UnityEngine;

public class S3EngelControlScript : MonoBehaviour
{
    public static S3EngelControlScript s3EngelControl;

    [SerializeField] private GameObject parentEngel;
    [SerializeField] private GameObject prefabEngel;
    [SerializeField] private GameObject prefabGecisControl;
    private GameObject copyEngel;
    private GameObject copyGecisControl;

    int KonumRastSayi;

    [SerializeField] private Transform K1;
    [SerializeField] private Transform K2;
    [SerializeField] private Transform K3;
    [SerializeField] private Transform K4;
    [SerializeField] private Transform K5;
    [SerializeField] private Transform K6;
    [SerializeField] private Transform GecisControlKonum;

    List<GameObject> listEngel = new List<GameObject>();

    List<GameObject> listGecisControl = new List<GameObject>();

    System.Random random = new System.Random();

    int engelSayisi = 100;
    int gecisControlSayisi = 20;
    /// <summary>
    /// Highest index that can be left empty; EngelleriGoster passes rastSayiMax + 1 because Next's
    /// upper bound is exclusive, which makes all six indices 0 to 5 possible.
    /// </summary>
    int rastSayiMax = 5;

    private void Awake()
    {
        s3EngelControl = this;
    }
    void Start()
    {
        EngelleriOlustur();
    }
    void EngelleriOlustur()
    {
        for (int i = 0; i < engelSayisi; i++)
        {
            copyEngel = Instantiate(prefabEngel);
            copyEngel.transform.parent = parentEngel.transform;
            copyEngel.SetActive(false);
            listEngel.Add(copyEngel);
        }
        for (int i = 0; i < gecisControlSayisi; i++)
        {
            copyGecisControl = Instantiate(prefabGecisControl);
            copyGecisControl.transform.parent = parentEngel.transform;
            copyGecisControl.SetActive(false);
            listGecisControl.Add(copyGecisControl);
        }
    }

    public void EngelleriGoster()
    {
        // Yields 0 to 5. For 2, only the K3 check fails, so K1, K2, K4, K5 and K6 get obstacles:
        // five obstacles and one gap per call.
        KonumRastSayi = random.Next(0, rastSayiMax + 1);

        if (KonumRastSayi != 0) { K1EngelGoster(); }
        if (KonumRastSayi != 1) { K2EngelGoster(); }
        if (KonumRastSayi != 2) { K3EngelGoster(); }
        if (KonumRastSayi != 3) { K4EngelGoster(); }
        if (KonumRastSayi != 4) { K5EngelGoster(); }
        if (KonumRastSayi != 5) { K6EngelGoster(); }

        // One pass-control object per row.
        GecisControlGoster();
    }

    void K1EngelGoster()
    {
        // With five obstacles per row, the 100-object pool covers 20 rows that are active at once.
        // If every obstacle is active, this position stays empty for the row, which can leave more
        // than one gap.
        for (int i = 0; i < listEngel.Count; i++)
        {
            if (!listEngel[i].activeInHierarchy)
            {
                listEngel[i].transform.position = K1.position;
                listEngel[i].SetActive(true);
                break;
            }
        }
    }
    void K2EngelGoster()
    {
        for (int i = 0; i < listEngel.Count; i++)
        {
            if (!listEngel[i].activeInHierarchy)
            {
                listEngel[i].transform.position = K2.position;
                listEngel[i].SetActive(true);
                break;
            }
        }
    }
    void K3EngelGoster()
    {
        for (int i = 0; i < listEngel.Count; i++)
        {
            if (!listEngel[i].activeInHierarchy)
            {
                listEngel[i].transform.position = K3.position;
                listEngel[i].SetActive(true);
                break;
            }
        }
    }
    void K4EngelGoster()
    {
        for (int i = 0; i < listEngel.Count; i++)
        {
            if (!listEngel[i].activeInHierarchy)
            {
                listEngel[i].transform.position = K4.position;
                listEngel[i].SetActive(true);
                break;
            }
        }
    }
    void K5EngelGoster()
    {
        for (int i = 0; i < listEngel.Count; i++)
        {
            if (!listEngel[i].activeInHierarchy)
            {
                listEngel[i].transform.position = K5.position;
                listEngel[i].SetActive(true);
                break;
            }
        }
    }
    void K6EngelGoster()
    {
        for (int i = 0; i < listEngel.Count; i++)
        {
            if (!listEngel[i].activeInHierarchy)
            {
                listEngel[i].transform.position = K6.position;
                listEngel[i].SetActive(true);
                break;
            }
        }
    }
    void GecisControlGoster()
    {
        // Same first-free scan; the 20-object pool lets 20 rows have an active pass-control object
        // at once, after which a row gets none.
        for (int i = 0; i < listGecisControl.Count; i++)
        {
            if (!listGecisControl[i].activeInHierarchy)
            {
                listGecisControl[i].transform.position = GecisControlKonum.position;
                listGecisControl[i].SetActive(true);
                break;
            }
        }
    }
}
