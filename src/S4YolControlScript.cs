/*
 * Lays the ground at Start: parcaSayisi (one) copy of ZeminPrefab goes under yolParent at x 0, y
 * 2475, and each further copy would sit 5000 units higher.
 */
using UnityEngine;

public class S4YolControlScript : MonoBehaviour
{
    public static S4YolControlScript s4YolControl;
    
    GameObject zeminKopya;
    
    [SerializeField]
    GameObject yolParent;
    
    [SerializeField]
    GameObject ZeminPrefab;

    int parcaSayisi = 1;
    
    int ZeminBaslangic=1675+800;


    void Awake()
    {
        s4YolControl = this;
    }
    
    void Start()
    {
        YoluOlustur();
    }

    public void YoluOlustur()
    {
       
        ZeminDiz();
    }
    
    void ZeminDiz()
    {
       
         for (int i = 0; i < parcaSayisi; i++)
        {
            zeminKopya = Instantiate(ZeminPrefab);
            zeminKopya.transform.parent = yolParent.transform;
            zeminKopya.transform.position = new Vector2(0, ZeminBaslangic);
                
           // ZeminBaslangic is kept between calls, so calling YoluOlustur again continues above
           // the last piece instead of starting over.
           ZeminBaslangic += 5000;
        }
    
    }
}
