/*
 * Moves the S3 player upward at the level's playerDikeyHiz and slides it toward the pointer while
 * the left button is held, clamped to solSinir..sagSinir. Two y-trackers share the
 * EngelOdulGostermeSiniri spacing. One asks S3EngelControlScript to show obstacles; the other runs
 * a reward roll that may ask S3OdulControlScript to show a reward.
 */
using UnityEngine;

public class S3PlayerMoveScript : MonoBehaviour
{

    [SerializeField] private float yatayHiz;
    [SerializeField] private float solSinir;
    [SerializeField] private float sagSinir;

    private Transform myTransform;
    private Vector2 MousePos;
    private float baslangicYPos;
    private float anlikYPos;
    private float yPosFark;

    private float odulBaslangicYPos;
    private float odulAnlikYPos;
    private float odulYPosFark;
    private int Odul1IcinSayac;
    private void Start()
    {
        myTransform = GetComponent<Transform>();
        baslangicYPos = myTransform.position.y;
        // The reward tracker starts 5 units higher, so reward checks trail obstacle checks by 5
        // units.
        odulBaslangicYPos = myTransform.position.y + 5;
        Odul1IcinSayac = 0;
    }

    private void FixedUpdate()
    {
        MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        myTransform.Translate(new Vector3(0, S3LevelControlScript.s3LevelControl.playerDikeyHiz * Time.deltaTime, 0));

        if (Input.GetKey(KeyCode.Mouse0))
        {
            // The normalized direction's x gives full yatayHiz per second when the pointer is
            // level with the player, and less as it moves ahead of or behind it.
            myTransform.Translate(new Vector3(MesafeHesapla(MousePos, myTransform.position).x * yatayHiz * Time.deltaTime, 0, 0));
        }

        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            myTransform.Translate(new Vector3(0, 0, 0));
        }

        // Clamping after the moves keeps any overshoot inside the bounds.
        myTransform.position = new Vector2(Mathf.Clamp(myTransform.position.x, solSinir, sagSinir), myTransform.position.y);

        AnlikMesafeHesapla();
        OdulAnlikMesafeHesapla();
    }

    private Vector2 MesafeHesapla(Vector2 mPos, Vector2 oPos)
    {
        Vector2 sonuc = mPos - oPos;
        sonuc = sonuc.normalized;
        return sonuc;
    }

    private void AnlikMesafeHesapla()
    {
        anlikYPos = myTransform.position.y;
        yPosFark = anlikYPos - baslangicYPos;
        // The baseline resets to the current y rather than advancing by the spacing, so each
        // step's overshoot is lost. At speed 7 with 0.02 steps (0.14 units each) and a spacing of
        // 10, obstacles come every 72 steps, about 10.08 units.
        if (yPosFark >= S3LevelControlScript.s3LevelControl.EngelOdulGostermeSiniri)
        {
            BaslangicYPosSifirla();
        }
    }

    private void OdulAnlikMesafeHesapla()
    {
        odulAnlikYPos = myTransform.position.y;
        odulYPosFark = odulAnlikYPos - odulBaslangicYPos;
        if (odulYPosFark >= S3LevelControlScript.s3LevelControl.EngelOdulGostermeSiniri)
        {
            OdulBaslangicYPosSifirla();
        }
    }

    private void BaslangicYPosSifirla()
    {
        baslangicYPos = myTransform.position.y;
        S3EngelControlScript.s3EngelControl.EngelleriGoster();
    }

    private void OdulBaslangicYPosSifirla()
    {
        odulBaslangicYPos = myTransform.position.y;
        // While a reward boost is active the counter is frozen. Otherwise counts 6 and 7 each give
        // a 2-in-10 chance, 8 forces a reward, and the counter resets only when one is shown.
        if (!S3OdulControlScript.s3OdulControl.odulGosterildiBool)
        {
            Odul1IcinSayac += 1;
            if (Odul1IcinSayac > 5 && Odul1IcinSayac < 8)
            {
                int RastGelenSayi = Random.Range(0, 10);
                if (RastGelenSayi == 1 || RastGelenSayi == 5)
                {
                    S3OdulControlScript.s3OdulControl.RastgeleOdulGoster();
                    Odul1IcinSayac = 0;
                }
            }
            else if (Odul1IcinSayac >= 8)
            {
                S3OdulControlScript.s3OdulControl.RastgeleOdulGoster();
                Odul1IcinSayac = 0;
            }
        }
    }


}
