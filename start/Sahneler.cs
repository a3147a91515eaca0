/*
 * Builds each scene in code: Kaydet hands every scene name and its builder to Motor.SahneEkle.
 * Builders make objects with Nesne, add components, and fill the scripts' serialized fields by
 * name through Alan's reflection, so a field name here must match the script exactly. Prefabs that
 * the pools copy live under an inactive "Prefablar" holder. Row slots and pickup points are
 * children of the camera, so they keep a fixed height above the view as it follows the player.
 */
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes, made in code as the editor would have laid them out: the objects with their scripts,
/// the serialized fields set as the inspector would, tags, colliders and the prefabs the pools copy.
/// Art is not made: sprites and clips are blank named placeholders. The play scenes' player starts
/// at 0, 0 with the camera above it at x 0; rows and pickups appear above the view and come down to
/// it.
/// </summary>
public static class Sahneler
{
    /// <summary>
    /// The camera sits 6 above the player and its view reaches 8 above the camera, so 11 puts
    /// points 3 past the top edge: with the player at 0, the camera is at 6, the top at 14 and the
    /// points at 17.
    /// </summary>
    const float UstKonum = 11f; // satir ve odul noktalarinin kameraya gore yuksekligi (playerin 17 ustu), gorusun ustu

    public static void Kaydet()
    {
        // S1 and S2, like S4 and S5, share one builder, so each pair gets the same layout and only
        // the scene name differs.
        Motor.SahneEkle("MM", MM);
        Motor.SahneEkle("SceneSelect", SceneSelect);
        Motor.SahneEkle("S1", S1veS2);
        Motor.SahneEkle("S2", S1veS2);
        Motor.SahneEkle("S3", S3);
        Motor.SahneEkle("S4", S4veS5);
        Motor.SahneEkle("S5", S4veS5);
    }

    /// <summary>
    /// The position is the parent's x and y plus the offset, set as a Vector2, so world z is always
    /// 0. It is set before parenting, and parenting keeps the world position. For example, under
    /// the camera at (0, 6, -10), an offset of (0, -10) gives world (0, -4, 0) and local z 10.
    /// </summary>
    static GameObject Nesne(string ad, Transform ebeveyn = null, float x = 0, float y = 0, string etiket = "Untagged")
    {
        GameObject nesne = new GameObject(ad);
        nesne.tag = etiket;
        nesne.transform.position = (ebeveyn == null ? new Vector2(0, 0) : (Vector2)ebeveyn.position) + new Vector2(x, y);
        nesne.transform.parent = ebeveyn;
        return nesne;
    }

    /// <summary>
    /// Makes the object through Nesne and returns only the new component; callers reach the object
    /// through its gameObject.
    /// </summary>
    static T Bilesen<T>(string ad, Transform ebeveyn = null, float x = 0, float y = 0, string etiket = "Untagged") where T : Component, new()
    {
        return Nesne(ad, ebeveyn, x, y, etiket).AddComponent<T>();
    }

    /// <summary>
    /// Looks the field up by exact name on the script's own type, public or private. A misspelt
    /// name makes GetField return null and SetValue throw, and a private field declared in a base
    /// class is not found this way. The value must fit the field's type, so speeds are passed as
    /// 8f, not 8.
    /// </summary>
    static void Alan(object hedef, string ad, object deger)
    {
        hedef.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(hedef, deger);
    }

    /// <summary>
    /// A button has no sprite or collider; Program.Tikla finds it by the object's name and calls
    /// the action stored here.
    /// </summary>
    static GameObject Buton(string ad, Transform ebeveyn, Action tiklama)
    {
        GameObject buton = Nesne(ad, ebeveyn);
        buton.AddComponent<ButonScript>().tiklama = tiklama;
        return buton;
    }

    /// <summary>
    /// Every point gets the same y and one x each, named from 1, for example EngelKonum1 to
    /// EngelKonum5 for five xs. The array keeps the order of the xs.
    /// </summary>
    static Transform[] Konumlar(string ad, Transform ebeveyn, float y, params float[] xler)
    {
        return xler.Select((x, i) => Nesne(ad + (i + 1), ebeveyn, x, y).transform).ToArray();
    }

    /// <summary>
    /// An object with a sprite, a box collider and its script. Prefabs go under the inactive
    /// holder, so they take no part in play.
    /// </summary>
    static GameObject Cisim<T>(string ad, Transform prefablar, float en, float boy, string etiket = "Untagged") where T : MonoBehaviour, new()
    {
        // Placed at the holder's origin. The shield reuses this method with the player as its
        // parent, so it sits on the player and is not under the inactive holder.
        GameObject prefab = Nesne(ad, prefablar, 0, 0, etiket);
        prefab.AddComponent<SpriteRenderer>();
        prefab.AddComponent<BoxCollider2D>().size = new Vector2(en, boy);
        prefab.AddComponent<T>();
        return prefab;
    }

    /// <summary>A bullet: no sprite, its trail is the child particle system.</summary>
    static GameObject Mermi<T>(string ad, Transform prefablar, float boyut) where T : MonoBehaviour, new()
    {
        GameObject mermi = Nesne(ad, prefablar);
        mermi.AddComponent<Rigidbody2D>();
        mermi.AddComponent<BoxCollider2D>().size = new Vector2(boyut, boyut);
        mermi.AddComponent<T>();
        Bilesen<ParticleSystem>("Iz", mermi.transform);
        return mermi;
    }

    static GameObject Gosterge(string ad, Transform kanvas) => Bilesen<Image>(ad, kanvas).gameObject;

    static void MM()
    {
        Nesne("SceneControl").AddComponent<SceneControlScript>();

        GameObject ses = Nesne("Ses");
        SesScript sesScript = ses.AddComponent<SesScript>();
        // Source1 is added first, so "Muzik" becomes the sound object's child 0, which
        // Program.Ekran reads as the music.
        Alan(sesScript, "Source1", Bilesen<AudioSource>("Muzik", ses.transform));
        Alan(sesScript, "Source2", Bilesen<AudioSource>("ButonSesi", ses.transform));
        // Each clip is named after the field it fills, so Ekran's music line shows which field's
        // clip is playing, for example "MMMusic".
        foreach (string klip in new[] { "butAudioClip", "MMMusic", "Sc1ve2Music", "Sc3Music", "Sc4ve5Music" })
        {
            Alan(sesScript, klip, new AudioClip { name = klip });
        }

        Nesne("CanKontrol").AddComponent<CanKontrolScript>();

        GameObject pauseMenu = Nesne("PauseMenu");
        PauseScript pause = pauseMenu.AddComponent<PauseScript>();
        GameObject panel = Nesne("PausePanel", pauseMenu.transform);
        panel.AddComponent<Animator>();
        Alan(pause, "pausePanel", panel);
        // The buttons sit under the panel and call methods of this PauseScript instance, bound now
        // as method groups.
        Alan(pause, "resumeObj", Buton("Resume", panel.transform, pause.ResumeBut));
        Alan(pause, "restartObj", Buton("Restart", panel.transform, pause.RestartBut));
        Alan(pause, "mainmenuObj", Buton("MainMenu", panel.transform, pause.MainMenuBut));
        Alan(pause, "shareFbButObj", Buton("ShareFacebook", panel.transform, pause.ShareFacebookBut));
        Alan(pause, "ReResumeObj", Buton("ReResume", panel.transform, pause.ReResumeBut));
        TextMeshProUGUI scoreText = Bilesen<TextMeshProUGUI>("PanelScore", panel.transform);
        TextMeshProUGUI bestScoreText = Bilesen<TextMeshProUGUI>("PanelBestScore", panel.transform);
        // The reward timer text hangs under the menu, not the panel, so deactivating the panel
        // does not hide it.
        TextMeshProUGUI sureText = Bilesen<TextMeshProUGUI>("OdulSure", pauseMenu.transform);
        Alan(pause, "scoreObj", scoreText.gameObject);
        Alan(pause, "scoreText", scoreText);
        Alan(pause, "bestScoreObj", bestScoreText.gameObject);
        Alan(pause, "bestScoreText", bestScoreText);
        Alan(pause, "OdulSureObj", sureText.gameObject);
        Alan(pause, "sureText", sureText);

        GameObject gecis = Nesne("Gecis");
        GecisAnimasyon gecisAnimasyon = gecis.AddComponent<GecisAnimasyon>();
        GameObject gecisPanel = Nesne("GecisPanel", gecis.transform);
        Alan(gecisAnimasyon, "GecisPanel", gecisPanel);
        Alan(gecisAnimasyon, "GecisAnimator", gecisPanel.AddComponent<Animator>());

        Nesne("ReklamKontrol").AddComponent<ReklamKontrolScript>();
        Nesne("FBManager").AddComponent<FBManagerScript>();
        Nesne("YokOlmazKontrol").AddComponent<YokOlmazKontrolScript>();

        Transform kanvas = Nesne("Canvas").transform;
        MMButControlScript menu = kanvas.gameObject.AddComponent<MMButControlScript>();
        Alan(menu, "SoundText", Bilesen<TextMeshProUGUI>("SoundText", kanvas));
        Buton("Play", kanvas, menu.PlayBut);
        Buton("Sound", kanvas, menu.SesAyarDegistirBut);
        Buton("Quit", kanvas, menu.QuitBut);
        Buton("MoreGames", kanvas, menu.MoreGamesBut);
        Buton("Facebook", kanvas, menu.FacebookBut);
        Buton("Instagram", kanvas, menu.InstaBut);
        Buton("Twitter", kanvas, menu.TwitterBut);
        Buton("Site", kanvas, menu.SiteBut);
        Buton("FBLogin", kanvas, menu.FBLoginBut);
        // FBManagerScript.fBManager is read when the button is tapped, not while the scene is
        // built.
        Buton("Invite", kanvas, () => FBManagerScript.fBManager.ArkadaslariDavetEt());
    }

    static void SceneSelect()
    {
        Nesne("SceneControl").AddComponent<SceneControlScript>();
        Transform kanvas = Nesne("Canvas").transform;
        SceneSelectButControlScript secim = kanvas.gameObject.AddComponent<SceneSelectButControlScript>();
        foreach (string sahne in new[] { "S1", "S2", "S3", "S4", "S5" })
        {
            // The foreach variable is fresh on each pass, so each lambda keeps its own name: the
            // S3 button calls SahneAc("S3").
            Buton(sahne, kanvas, () => secim.SahneAc(sahne));
        }
    }

    static GameObject Player()
    {
        // The player is tagged "Player" and has a 0.8 square collider; each builder adds its own
        // move script. S4 and S5 make a round player instead.
        GameObject player = Nesne("Player", null, 0, 0, "Player");
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
        return player;
    }

    /// <summary>
    /// The camera (orthographicSize 8, the view from 2 below the player to 14 above) follows the
    /// player's height at x 0, with the sweeper below the view and the bullet remover at its top.
    /// The row slots and pickup points hang under it too.
    /// </summary>
    static Transform Kamera(Transform player)
    {
        GameObject kamera = Nesne("Main Camera", null, 0, 6, "MainCamera");
        // z is added afterwards because Nesne drops it, so the camera ends at (0, 6, -10).
        kamera.transform.position = kamera.transform.position + new Vector3(0, 0, -10);
        kamera.AddComponent<Camera>();
        Alan(kamera.AddComponent<KameraAyarScript>(), "orthographicSize", 8f);
        // KameraTakipScript keeps the height gap it measures at Start, 6 − 0 = 6 with the player
        // at 0.
        Alan(kamera.AddComponent<KameraTakipScript>(), "playerTransform", player);
        // The sweeper is 10 below the camera, 2 under the view's bottom edge at camera − 8. At 30
        // wide, it is wider than the play area from x −4.5 to 4.5.
        Nesne("Supurme", kamera.transform, 0, -10, "supurmeobj").AddComponent<BoxCollider2D>().size = new Vector2(30, 1);
        // The bullet remover's centre is 9 above the camera; being 2 tall, it covers 8 to 10, just
        // past the view's top.
        Nesne("KursunKaldirma", kamera.transform, 0, 9, "kursunkaldirmaobj").AddComponent<BoxCollider2D>().size = new Vector2(30, 2);
        return kamera.transform;
    }

    static void Hareket(MonoBehaviour hareket, float yatayHiz)
    {
        // Every move script passed here must declare these three float fields; every play scene
        // gets the same bounds.
        Alan(hareket, "yatayHiz", yatayHiz);
        Alan(hareket, "solSinir", -4.5f);
        Alan(hareket, "sagSinir", 4.5f);
    }

    /// <summary>The three burst pools; the explosion object is also the level script's.</summary>
    static void Particles(Transform prefablar, GameObject patlama)
    {
        ParticleControlScript particle = Nesne("ParticleControl").AddComponent<ParticleControlScript>();
        Alan(particle, "particleParent", Nesne("Particles"));
        Alan(particle, "particlePrefab", Bilesen<ParticleSystem>("KursunParticle", prefablar).gameObject);
        Alan(particle, "kucukKareParticlePrefab", Bilesen<ParticleSystem>("KucukKareParticle", prefablar).gameObject);
        Alan(particle, "buyukKareParticlePrefab", Bilesen<ParticleSystem>("BuyukKareParticle", prefablar).gameObject);
        // The same PlayerPatlama object goes to LevelAlanlari as playerPatlamaObj, so both scripts
        // hold one explosion object.
        Alan(particle, "aracPatlamaObj", patlama);
    }

    static void LevelAlanlari(MonoBehaviour level, Transform kanvas, string levelText, string xpImage, GameObject player, GameObject patlama)
    {
        // The text and image field names are passed in because they differ between level scripts;
        // S4veS5 sets its own names directly.
        Alan(level, levelText, Bilesen<TextMeshProUGUI>("Level", kanvas));
        Alan(level, "scoreText", Bilesen<TextMeshProUGUI>("Score", kanvas));
        Alan(level, "ekstraCanText", Bilesen<TextMeshProUGUI>("EkstraCan", kanvas));
        Alan(level, xpImage, Bilesen<Image>("XP", kanvas));
        Alan(level, "playerObj", player);
        Alan(level, "playerPatlamaObj", patlama);
    }

    /// <summary>
    /// What every play scene holds: the scene control, the inactive prefab holder (returned), the
    /// canvas and the player's explosion.
    /// </summary>
    static Transform OyunSahnesi(out Transform kanvas, out GameObject patlama)
    {
        Nesne("SceneControl").AddComponent<SceneControlScript>();
        GameObject prefablar = Nesne("Prefablar");
        // The holder is deactivated before any prefab is added, so every prefab under it is
        // inactive in the hierarchy from the start and its scripts do not run.
        prefablar.SetActive(false);
        kanvas = Nesne("Canvas").transform;
        // The explosion stays at the root, outside the inactive holder.
        patlama = Bilesen<ParticleSystem>("PlayerPatlama").gameObject;
        return prefablar.transform;
    }

    /// <summary>The reward script's pool parent, spawn points, the player's shield and the player.</summary>
    static void OdulAlanlari(MonoBehaviour odul, Transform[] hedefler, GameObject zirh, GameObject player)
    {
        Alan(odul, "odulParent", Nesne("Oduller"));
        Alan(odul, "odulHedefDizi", hedefler);
        Alan(odul, "playerZirhObj", zirh);
        Alan(odul, "playerObj", player);
    }

    static void S1veS2()
    {
        Transform prefablar = OyunSahnesi(out Transform kanvas, out GameObject patlama);

        GameObject player = Player();
        Hareket(player.AddComponent<PlayerMoveScript>(), 8f);
        Transform kamera = Kamera(player.transform);

        S1LevelKontrolScript level = Nesne("S1LevelKontrol").AddComponent<S1LevelKontrolScript>();
        LevelAlanlari(level, kanvas, "levelSayisiText", "XpImage", player, patlama);
        Buton("Pause", kanvas, level.PauseBut);

        OdulControlScript odul = Nesne("OdulControl").AddComponent<OdulControlScript>();
        Alan(odul, "odul1Prefab", Cisim<Odul1Script>("Odul1x2XP", prefablar, 1, 1));
        Alan(odul, "odul2Prefab", Cisim<Odul2Script>("Odul2x2Fire", prefablar, 1, 1));
        Alan(odul, "odul3Prefab", Cisim<Odul3Script>("Odul3BuyukKursun", prefablar, 1, 1));
        Alan(odul, "odul4Prefab", Cisim<Odul4Script>("Odul4Olumsuzluk", prefablar, 1, 1));
        Alan(odul, "x2XPGostergeObj", Gosterge("x2XPIcon", kanvas));
        Alan(odul, "x2FireGostergeObj", Gosterge("x2FireIcon", kanvas));
        Alan(odul, "buyukKursunGostergeObj", Gosterge("BuyukKursunIcon", kanvas));
        Alan(odul, "olumsuzlukGostergeObj", Gosterge("OlumsuzlukIcon", kanvas));
        // Six pickup points 1.6 apart run from x −4 to 4; the shield is a 2.4 square collider on
        // the player.
        OdulAlanlari(odul, Konumlar("OdulKonum", kamera, UstKonum, -4, -2.4f, -0.8f, 0.8f, 2.4f, 4), Cisim<OlumsuzlukScript>("Zirh", player.transform, 2.4f, 2.4f), player);

        EngelKontrolScript engel = Nesne("EngelKontrol").AddComponent<EngelKontrolScript>();
        GameObject engelPrefab = Cisim<EngelScript>("Engel", prefablar, 1.9f, 1.9f, "engel");
        // The block's child TextMesh is what Program.Ekran prints as the block's number.
        Alan(engelPrefab.GetComponent<EngelScript>(), "myChildTextMesh", Bilesen<TextMesh>("Sayi", engelPrefab.transform));
        Alan(engel, "parentEngel", Nesne("Engeller"));
        Alan(engel, "prefabEngel", engelPrefab);
        // Five slots 2 apart with 1.9-wide blocks leave 0.1 between neighbours, too narrow for the
        // 0.8 player, so a full row blocks the way. EngelKontrolScript puts one block on each
        // slot, so its 50-block pool holds at most 10 full rows active at once.
        Alan(engel, "engelKonumDizi", Konumlar("EngelKonum", kamera, UstKonum, -4, -2, 0, 2, 4));

        KursunKontrolScript kursun = Nesne("KursunKontrol").AddComponent<KursunKontrolScript>();
        Alan(kursun, "parentKursun", Nesne("Kursunlar"));
        // Exit points 1 to 5 take these x offsets in order, all 0.6 above the player, so points 1
        // and 5 coincide at x 0. Bullets 1 to 4 are small (0.2) and bullet 5 is the big one (0.6).
        float[] cikislar = { 0, -0.3f, 0.3f, -0.15f, 0 };
        for (int i = 1; i <= 4; i++)
        {
            Alan(kursun, "prefabKursun" + i, Mermi<KursunScript>("Kursun" + i, prefablar, 0.2f));
        }
        Alan(kursun, "prefabKursun5", Mermi<BuyukKursunScript>("BuyukKursun", prefablar, 0.6f));
        for (int i = 1; i <= 5; i++)
        {
            Alan(kursun, "kursunCikisNoktasi" + i, Nesne("KursunCikis" + i, player.transform, cikislar[i - 1], 0.6f).transform);
        }

        Particles(prefablar, patlama);
    }

    /// <summary>Six slots 5/3 apart fill the view's width; a 0.8 wide player fits a gap.</summary>
    static void S3()
    {
        Transform prefablar = OyunSahnesi(out Transform kanvas, out GameObject patlama);

        GameObject player = Player();
        Hareket(player.AddComponent<S3PlayerMoveScript>(), 20f); // 8 ile level 9dan sonra bir uctaki bosluktan obur uctakine yetisilemiyor
        // A 0.2 square collider tagged "gecis" sits at the player's centre.
        Nesne("Gecis", player.transform, 0, 0, "gecis").AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
        Transform kamera = Kamera(player.transform);

        S3LevelControlScript level = Nesne("S3LevelControl").AddComponent<S3LevelControlScript>();
        LevelAlanlari(level, kanvas, "levelSayisiText", "XpImage", player, patlama);
        Buton("Pause", kanvas, level.PauseBut);

        S3OdulControlScript odul = Nesne("S3OdulControl").AddComponent<S3OdulControlScript>();
        Alan(odul, "odul1Prefab", Cisim<S3Odul1Script>("Odul1x2XP", prefablar, 1, 1));
        Alan(odul, "odul2Prefab", Cisim<S3Odul2Script>("Odul2x2Score", prefablar, 1, 1));
        Alan(odul, "odul3Prefab", Cisim<S3Odul3Script>("Odul3Kursun", prefablar, 1, 1));
        Alan(odul, "odul4Prefab", Cisim<S3Odul4Script>("Odul4Olumsuzluk", prefablar, 1, 1));
        Alan(odul, "x2XPGostergeObj", Gosterge("x2XPIcon", kanvas));
        Alan(odul, "x2ScoreGostergeObj", Gosterge("x2ScoreIcon", kanvas));
        Alan(odul, "kursunGostergeObj", Gosterge("KursunIcon", kanvas));
        Alan(odul, "olumsuzlukGostergeObj", Gosterge("OlumsuzlukIcon", kanvas));
        OdulAlanlari(odul, Konumlar("OdulKonum", kamera, UstKonum, -4, -2.4f, -0.8f, 0.8f, 2.4f, 4), Cisim<S3OlumsuzlukScript>("Zirh", player.transform, 2, 2), player);

        S3EngelControlScript engel = Nesne("S3EngelControl").AddComponent<S3EngelControlScript>();
        Alan(engel, "parentEngel", Nesne("Engeller"));
        Alan(engel, "prefabEngel", Cisim<S3EngelScript>("Engel", prefablar, 1.6f, 1, "engel"));
        GameObject gecisControl = Nesne("GecisControl", prefablar);
        gecisControl.AddComponent<BoxCollider2D>().size = new Vector2(10, 1);
        gecisControl.AddComponent<S3GecisControlScript>();
        Alan(engel, "prefabGecisControl", gecisControl);
        // The slots are 5/3 apart, so 1.6-wide blocks leave about 0.07 between neighbours. An
        // empty slot opens 2 × 5/3 − 1.6 ≈ 1.73, wide enough for the 0.8 player. The outer block
        // edges reach about ±4.97.
        Transform[] yuvalar = Konumlar("K", kamera, UstKonum, -25f / 6, -2.5f, -5f / 6, 5f / 6, 2.5f, 25f / 6);
        for (int i = 0; i < 6; i++)
        {
            Alan(engel, "K" + (i + 1), yuvalar[i]);
        }
        // The gate point sits at the slots' height, centred at x 0; its 10-wide collider spans the
        // row.
        Alan(engel, "GecisControlKonum", Nesne("GecisControlKonum", kamera, 0, UstKonum).transform);

        S3KursunKontrolScript kursun = Nesne("S3KursunKontrol").AddComponent<S3KursunKontrolScript>();
        Alan(kursun, "parentKursun", Nesne("Kursunlar"));
        // Four exit points 0.2 apart run from x −0.3 to 0.3; bullet i and exit i are set in the
        // same pass.
        float[] cikislar = { -0.3f, -0.1f, 0.1f, 0.3f };
        for (int i = 1; i <= 4; i++)
        {
            Alan(kursun, "prefabKursun" + i, Mermi<S3KursunScript>("Kursun" + i, prefablar, 0.2f));
            Alan(kursun, "kursunCikisNoktasi" + i, Nesne("KursunCikis" + i, player.transform, cikislar[i - 1], 0.6f).transform);
        }

        Particles(prefablar, patlama);
    }

    /// <summary>
    /// The level script comes before the ball, so its Start sets renkMaxDegeri before the ball's
    /// colour is drawn. A block spans the whole width, so the ball meets every block.
    /// </summary>
    static void S4veS5()
    {
        Transform prefablar = OyunSahnesi(out Transform kanvas, out GameObject patlama);
        Nesne("Renk").AddComponent<RenkScript>();

        GameObject player = Nesne("Player", null, 0, 0, "Player");
        // The ball player has no sprite of its own; the child Top carries one.
        player.AddComponent<CircleCollider2D>().radius = 0.5f;

        S4LevelKontrolScript level = Nesne("S4LevelKontrol").AddComponent<S4LevelKontrolScript>();
        Alan(level, "levelNumberText", Bilesen<TextMeshProUGUI>("Level", kanvas));
        Alan(level, "scoreText", Bilesen<TextMeshProUGUI>("Score", kanvas));
        Alan(level, "ekstraCanText", Bilesen<TextMeshProUGUI>("EkstraCan", kanvas));
        Alan(level, "levelUpdateImage", Bilesen<Image>("XP", kanvas));
        Alan(level, "playerObj", player);
        Alan(level, "playerPatlamaObj", patlama);
        Buton("Pause", kanvas, level.PauseBut);

        GameButScript gameBut = kanvas.gameObject.AddComponent<GameButScript>();
        string[] renkButonAlanlari = { "dorduncuBut", "BesinciBut", "AltinciBut", "YedinciBut", "SekizinciBut", "DokuzuncuBut", "OnuncuBut" };
        for (int i = 1; i <= 10; i++)
        {
            // The copy is needed because the for variable is shared by all passes, so without it
            // every lambda would see 11 after the loop.
            int renk = i;
            GameObject buton = Buton("Renk" + i, kanvas, () => gameBut.RenkBut(renk));
            if (i >= 4)
            {
                // Buttons 4 to 10 also go to the level: i = 4 fills index 0, dorduncuBut, and i =
                // 10 fills index 6, OnuncuBut. Buttons 1 to 3 do not go to the level.
                Alan(level, renkButonAlanlari[i - 4], buton);
            }
        }

        GameObject top = Bilesen<SpriteRenderer>("Top", player.transform).gameObject;
        top.AddComponent<BallColorScript>();
        BallMoveScript hareket = player.AddComponent<BallMoveScript>();
        Alan(hareket, "childTransform", top.transform);
        Hareket(hareket, 8f);
        Transform kamera = Kamera(player.transform);

        S4EngelControlScript engel = Nesne("S4EngelControl").AddComponent<S4EngelControlScript>();
        Alan(engel, "engelParent", Nesne("Engeller"));
        Alan(engel, "engelPrefab", Cisim<S4EngelScript>("Engel", prefablar, 20, 0.5f, "engel"));
        // A single spawn point at x 0 is used, because the 20-wide blocks need no slots.
        Alan(engel, "hedefTransform", Nesne("EngelHedef", kamera, 0, UstKonum).transform);

        S4YolControlScript yol = Nesne("S4YolControl").AddComponent<S4YolControlScript>();
        Alan(yol, "yolParent", Nesne("Yol"));
        // The floor prefab has only a sprite and no collider.
        GameObject zemin = Bilesen<SpriteRenderer>("Zemin", prefablar).gameObject;
        Alan(yol, "ZeminPrefab", zemin);

        S4KursunControlScript kursun = Nesne("S4KursunControl").AddComponent<S4KursunControlScript>();
        Alan(kursun, "parentKursun", Nesne("Kursunlar"));
        Alan(kursun, "prefabKursun1", Mermi<S4BuyukKursunScript>("BuyukKursun", prefablar, 0.6f));
        // The exit is 0.6 above the ball's centre; with a radius of 0.5, that is 0.1 outside the
        // ball.
        Alan(kursun, "kursunCikisNoktasi1", Nesne("KursunCikis", player.transform, 0, 0.6f).transform);

        S4OdulControlScript odul = Nesne("S4OdulControl").AddComponent<S4OdulControlScript>();
        Alan(odul, "odul1Prefab", Cisim<S4Odul1Script>("Odul1x2XP", prefablar, 1, 1));
        Alan(odul, "odul2Prefab", Cisim<S4Odul2Script>("Odul2BuyukKursun", prefablar, 1, 1));
        Alan(odul, "odul3Prefab", Cisim<S4Odul3Script>("Odul3Zirh", prefablar, 1, 1));
        Alan(odul, "x2XPGostergeObj", Gosterge("x2XPIcon", kanvas));
        Alan(odul, "buyukKursunGostergeObj", Gosterge("BuyukKursunIcon", kanvas));
        Alan(odul, "olumsuzlukGostergeObj", Gosterge("ZirhIcon", kanvas));
        // Four pickup points 1 apart sit at UstKonum + 4 = 15 above the camera, 7 past the view's
        // top.
        OdulAlanlari(odul, Konumlar("OdulKonum", kamera, UstKonum + 4, -1.5f, -0.5f, 0.5f, 1.5f), Cisim<S4OlumsuzlukScript>("Zirh", player.transform, 2, 2), player);

        Particles(prefablar, patlama);
    }
}
