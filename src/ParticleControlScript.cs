/*
 * Keeps three pools of 100 pre-built particle effects plus one vehicle explosion object, and hands
 * them out on request so no effect is instantiated during play. Start fills each pool with
 * inactive copies under particleParent. Each Goster method then takes the first inactive copy in
 * its pool, moves it to the given transform, tints it and activates it. A coroutine on this
 * component deactivates the copy 1.05 seconds later, which frees it for reuse. The static instance
 * is set in Awake so other scripts can reach it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ParticleControlScript : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so other scripts can rely on it from their Start onward; a second
    /// instance in the scene would overwrite it.
    /// </summary>
    public static ParticleControlScript particleControl;

    [SerializeField] private GameObject particleParent;
    [SerializeField] private GameObject particlePrefab;
    [SerializeField] private GameObject kucukKareParticlePrefab;
    [SerializeField] private GameObject buyukKareParticlePrefab;
    [SerializeField] private GameObject aracPatlamaObj;

    private GameObject particleCopy;
    private GameObject kucukKareParticleCopy;
    private GameObject buyukKareParticleCopy;

    private List<GameObject> kursunPatlamaList = new List<GameObject>();
    private List<GameObject> kucukKareParticleList = new List<GameObject>();
    private List<GameObject> buyukKareParticleList = new List<GameObject>();

    private int particleSayisi = 100;

    /// <summary>
    /// This single instance is shared by every ParticleKapat coroutine, including several running
    /// at the same time.
    /// </summary>
    WaitForSeconds particleKapaBekleme = new WaitForSeconds(1.05f); // metot calistigi zaman olusturmasi olasiligina karsi oluscak performans kaybi yok edilir

    private void Awake()
    {
        particleControl = this;
    }

    private void Start()
    {
        ParticlesOlustur();

        aracPatlamaObj.SetActive(false);
    }

    void ParticlesOlustur()
    {
        for (int i = 0; i < particleSayisi; i++)
        {
            // The Copy fields only hold the most recently created instance; the lists are what
            // keep every pooled object.
            particleCopy = Instantiate(particlePrefab);
            particleCopy.transform.parent = particleParent.transform;
            particleCopy.SetActive(false);
            kursunPatlamaList.Add(particleCopy);
        }
        for (int i = 0; i < particleSayisi; i++)
        {
            kucukKareParticleCopy = Instantiate(kucukKareParticlePrefab);
            kucukKareParticleCopy.transform.parent = particleParent.transform;
            kucukKareParticleCopy.SetActive(false);
            kucukKareParticleList.Add(kucukKareParticleCopy);
        }
        for (int i = 0; i < particleSayisi; i++)
        {
            buyukKareParticleCopy = Instantiate(buyukKareParticlePrefab);
            buyukKareParticleCopy.transform.parent = particleParent.transform;
            buyukKareParticleCopy.SetActive(false);
            buyukKareParticleList.Add(buyukKareParticleCopy);
        }
    }

    public void ParticleGoster(Transform konum, Color renk)
    {
        // Linear scan for the first free copy. If all 100 are active, the call does nothing and no
        // effect appears; since each copy stays busy for 1.05 s, that takes more than 100 calls
        // within about a second.
        for (int i = 0; i < kursunPatlamaList.Count; i++)
        {
            if (!kursunPatlamaList[i].activeInHierarchy)
            {
                kursunPatlamaList[i].transform.position = konum.position;
                // MainModule is a handle, so setting startColor on this local writes through to
                // the particle system; it is set before SetActive so the effect starts with the
                // new colour.
                var tempmain = kursunPatlamaList[i].GetComponent<ParticleSystem>().main;
                tempmain.startColor = renk;
                kursunPatlamaList[i].SetActive(true);
                StartCoroutine(ParticleKapat(kursunPatlamaList[i]));
                break;
            }
        }
    }

    public void KucukKareParticleGoster(Transform konum, Color renk)
    {
        for (int i = 0; i < kucukKareParticleList.Count; i++)
        {
            if (!kucukKareParticleList[i].activeInHierarchy)
            {
                kucukKareParticleList[i].transform.position = konum.position;
                var tempmain = kucukKareParticleList[i].GetComponent<ParticleSystem>().main;
                tempmain.startColor = renk;

                kucukKareParticleList[i].SetActive(true);
                StartCoroutine(ParticleKapat(kucukKareParticleList[i]));
                break;
            }
        }
    }
    public void BuyukKareParticleGoster(Transform konum, Color renk)
    {
        for (int i = 0; i < buyukKareParticleList.Count; i++)
        {
            if (!buyukKareParticleList[i].activeInHierarchy)
            {
                buyukKareParticleList[i].transform.position = konum.position;
                var tempmain = buyukKareParticleList[i].GetComponent<ParticleSystem>().main;
                tempmain.startColor = renk;

                buyukKareParticleList[i].SetActive(true);

                StartCoroutine(ParticleKapat(buyukKareParticleList[i]));
                break;
            }
        }
    }

    public void PatlamaParticleGoster(Transform konum)
    {
        // Only one explosion object exists, so a second call moves the same effect instead of
        // showing another.
        aracPatlamaObj.transform.position = konum.position;
        aracPatlamaObj.SetActive(true);
    }

    /// <summary>
    /// The copy counts as free again only after SetActive(false) runs at the end of the wait.
    /// </summary>
    IEnumerator ParticleKapat(GameObject particle)
    {
        yield return particleKapaBekleme;
        particle.SetActive(false);
    }
}
