using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools the numbered blocks of S1 and S2. Each row puts one block on every slot; when the pool is
/// used up, the slots left over stay empty.
/// </summary>
public class EngelKontrolScript : MonoBehaviour
{
    public static EngelKontrolScript engelKontrol;

    [SerializeField] private GameObject parentEngel;
    [SerializeField] private GameObject prefabEngel;
    private GameObject copyEngel;

    [SerializeField] private Transform[] engelKonumDizi;

    List<GameObject> listEngel = new List<GameObject>();

    int engelSayisi = 50;

    private void Awake()
    {
        engelKontrol = this;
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
    }

    public void EngelleriGoster()
    {
        for (int k = 0; k < engelKonumDizi.Length; k++)
        {
            for (int i = 0; i < listEngel.Count; i++)
            {
                if (!listEngel[i].activeInHierarchy)
                {
                    listEngel[i].transform.position = engelKonumDizi[k].position;
                    listEngel[i].SetActive(true);
                    break;
                }
            }
        }
    }
}
