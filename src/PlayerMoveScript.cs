using UnityEngine;

public class PlayerMoveScript : MonoBehaviour
{
    [SerializeField] private float yatayHiz; 
    [SerializeField] private float solSinir;
    [SerializeField] private float sagSinir;

    private Transform myTransform;

    Vector2 MousePos;

    float baslangicYPos, anlikYPos, yPosFark; //oyunun engel yapma sikligi
    float odulBaslangicYPos, odulAnlikYPos, odulYPosFark; //odul (gecis) obje yapma sikligi
    int Odul1IcinSayac;

    void Start()
    {
        myTransform = GetComponent<Transform>();
        baslangicYPos = myTransform.position.y; //engel yapma sikligi
        // Starting 5 units higher offsets bonus checks from obstacle rows, so the first bonus
        // check happens after 20 units of climb, not 15.
        odulBaslangicYPos = myTransform.position.y + 5; // odul yapma sikligi
        Odul1IcinSayac = 0;
    }

    /// <summary>
    /// The player climbs at playerDikeyHiz units per second, steers sideways while the mouse or
    /// touch is held, and has its x clamped to the play area.
    /// </summary>
    private void FixedUpdate()
    {
        MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        myTransform.Translate(new Vector3(0, S1LevelKontrolScript.s1LevelKontrol.playerDikeyHiz * Time.deltaTime, 0)); // player kendi dikeyekseninde sürekli yukari dogru hareket ediyor

        if (Input.GetKey(KeyCode.Mouse0))
        {
            // Only the sign of the horizontal offset matters after normalising, so sideways speed
            // is yatayHiz scaled by the direction's x part, not by distance. For example, with the
            // pointer far to the right and level, x is about 1.
            myTransform.Translate(new Vector3(MesafeHesapla(MousePos, myTransform.position).x * yatayHiz * Time.deltaTime, 0, 0)); // yataydaki eksende karede nere tıklarsam oraya gider
        }
        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            myTransform.Translate(new Vector3(0, 0, 0));
        }
        // Clamping after both moves keeps x within solSinir..sagSinir even when a frame's step
        // would overshoot.
        myTransform.position = new Vector2(Mathf.Clamp(myTransform.position.x, solSinir, sagSinir), myTransform.position.y); // karede sinir dysina cikti mi oyun alani sinirlarini belirledim

        AnlikMesafeHesapla();
        OdulAnlikMesafeHesapla();
    }

    Vector2 MesafeHesapla(Vector2 mPos, Vector2 oPos)
    {
        Vector2 sonuc = mPos - oPos; // toplu hesap yoluyla ikisinin mesafesini buluyorum
        sonuc.Normalize(); // birim vektöre yuvarlama

        return sonuc;
    }

    void AnlikMesafeHesapla()
    {
        anlikYPos = myTransform.position.y;
        yPosFark = anlikYPos - baslangicYPos;

        // Every 15 units climbed the reference height is reset and a new obstacle row is spawned.
        if (yPosFark >= 15) // 15 birim yukariya dogru hareket ederse engelleri tekrar olustur
        {
            BaslangicYPosSifirla();
        }
    }

    void OdulAnlikMesafeHesapla()
    {
        odulAnlikYPos = myTransform.position.y;
        odulYPosFark = odulAnlikYPos - odulBaslangicYPos;

        if (odulYPosFark >= 15) // 15 birim yukariya dogru hareket ederse odulu tekrar olustur
        {
            OdulBaslangicYPosSifirla();
        }
    }

    void BaslangicYPosSifirla()
    {
        baslangicYPos = myTransform.position.y;
        EngelKontrolScript.engelKontrol.EngelleriGoster();
    }
    /// <summary>
    /// The bonus roll runs only while no bonus is shown. On the 6th and 7th 15-unit steps there is
    /// a 2 in 10 chance; on the 8th it is forced. The counter then restarts.
    /// </summary>
    void OdulBaslangicYPosSifirla()
    {
        odulBaslangicYPos = myTransform.position.y;

        if (!OdulControlScript.odulControl.odulGosterildiBool) // daha once odul girilmediyse
        {
            Odul1IcinSayac++;
            if (Odul1IcinSayac > 5 && Odul1IcinSayac < 8) // 5 seviyeden cok ise ve 8 seviyede degilse
            {
                int rast = Random.Range(0, 10);
                if (rast == 1 || rast == 5)
                {
                    OdulControlScript.odulControl.RastgeleOdulGoster(); // odullerden birini goster
                    Odul1IcinSayac = 0; // tekrar say 

                }
            }
            else if (Odul1IcinSayac >= 8) // 8 seviye oldu
            {
                OdulControlScript.odulControl.RastgeleOdulGoster(); // odulu goster
                Odul1IcinSayac = 0; // tekrar say
            }
        }
    }
}
