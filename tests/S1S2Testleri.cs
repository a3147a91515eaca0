/*
 * Plays the block scenes S1 and S2 through the Oyun helper. Each test restarts the game, sometimes
 * with stored settings, walks into a scene, and then steers, steps frames and taps panel buttons.
 * Along the way it reads positions, texts, private fields and counters. BlogaCarp is the shared
 * way to end a run by flying into a block, and several tests call it before they check the end
 * panel. Timeouts given to Oyun.Bekle are seconds of simulated play, stepped at 60 frames per
 * second.
 */
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>S1 and S2, the numbered blocks, with the pause menu, extra lives and ads.</summary>
public class S1S2Testleri : IDisposable
{
    /// <summary>
    /// Runs after every test here, including each Theory row.
    /// </summary>
    public void Dispose() => Oyun.HataOlmadi();

    /// <summary>Waits for a row just above the player, then steers into its side block.</summary>
    static void BlogaCarp()
    {
        // Waits up to 10 s for any block copy whose y is less than 1.6 above the player, which
        // also matches blocks already below it.
        Assert.True(Oyun.Bekle(() => Oyun.Kopyalar("Engel").Any(e => e.transform.position.y - Oyun.PlayerY < 1.6f), 10));
        // A touch at screen x 1000 steers right. The run is over once the player object is
        // deactivated, and that must happen within 2 s.
        Input.Bas(1000, 800);
        Assert.True(Oyun.Bekle(() => !Oyun.Player.activeSelf, 2));
        // The touch is released so that it does not carry into later steps.
        Input.Birak();
    }

    [Fact]
    public void S1BulletsBreakBlocksForXpAndTheLevelRisesIsStoredAndResumed()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S1");
        Assert.Equal("1", Oyun.Yazi("Level"));
        // The test waits for a full row of five blocks and follows the one at x 0. Its number must
        // change under fire, the block must then vanish, and the XP bar must start to fill.
        Assert.True(Oyun.Bekle(() => Oyun.Kopyalar("Engel").Length == 5, 5));
        GameObject onundeki = Oyun.Kopyalar("Engel").Single(e => e.transform.position.x == 0);
        TextMesh sayi = onundeki.transform.GetChild(0).GetComponent<TextMesh>();
        string ilkSayi = sayi.text;
        Assert.True(Oyun.Bekle(() => sayi.text != ilkSayi, 5));
        Assert.True(Oyun.Bekle(() => !onundeki.activeSelf, 5));
        Assert.True(Oyun.XpDolu > 0);

        // Up to 200 s of play must reach level 2. The new level is written to normallevel, and the
        // climb speed reads 3.85 to three decimals.
        Assert.True(Oyun.Bekle(() => Oyun.Yazi("Level") == "2", 200));
        Assert.True(Oyun.Player.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("normallevel", 1));
        Assert.Equal(3.85f, S1LevelKontrolScript.s1LevelKontrol.playerDikeyHiz, 3);

        // A fresh start with normallevel 7 stored shows level 7, so S1 resumes from the stored
        // level.
        Oyun.Baslat(("normallevel", 7));
        Oyun.SahneAc("S1");
        Assert.Equal("7", Oyun.Yazi("Level"));
    }

    [Fact]
    public void HeldTouchSteersThePlayerToTheTouchedXWithinTheSideLimits()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S1");
        float y = Oyun.PlayerY;
        // A touch held at screen x 800 must bring the player to about x 3 within 2 s while it
        // keeps climbing. Held at x 0, the player must stop at exactly -4.5.
        Input.Bas(800, 200);
        Oyun.Bekle(2);
        Assert.Equal(3, Oyun.Player.transform.position.x, 0.2);
        Assert.True(Oyun.PlayerY > y);
        Input.Bas(0, 200);
        Oyun.Bekle(2);
        Assert.Equal(-4.5f, Oyun.Player.transform.position.x);
    }

    [Fact]
    public void S1TouchingABlockExplodesThePlayerAndOpensThePanelWithoutResume()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S1");
        BlogaCarp();
        // In S1 a crash shows the explosion and opens the panel with time stopped. Only Restart
        // and MainMenu are offered: there is no Resume and none of the score, share or extra-life
        // controls.
        Assert.True(Oyun.Gorunuyor("PlayerPatlama"));
        Assert.True(Oyun.Gorunuyor("PausePanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(Oyun.Gorunuyor("Resume"));
        Assert.True(Oyun.Gorunuyor("Restart") && Oyun.Gorunuyor("MainMenu"));
        Assert.False(Oyun.Gorunuyor("PanelScore") || Oyun.Gorunuyor("ShareFacebook") || Oyun.Gorunuyor("ReResume"));
    }

    [Fact]
    public void S2StartsAtLevelOneAndShowsScoreAndKeepsTheBestUnlessBeaten()
    {
        // normallevel 30 is stored to show that S2 ignores it, starting at level 1 with score 0
        // and no extra lives (X0).
        Oyun.Baslat(("normallevel", 30));
        Oyun.SahneAc("S2");
        Assert.Equal("1", Oyun.Yazi("Level"));
        Assert.Equal("0", Oyun.Yazi("Score"));
        Assert.Equal("X0", Oyun.Yazi("EkstraCan"));
        Assert.True(Oyun.Bekle(() => Oyun.Yazi("Score") != "0", 10));
        BlogaCarp();
        // The score at the crash beats the empty stored best of 0, so it shows as both panel lines
        // and is stored under S2BestScore.
        string score = Oyun.Yazi("Score");
        Assert.True(Oyun.Gorunuyor("PanelScore") && Oyun.Gorunuyor("PanelBestScore") && Oyun.Gorunuyor("ShareFacebook"));
        Assert.Equal("SCORE: " + score, Oyun.Yazi("PanelScore"));
        Assert.Equal("BEST SCORE: " + score, Oyun.Yazi("PanelBestScore"));
        Assert.Equal(int.Parse(score), PlayerPrefs.GetInt("S2BestScore", 0));

        // A short run cannot reach the stored best of 100000, so the panel keeps the old best and
        // the stored value stays.
        Oyun.Baslat(("S2BestScore", 100000));
        Oyun.SahneAc("S2");
        BlogaCarp();
        Assert.Equal("BEST SCORE: 100000", Oyun.Yazi("PanelBestScore"));
        Assert.Equal(100000, PlayerPrefs.GetInt("S2BestScore", 0));
    }

    [Theory]
    [InlineData("Odul1x2XP", "x2XPIcon")]
    [InlineData("Odul2x2Fire", "x2FireIcon")]
    [InlineData("Odul3BuyukKursun", "BuyukKursunIcon")]
    [InlineData("Odul4Olumsuzluk", "OlumsuzlukIcon")]
    public void EachPickupStartsItsRewardWithIconAndCountdownForFifteenSeconds(string odul, string ikon)
    {
        Oyun.Baslat();
        Oyun.SahneAc("S1");
        OdulControlScript oduller = OdulControlScript.odulControl;
        S1LevelKontrolScript level = S1LevelKontrolScript.s1LevelKontrol;
        // OdulTopla places the pooled pickup ahead of the player and waits 0.5 s, so the countdown
        // already reads 14 and a fraction.
        Oyun.OdulTopla(odul);
        Assert.True(Oyun.Gorunuyor(ikon));
        Assert.True(Oyun.Gorunuyor("OdulSure"));
        Assert.StartsWith("14.", Oyun.Yazi("OdulSure"));

        switch (odul)
        {
            case "Odul1x2XP":
                Assert.True(oduller.x2XpKazanBool);
                Assert.True(Oyun.Bekle(() => Oyun.Kopyalar("Engel").Length > 0, 5));
                EngelScript engel = Oyun.Kopyalar("Engel")[0].GetComponent<EngelScript>();
                int xp = Oyun.Deger<int>(level, "xPDegiskeni");
                // A single SayiAzalt(1000) call on one block must add exactly twice that block's
                // kazanilacakXp to the level's private xPDegiskeni.
                engel.SayiAzalt(1000);
                Assert.Equal(xp + 2 * Oyun.Deger<int>(engel, "kazanilacakXp"), Oyun.Deger<int>(level, "xPDegiskeni"));
                break;
            case "Odul2x2Fire":
                // Fire damage goes from 1 to 2 while the reward lasts.
                Assert.Equal(2, level.kursunHasari);
                break;
            case "Odul3BuyukKursun":
                Assert.NotEmpty(Oyun.Kopyalar("BuyukKursun"));
                break;
            case "Odul4Olumsuzluk":
                // The armour shows and the player's collider is off. The test then waits for
                // blocks to come within 2.5 above the player and lets 0.3 s pass. By then no side
                // block at x ±2 may remain that close, the player must still be active, and
                // xPDegiskeni must have risen.
                Assert.True(Oyun.Gorunuyor("Zirh"));
                Assert.False(Oyun.Player.GetComponent<BoxCollider2D>().enabled);
                int xpOnce = Oyun.Deger<int>(level, "xPDegiskeni");
                Assert.True(Oyun.Bekle(() => Oyun.Kopyalar("Engel").Any(e => e.transform.position.y - Oyun.PlayerY < 2.5f), 10));
                Oyun.Bekle(0.3f);
                Assert.DoesNotContain(Oyun.Kopyalar("Engel"), e => System.Math.Abs(e.transform.position.x) == 2 && e.transform.position.y - Oyun.PlayerY < 2.5f);
                Assert.True(Oyun.Player.activeSelf);
                Assert.True(Oyun.Deger<int>(level, "xPDegiskeni") > xpOnce);
                break;
        }

        // After 15 s every effect must be off: icon, countdown, armour, collider back on, damage
        // back to 1 and all three flags cleared. One more second lets the big bullets clear.
        Oyun.Bekle(15);
        Assert.False(Oyun.Gorunuyor(ikon));
        Assert.False(Oyun.Gorunuyor("OdulSure"));
        Assert.False(Oyun.Gorunuyor("Zirh"));
        Assert.True(Oyun.Player.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(1, level.kursunHasari);
        Assert.False(oduller.odulGosterildiBool || oduller.x2XpKazanBool || oduller.buyukKursunBool);
        Oyun.Bekle(1);
        Assert.Empty(Oyun.Kopyalar("BuyukKursun"));
    }

    [Fact]
    public void PauseStopsTimeResumeRestartsItRestartReloadsAndMainMenuGoesBack()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S1");
        Oyun.Tikla("Pause");
        // Pause sets timeScale to 0 and plays the entry animation, and the player must not move
        // over 2 s of frames.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Oyun.Gorunuyor("Resume") && Oyun.Gorunuyor("Restart") && Oyun.Gorunuyor("MainMenu"));
        Assert.Equal("PauseAnimGir", Oyun.Nesne("PausePanel").GetComponent<Animator>().oynananDurum);
        float y = Oyun.PlayerY;
        Oyun.Bekle(2);
        Assert.Equal(y, Oyun.PlayerY);

        Oyun.Tikla("Resume");
        Assert.Equal("PauseAnimCik", Oyun.Nesne("PausePanel").GetComponent<Animator>().oynananDurum);
        // Time stays stopped while the exit animation plays: timeScale is still 0 at 0.9 s and
        // back to 1 by 1.2 s.
        Oyun.Bekle(0.9f);
        Assert.Equal(0, Time.timeScale);
        Oyun.Bekle(0.3f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Oyun.Gorunuyor("PausePanel"));
        Oyun.Bekle(1);
        // One second of running must lift the player more than 3 units from where it paused.
        Assert.True(Oyun.PlayerY > y + 3);

        Oyun.Tikla("Pause");
        Oyun.Tikla("Restart");
        // Restart reloads S1 within 3 s, with the player between y 0 and 8 and the panel closed.
        Oyun.Bekle(3);
        Assert.Equal("S1", SceneManager.GetActiveScene().name);
        Assert.InRange(Oyun.PlayerY, 0, 8);
        Assert.False(Oyun.Gorunuyor("PausePanel"));

        Oyun.Tikla("Pause");
        Oyun.Tikla("MainMenu");
        Oyun.Bekle(3);
        Assert.Equal("MM", SceneManager.GetActiveScene().name);
        // The pause had set timeScale to 0, so leaving through MainMenu must put it back to 1.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SharingAddsALifeUpToTenAndReResumePutsThePlayerBackHigher()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S2");
        BlogaCarp();
        // ReResume stays hidden while there are no extra lives.
        Assert.False(Oyun.Gorunuyor("ReResume"));
        Oyun.Tikla("ShareFacebook");
        Assert.Equal("X1", Oyun.Yazi("EkstraCan"));
        Assert.Contains("Paylasim Yapıldı", Oyun.Cikti.ToString());
        // With the first tap included there are 13 taps in all, but the count stops at 10.
        for (int i = 0; i < 12; i++)
        {
            Oyun.Tikla("ShareFacebook");
        }
        Assert.Equal("X10", Oyun.Yazi("EkstraCan"));

        Oyun.Tikla("Restart");
        Oyun.Bekle(3);
        // Lives outlast a Restart, so the reloaded scene still shows X10.
        Assert.Equal("X10", Oyun.Yazi("EkstraCan"));
        BlogaCarp();
        float y = Oyun.PlayerY;
        // ReResume brings the player back 5 units above where it died, hides the explosion and
        // spends one life, taking X10 to X9.
        Oyun.Tikla("ReResume");
        Assert.True(Oyun.Player.activeSelf);
        Assert.Equal(y + 5, Oyun.PlayerY, 3);
        Assert.False(Oyun.Gorunuyor("PlayerPatlama"));
        Assert.Equal("X9", Oyun.Yazi("EkstraCan"));
        Oyun.Bekle(1.2f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Oyun.Gorunuyor("PausePanel"));
    }

    [Fact]
    public void CountedPausesShowAFullScreenAdNeverOnTheFirstTwoAlwaysByTheSixth()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S1");
        ReklamKontrolScript reklam = ReklamKontrolScript.reklamKontrol;
        InterstitialAd ilk = Oyun.Deger<InterstitialAd>(reklam, "videoGecisReklam");
        // Each pause and resume is followed by 1.2 s so that the resume finishes. Neither of the
        // first two cycles may show a full-screen ad, and the six together must show one or two.
        for (int i = 1; i <= 6; i++)
        {
            Oyun.Tikla("Pause");
            Oyun.Tikla("Resume");
            Oyun.Bekle(1.2f);
            if (i == 2)
            {
                Assert.Equal(0, InterstitialAd.gosterilenSayisi);
            }
        }
        Assert.InRange(InterstitialAd.gosterilenSayisi, 1, 2);
        InterstitialAd yeni = Oyun.Deger<InterstitialAd>(reklam, "videoGecisReklam");
        // After an ad is shown, the private videoGecisReklam field must hold a new, already loaded
        // ad.
        Assert.NotSame(ilk, yeni);
        Assert.True(yeni.IsLoaded());
    }

    [Theory]
    [InlineData(1, 1, 5, 1)]
    [InlineData(49, 1, 5, 2)]
    [InlineData(50, 2, 7, 2)]
    [InlineData(100, 3, 9, 4)]
    [InlineData(150, 4, 10, 4)]
    public void LevelSetsDamageBigBulletDamageAndBulletStreams(int level, int hasar, int buyukHasar, int akis)
    {
        Oyun.Baslat(("normallevel", level));
        Oyun.Tikla("Play");
        Oyun.Bekle(3);
        Oyun.Tikla("S1");
        Oyun.Bekle(1.3f);
        Assert.Equal(hasar, S1LevelKontrolScript.s1LevelKontrol.kursunHasari);
        Assert.Equal(buyukHasar, S1LevelKontrolScript.s1LevelKontrol.buyukKursunHasari);
        var akanlar = new System.Collections.Generic.HashSet<int>();
        // Over 60 frames, every stream index with an active copy goes into the set, so a stream
        // counts once however many bullets it fires.
        for (int kare = 0; kare < 60; kare++)
        {
            akanlar.UnionWith(Enumerable.Range(1, 4).Where(i => Oyun.Kopyalar("Kursun" + i).Length > 0));
            Motor.Kare();
        }
        Assert.Equal(akis, akanlar.Count);
    }

    [Fact]
    public void OneXpCallRaisesTheLevelOnceAndDropsTheSurplus()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S1");
        // One huge XPArttir call must raise the level only from 1 to 2. It empties the bar rather
        // than carrying the surplus over, and sets the next maximum to 500.
        S1LevelKontrolScript.s1LevelKontrol.XPArttir(100000);
        Assert.Equal("2", Oyun.Yazi("Level"));
        Assert.Equal(0, Oyun.XpDolu);
        Assert.Equal(500, Oyun.Deger<int>(S1LevelKontrolScript.s1LevelKontrol, "xpMaxDeger"));
    }
}
