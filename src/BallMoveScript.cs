/*
 * Moves the ball upward every physics step at the level controller's speed, spins a child
 * transform in proportion, and slides the ball toward the pointer while the left button is held.
 * The x position is then clamped to solSinir..sagSinir. Three distance trackers measured from
 * stored y values trigger work: every 4500 units the road is rebuilt, every engelOlusturmaMesafe
 * units an obstacle is shown, and on the same spacing a reward roll may ask the S4 reward
 * controller to show a reward.
 */
using UnityEngine;

public class BallMoveScript : MonoBehaviour
{
    private Transform myTransform;
    /// <summary>
    /// Spin goes to this child rather than the ball, so Translate on the ball keeps moving along
    /// its own unrotated axes.
    /// </summary>
    [SerializeField] private Transform childTransform;
    private float yPosition;
    private float yolOlusturmaYPos;

    private float NormalEngelOlusturmaBaslangicYPos;
    private float NormalEngelAnlikYPos;

    private float odulBaslangicYPos;
    private float odulAnlikYPos;
    private float odulYPosFark;
    private int Odul1IcinSayac;

    private Vector2 MousePos;
    [SerializeField] private float yatayHiz;
    [SerializeField] private float solSinir;
    [SerializeField] private float sagSinir;

    // Start is called before the first frame update
    void Start()
    {
        myTransform = GetComponent<Transform>();
        yolOlusturmaYPos = myTransform.position.y;
        NormalEngelOlusturmaBaslangicYPos = myTransform.position.y;
        // Reward tracking starts 5 units above spawn, so reward checks trail obstacle checks by 5
        // units.
        odulBaslangicYPos = myTransform.position.y + 5;
        Odul1IcinSayac = 0;
    }

    private void FixedUpdate()
    {
        MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        myTransform.Translate(new Vector2(0, S4LevelKontrolScript.s4LevelKontrol.BallHizDeger * Time.deltaTime));
        childTransform.Rotate(new Vector3(0, 0, DonmeHizi()));
        yPosition = myTransform.position.y - yolOlusturmaYPos;

        // Steering is ignored while the pointer's world x lies outside the horizontal bounds.
        if (MousePos.x >= solSinir && MousePos.x <= sagSinir)
        {
            if (Input.GetKey(KeyCode.Mouse0))
            {
                // The normalized direction's x is between -1 and 1. A pointer level with the ball
                // and far to its right gives about 1, so full yatayHiz per second; a pointer
                // nearly straight ahead gives a small sideways step.
                myTransform.Translate(new Vector3(MesafeHesapla(MousePos, myTransform.position).x * yatayHiz * Time.deltaTime, 0, 0));
            }
        }

        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            myTransform.Translate(new Vector3(0, 0, 0));
        }

        // yPosition is the distance climbed since the last rebuild; YoluTekrarOlustur resets its
        // base to the current y.
        if (yPosition >= 4500)
        {
            YoluTekrarOlustur();
        }

        NormalEngelAnlikYPos = myTransform.position.y - NormalEngelOlusturmaBaslangicYPos;
        if (NormalEngelAnlikYPos >= S4LevelKontrolScript.s4LevelKontrol.engelOlusturmaMesafe)
        {
            EngeliOlustur();
        }

        // Clamping after every move pulls any steering overshoot back inside the bounds.
        myTransform.position = new Vector2(Mathf.Clamp(myTransform.position.x, solSinir, sagSinir), myTransform.position.y);
        OdulAnlikMesafeHesapla();
    }

    private Vector2 MesafeHesapla(Vector2 mPos, Vector2 oPos)
    {
        Vector2 sonuc = mPos - oPos;
        sonuc = sonuc.normalized;
        return sonuc;
    }

    private void YoluTekrarOlustur()
    {
        yolOlusturmaYPos = myTransform.position.y;
        S4YolControlScript.s4YolControl.YoluOlustur();
    }

    private void EngeliOlustur()
    {
        NormalEngelOlusturmaBaslangicYPos = myTransform.position.y;
        S4EngelControlScript.s4EngelControl.EngelGoster();
    }

    private void OdulAnlikMesafeHesapla()
    {
        odulAnlikYPos = myTransform.position.y;
        odulYPosFark = odulAnlikYPos - odulBaslangicYPos;
        if (odulYPosFark >= S4LevelKontrolScript.s4LevelKontrol.engelOlusturmaMesafe)
        {
            OdulBaslangicYPosSifirla();
        }
    }

    private void OdulBaslangicYPosSifirla()
    {
        // The baseline resets to the current y even when no reward is shown, so one roll happens
        // per spacing.
        odulBaslangicYPos = myTransform.position.y;
        // While a reward is active the counter does not advance.
        if (!S4OdulControlScript.s4OdulControl.odulGosterildiBool)
        {
            Odul1IcinSayac += 1;
            // At counts 6 and 7, a roll of 1 or 5 out of 0..9 gives a 2-in-10 chance. A count of 8
            // forces a reward. The counter resets only when a reward is shown.
            if (Odul1IcinSayac > 5 && Odul1IcinSayac < 8)
            {
                int RastGelenSayi = Random.Range(0, 10);
                if (RastGelenSayi == 1 || RastGelenSayi == 5)
                {
                    S4OdulControlScript.s4OdulControl.RastgeleOdulGoster();
                    Odul1IcinSayac = 0;
                }
            }
            else if (Odul1IcinSayac >= 8)
            {
                S4OdulControlScript.s4OdulControl.RastgeleOdulGoster();
                Odul1IcinSayac = 0;
            }
        }
    }

    private float DonmeHizi()
    {
        // Spin per step scales with forward speed. A speed of 10 with a 0.02 step gives 10
        // degrees.
        float donmeHizi = S4LevelKontrolScript.s4LevelKontrol.BallHizDeger * Time.deltaTime * 50;
        return donmeHizi;
    }
}
