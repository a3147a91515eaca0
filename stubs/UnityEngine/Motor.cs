// Stand-in for the Unity engine's player loop: it keeps the objects, calls the scripts' messages,
// runs frames, fixed steps, 2D triggers and coroutines, and loads the scenes whose builders the
// start program registers. Nothing waits in real time: a frame is 1/60 s of simulated time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Drives a simulated player loop over shared static lists. Kare loads a pending scene and
    /// gives Start to newly awake scripts. It then runs as many 0.02 s fixed steps as the scaled
    /// 1/60 s frame has built up, each one FixedUpdate followed by movement and triggers. Update,
    /// coroutines and the removal of destroyed objects come last. Messages are found by name
    /// through reflection and cached per type, and an exception thrown in one is printed while the
    /// loop goes on.
    /// </summary>
    public static class Motor
    {
        public const float kareSuresi = 1f / 60f;
        public const float sabitAdim = 0.02f;

        public static List<GameObject> nesneler = new List<GameObject>();
        internal static List<Camera> kameralar = new List<Camera>();
        static List<MonoBehaviour> betikler = new List<MonoBehaviour>();
        static List<Collider2D> carpistiricilar = new List<Collider2D>();
        static List<Rigidbody2D> govdeler = new List<Rigidbody2D>();
        static List<Coroutine> rutinler = new List<Coroutine>();
        static List<(Collider2D, Collider2D)> temaslar = new List<(Collider2D, Collider2D)>();
        static Dictionary<string, Action> sahneKuruculari = new Dictionary<string, Action>();
        static Dictionary<(Type, string), MethodInfo> mesajlar = new Dictionary<(Type, string), MethodInfo>();
        static Dictionary<Type, FieldInfo[]> nesneAlanlari = new Dictionary<Type, FieldInfo[]>();
        static string bekleyenSahne;
        static AsyncOperation bekleyenIslem;
        static bool kuruluyor;
        static double sabitBirikim;
        internal static double oyunZamani, gercekZaman;

        /// <summary>Registers the builder that makes a scene's objects when it loads.</summary>
        public static void SahneEkle(string ad, Action kurucu) => sahneKuruculari[ad] = kurucu;

        /// <summary>Throws away every object and scene, for a fresh start.</summary>
        public static void Sifirla()
        {
            foreach (var liste in new IList[] { nesneler, kameralar, betikler, carpistiricilar, govdeler, rutinler, temaslar })
            {
                liste.Clear();
            }
            sahneKuruculari.Clear();
            bekleyenSahne = null;
            sabitBirikim = oyunZamani = gercekZaman = 0;
            Time.timeScale = 1;
            Input.Birak();
            Application.kapatildi = false;
            SceneManager.Sifirla();
        }

        internal static AsyncOperation SahneIste(string ad)
        {
            AsyncOperation islem = new AsyncOperation();
            if (!sahneKuruculari.ContainsKey(ad))
            {
                Console.WriteLine("[Error] Scene '" + ad + "' has no builder; nothing is loaded.");
                return islem;
            }
            bekleyenSahne = ad;
            bekleyenIslem = islem;
            return islem;
        }

        /// <summary>Plays the given seconds of unscaled time as frames.</summary>
        public static void Bekle(float saniye)
        {
            for (int i = (int)Math.Round(saniye / kareSuresi); i > 0; i--)
            {
                Kare();
            }
        }

        public static void Kare()
        {
            gercekZaman += kareSuresi;
            if (bekleyenSahne != null)
            {
                SahneYukle();
            }
            Baslat();
            sabitBirikim += kareSuresi * Time.timeScale;
            while (sabitBirikim >= sabitAdim - 1e-6)
            {
                sabitBirikim -= sabitAdim;
                Time.deltaTime = sabitAdim;
                // Only FixedUpdate and Update are sent each frame, whereas Unity also sends
                // LateUpdate after Update.
                Gonder("FixedUpdate");
                Fizik();
                Baslat();
            }
            Time.deltaTime = kareSuresi * Time.timeScale;
            oyunZamani += Time.deltaTime;
            Gonder("Update");
            RutinleriIlerlet();
            Temizle();
            Input.KareBitti();
        }

        static void SahneYukle()
        {
            string ad = bekleyenSahne;
            AsyncOperation islem = bekleyenIslem;
            bekleyenSahne = null;
            foreach (GameObject nesne in nesneler.ToList())
            {
                if (nesne.transform.parent == null && !nesne.korunur)
                {
                    YokEt(nesne);
                }
            }
            Temizle();
            SceneManager.aktifSahne = new Scene { name = ad };
            kuruluyor = true;
            sahneKuruculari[ad]();
            kuruluyor = false;
            foreach (MonoBehaviour betik in betikler.ToList())
            {
                if (!betik.uyandi && Canli(betik.gameObject))
                {
                    Uyandir(betik);
                }
            }
            SceneManager.Yuklendi();
            islem.isDone = true;
        }

        static bool Canli(GameObject nesne) => !nesne.yokEdildi && nesne.activeInHierarchy;

        static void Uyandir(MonoBehaviour betik)
        {
            betik.uyandi = true;
            Cagir(betik, "Awake");
            if (betik.enabled && Canli(betik.gameObject) && !betik.acik)
            {
                betik.acik = true;
                Cagir(betik, "OnEnable");
            }
        }

        static void Kapat(MonoBehaviour betik)
        {
            if (betik.acik)
            {
                betik.acik = false;
                Cagir(betik, "OnDisable");
            }
        }

        static void Baslat()
        {
            foreach (MonoBehaviour betik in betikler.ToList())
            {
                if (!betik.basladi && betik.uyandi && betik.enabled && Canli(betik.gameObject))
                {
                    betik.basladi = true;
                    Cagir(betik, "Start");
                }
            }
        }

        static void Gonder(string mesaj)
        {
            foreach (MonoBehaviour betik in betikler.ToList())
            {
                if (betik.basladi && betik.enabled && Canli(betik.gameObject))
                {
                    Cagir(betik, mesaj);
                }
            }
        }

        static void Cagir(MonoBehaviour betik, string mesaj, params object[] degerler)
        {
            var anahtar = (betik.GetType(), mesaj);
            if (!mesajlar.TryGetValue(anahtar, out MethodInfo metot))
            {
                metot = betik.GetType().GetMethod(mesaj, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                mesajlar[anahtar] = metot;
            }
            try
            {
                metot?.Invoke(betik, degerler);
            }
            catch (TargetInvocationException hata)
            {
                Console.Error.WriteLine("[Exception] " + betik.GetType().Name + "." + mesaj + ": " + hata.InnerException);
            }
        }

        internal static void BilesenKaydet(Component bilesen)
        {
            switch (bilesen)
            {
                case MonoBehaviour betik:
                    betikler.Add(betik);
                    if (!kuruluyor && Canli(betik.gameObject))
                    {
                        Uyandir(betik);
                    }
                    break;
                case Collider2D carpistirici: carpistiricilar.Add(carpistirici); break;
                case Rigidbody2D govde: govdeler.Add(govde); break;
                case Camera kamera: kameralar.Add(kamera); break;
            }
        }

        /// <summary>As in the engine, an object's own OnEnable or OnDisable cannot switch it again.</summary>
        internal static void AktiflikAyarla(GameObject nesne, bool aktif)
        {
            if (nesne.degisiyor)
            {
                Debug.LogError("GameObject is already being activated or deactivated.");
                return;
            }
            if (nesne.aktif == aktif)
            {
                return;
            }
            bool onceki = nesne.activeInHierarchy;
            nesne.aktif = aktif;
            if (kuruluyor || nesne.yokEdildi)
            {
                return;
            }
            if (aktif && nesne.activeInHierarchy)
            {
                Etkinlestir(nesne);
            }
            else if (!aktif && onceki)
            {
                Devredisi(nesne);
            }
        }

        static void Etkinlestir(GameObject nesne)
        {
            nesne.degisiyor = true;
            foreach (Component bilesen in nesne.bilesenler.ToList())
            {
                if (bilesen is MonoBehaviour betik && Canli(nesne))
                {
                    if (!betik.uyandi)
                    {
                        Uyandir(betik);
                    }
                    else if (betik.enabled && !betik.acik)
                    {
                        betik.acik = true;
                        Cagir(betik, "OnEnable");
                    }
                }
            }
            foreach (Transform cocuk in nesne.transform.cocuklar.ToList())
            {
                if (cocuk.gameObject.aktif && Canli(nesne))
                {
                    Etkinlestir(cocuk.gameObject);
                }
            }
            nesne.degisiyor = false;
        }

        /// <summary>OnDisable on the object and its children; their coroutines end.</summary>
        static void Devredisi(GameObject nesne)
        {
            nesne.degisiyor = true;
            foreach (Component bilesen in nesne.bilesenler.ToList())
            {
                if (bilesen is MonoBehaviour betik)
                {
                    Kapat(betik);
                    RutinleriDurdur(betik);
                }
            }
            foreach (Transform cocuk in nesne.transform.cocuklar.ToList())
            {
                if (cocuk.gameObject.aktif)
                {
                    Devredisi(cocuk.gameObject);
                }
            }
            nesne.degisiyor = false;
        }

        internal static void EtkinlikDegisti(Behaviour bilesen)
        {
            if (bilesen is MonoBehaviour betik && betik.uyandi && Canli(betik.gameObject))
            {
                if (betik.enabled && !betik.acik)
                {
                    betik.acik = true;
                    Cagir(betik, "OnEnable");
                }
                else if (!betik.enabled)
                {
                    Kapat(betik);
                }
            }
        }

        internal static void YokEt(GameObject nesne)
        {
            if (nesne.yokEdildi)
            {
                return;
            }
            if (nesne.activeInHierarchy)
            {
                Devredisi(nesne);
            }
            // No OnDestroy message is sent to the object's scripts, unlike Unity, which calls
            // OnDestroy when it destroys a MonoBehaviour.
            Isaretle(nesne);
        }

        static void Isaretle(GameObject nesne)
        {
            nesne.yokEdildi = true;
            nesne.transform.cocuklar.ForEach(c => Isaretle(c.gameObject));
        }

        static void Temizle()
        {
            if (!nesneler.Any(n => n.yokEdildi))
            {
                return;
            }
            foreach (GameObject nesne in nesneler.Where(n => n.yokEdildi && n.transform.parent != null && !n.transform.parent.gameObject.yokEdildi))
            {
                nesne.transform.parent.cocuklar.Remove(nesne.transform);
            }
            nesneler.RemoveAll(n => n.yokEdildi);
            betikler.RemoveAll(b => b.gameObject.yokEdildi);
            carpistiricilar.RemoveAll(c => c.gameObject.yokEdildi);
            govdeler.RemoveAll(g => g.gameObject.yokEdildi);
            kameralar.RemoveAll(k => k.gameObject.yokEdildi);
            rutinler.RemoveAll(r => r.bitti);
        }

        internal static T Kopyala<T>(T asil) where T : Object
        {
            GameObject kaynak = asil as GameObject ?? ((Component)(Object)asil).gameObject;
            Dictionary<Object, Object> harita = new Dictionary<Object, Object>();
            bool onceki = kuruluyor;
            kuruluyor = true;
            GameObject kopya = NesneKopyala(kaynak, harita);
            kuruluyor = onceki;
            foreach (Object yeni in harita.Values)
            {
                if (yeni is Component bilesen)
                {
                    AlanlariEsle(bilesen, harita);
                }
            }
            if (!kuruluyor && kopya.activeInHierarchy)
            {
                Etkinlestir(kopya);
            }
            return (T)harita[asil];
        }

        static GameObject NesneKopyala(GameObject asil, Dictionary<Object, Object> harita)
        {
            GameObject kopya = new GameObject(harita.Count > 0 ? asil.name : asil.name + "(Clone)");
            kopya.tag = asil.tag;
            kopya.aktif = asil.aktif;
            kopya.transform.position = asil.transform.position;
            kopya.transform.rotation = asil.transform.rotation;
            harita[asil] = kopya;
            harita[asil.transform] = kopya.transform;
            foreach (Component bilesen in asil.bilesenler.Where(b => !(b is Transform)))
            {
                // MemberwiseClone copies every field, private and unserialized ones included, and
                // shares lists and arrays with the original. Unity copies only serialized fields,
                // deep-copies serialized lists and arrays, and leaves other fields at their
                // initial values.
                Component yeni = (Component)bilesen.Klonla();
                yeni.gameObject = kopya;
                if (yeni is MonoBehaviour betik)
                {
                    betik.uyandi = betik.basladi = betik.acik = false;
                }
                kopya.bilesenler.Add(yeni);
                BilesenKaydet(yeni);
                harita[bilesen] = yeni;
            }
            foreach (Transform cocuk in asil.transform.cocuklar)
            {
                NesneKopyala(cocuk.gameObject, harita).transform.parent = kopya.transform;
            }
            return kopya;
        }

        static void AlanlariEsle(Component bilesen, Dictionary<Object, Object> harita)
        {
            if (!nesneAlanlari.TryGetValue(bilesen.GetType(), out FieldInfo[] alanlar))
            {
                List<FieldInfo> liste = new List<FieldInfo>();
                for (Type tur = bilesen.GetType(); tur != typeof(Object); tur = tur.BaseType)
                {
                    liste.AddRange(tur.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(a => typeof(Object).IsAssignableFrom(a.FieldType)));
                }
                alanlar = nesneAlanlari[bilesen.GetType()] = liste.ToArray();
            }
            foreach (FieldInfo alan in alanlar)
            {
                // Only fields whose own type is an Object are redirected into the copy, so
                // references held in lists or arrays still point at the original. Unity also
                // remaps those.
                if (alan.GetValue(bilesen) is Object deger && harita.TryGetValue(deger, out Object yeni))
                {
                    alan.SetValue(bilesen, yeni);
                }
            }
        }

        internal static Coroutine RutinBaslat(MonoBehaviour sahip, IEnumerator rutin)
        {
            // The coroutine starts even when the owner's object is inactive, whereas Unity refuses
            // and logs an error.
            Coroutine yeni = new Coroutine { sahip = sahip, rutin = rutin };
            rutinler.Add(yeni);
            Ilerlet(yeni);
            return yeni;
        }

        internal static void RutinleriDurdur(MonoBehaviour sahip) => rutinler.ForEach(r => r.bitti |= r.sahip == sahip);

        static void Ilerlet(Coroutine rutin)
        {
            if (!rutin.rutin.MoveNext())
            {
                rutin.bitti = true;
                return;
            }
            rutin.bekleme = rutin.rutin.Current;
            if (rutin.bekleme is WaitForSeconds bekle)
            {
                rutin.bitis = oyunZamani + bekle.saniye - 1e-6;
            }
        }

        static void RutinleriIlerlet()
        {
            foreach (Coroutine rutin in rutinler.ToList())
            {
                // A yielded IEnumerator is not run as a nested coroutine as Unity does; it falls
                // to the last case and the outer coroutine resumes the next frame.
                bool hazir = rutin.bekleme switch
                {
                    WaitForSeconds _ => oyunZamani >= rutin.bitis,
                    Coroutine diger => diger.bitti,
                    AsyncOperation islem => islem.isDone,
                    _ => true
                };
                if (!rutin.bitti && hazir)
                {
                    Ilerlet(rutin);
                }
            }
            rutinler.RemoveAll(r => r.bitti);
        }

        /// <summary>
        /// Bodies move by their velocity; then colliders that began to overlap get OnTriggerEnter2D
        /// and pairs that stopped (or lost a side) get OnTriggerExit2D, on each side's scripts.
        /// </summary>
        static void Fizik()
        {
            foreach (Rigidbody2D govde in govdeler)
            {
                if (Canli(govde.gameObject))
                {
                    govde.transform.position = govde.transform.position + (Vector3)(govde.velocity * sabitAdim);
                }
            }
            // Pairs keep the colliders' order of registration, so a pair is always written the same way.
            List<Collider2D> etkinler = carpistiricilar.Where(c => c.enabled && Canli(c.gameObject)).ToList();
            List<(Collider2D, Collider2D)> simdiki = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < etkinler.Count; i++)
            {
                for (int j = i + 1; j < etkinler.Count; j++)
                {
                    // Every overlap of enabled colliders gives trigger messages and nothing is
                    // pushed apart. Unity sends trigger messages only when one collider is a
                    // trigger and a Rigidbody2D takes part, and it resolves non-trigger contacts.
                    if (Ortusuyor(etkinler[i], etkinler[j]))
                    {
                        simdiki.Add((etkinler[i], etkinler[j]));
                    }
                }
            }
            HashSet<(Collider2D, Collider2D)> yeniler = new HashSet<(Collider2D, Collider2D)>(simdiki);
            HashSet<(Collider2D, Collider2D)> eskiler = new HashSet<(Collider2D, Collider2D)>(temaslar);
            foreach (var (a, b) in temaslar.Where(t => !yeniler.Contains(t)))
            {
                // No OnTriggerStay2D is sent, whereas Unity also sends it while a pair keeps
                // overlapping.
                Tetikle(a, b, "OnTriggerExit2D");
            }
            foreach (var (a, b) in simdiki.Where(t => !eskiler.Contains(t)))
            {
                Tetikle(a, b, "OnTriggerEnter2D");
            }
            temaslar = simdiki;
        }

        static void Tetikle(Collider2D a, Collider2D b, string mesaj)
        {
            foreach (var (hedef, diger) in new[] { (a, b), (b, a) })
            {
                foreach (Component bilesen in hedef.gameObject.bilesenler.ToList())
                {
                    if (bilesen is MonoBehaviour betik && betik.uyandi && Canli(hedef.gameObject))
                    {
                        Cagir(betik, mesaj, diger);
                    }
                }
            }
        }

        static bool Ortusuyor(Collider2D a, Collider2D b)
        {
            if (a is CircleCollider2D && b is BoxCollider2D)
            {
                return Ortusuyor(b, a);
            }
            Vector2 fark = b.merkez - a.merkez;
            if (a is BoxCollider2D kutuA && b is BoxCollider2D kutuB)
            {
                // Boxes are axis-aligned at the object's position and ignore its rotation, whereas
                // Unity's box colliders turn with their transform.
                return Math.Abs(fark.x) < (kutuA.size.x + kutuB.size.x) / 2 && Math.Abs(fark.y) < (kutuA.size.y + kutuB.size.y) / 2;
            }
            float yaricap = ((CircleCollider2D)b).radius;
            if (a is BoxCollider2D kutu)
            {
                float dx = fark.x - Mathf.Clamp(fark.x, -kutu.size.x / 2, kutu.size.x / 2);
                float dy = fark.y - Mathf.Clamp(fark.y, -kutu.size.y / 2, kutu.size.y / 2);
                return dx * dx + dy * dy < yaricap * yaricap;
            }
            float toplam = ((CircleCollider2D)a).radius + yaricap;
            return fark.x * fark.x + fark.y * fark.y < toplam * toplam;
        }
    }
}
