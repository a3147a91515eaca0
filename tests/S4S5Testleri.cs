/*
 * Drives the S4 and S5 scenes through the Oyun test helpers and checks ball movement, colour
 * matching, XP and level-ups, pickups, camera framing, pause and the death panels. Most tests
 * start the game with stored values, open a scene, then use the block helpers below to tap a
 * colour button and wait until the ball meets the nearest block. RenkNo ties a block's colour to
 * its button through the Renkler order, so EngeleRenkVer can tap a colour that either matches the
 * block or never does.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>S4 and S5, the colour-match ball, with its rewards, camera, pause and lives.</summary>
public class S4S5Testleri : IDisposable
{
    /// <summary>
    /// xUnit disposes each test's instance, so Oyun.HataOlmadi is checked after every test.
    /// </summary>
    public void Dispose() => Oyun.HataOlmadi();

    /// <summary>
    /// The index plus one is the button number, so sari is Renk1 and kirmizi is Renk2, which the
    /// first test's tap on Renk2 confirms.
    /// </summary>
    static readonly Color[] Renkler = { RenkScript.sari, RenkScript.kirmizi, RenkScript.yesil, RenkScript.mor, RenkScript.mavi, RenkScript.pembe, RenkScript.turkuaz, RenkScript.turuncu, RenkScript.kahverengi, RenkScript.gri };

    static GameObject SiradakiEngel()
    {
        // Waits up to 3 seconds for a block between the ball and 6 units above it, then picks the
        // lowest block above the ball.
        Assert.True(Oyun.Bekle(() => Oyun.Kopyalar("Engel").Any(e => e.transform.position.y > Oyun.PlayerY && e.transform.position.y < Oyun.PlayerY + 6), 3));
        return Oyun.Kopyalar("Engel").Where(e => e.transform.position.y > Oyun.PlayerY).OrderBy(e => e.transform.position.y).First();
    }

    /// <summary>
    /// A colour missing from Renkler gives an IndexOf of -1 and so a button number of 0.
    /// </summary>
    static int RenkNo(GameObject engel) => Array.IndexOf(Renkler, engel.GetComponent<SpriteRenderer>().color) + 1;

    /// <summary>Taps the colour of the block coming near, if one is.</summary>
    static bool RengiTut()
    {
        GameObject engel = Oyun.Kopyalar("Engel").FirstOrDefault(e => e.transform.position.y > Oyun.PlayerY && e.transform.position.y < Oyun.PlayerY + 6);
        if (engel != null)
        {
            Oyun.Tikla("Renk" + RenkNo(engel));
        }
        // Always returns true, so a wait condition can call it first and still go on to its real
        // test after the &&.
        return true;
    }

    /// <summary>Taps the colour of the next block, or another one, and lets the ball meet it.</summary>
    static void EngeleRenkVer(bool ayni)
    {
        GameObject engel = SiradakiEngel();
        int renk = RenkNo(engel);
        // For a mismatch, renk % 3 + 1 always differs from renk and stays within 1 to 3, the
        // buttons shown at every level: 3 gives 1, and 4 gives 2.
        Oyun.Tikla("Renk" + (ayni ? renk : renk % 3 + 1));
        // The block going inactive means the ball passed it, and the ball going inactive means it
        // died.
        Assert.True(Oyun.Bekle(() => !engel.activeSelf || !Oyun.Player.activeSelf, 3));
    }

    [Fact]
    public void BallClimbsSpinsMatchesColoursLevelsUpAndLaysTheRoad()
    {
        Oyun.Baslat(("S4level", 10));
        Oyun.SahneAc("S4");
        Assert.Equal("10", Oyun.Yazi("Level"));
        Transform top = Oyun.Nesne("Top").transform;
        float aci = top.rotation.eulerAngles.z;
        float y = Oyun.PlayerY;
        Oyun.Bekle(0.5f);
        Assert.NotEqual(aci, top.rotation.eulerAngles.z);
        // Half a second of climbing should equal half of BallHizDeger, to one decimal place.
        Assert.Equal(0.5f * S4LevelKontrolScript.s4LevelKontrol.BallHizDeger, Oyun.PlayerY - y, 1);
        Assert.Equal(new Vector2(0, 2475), (Vector2)Oyun.Kopyalar("Zemin").Single().transform.position);
        Assert.False(Oyun.Gorunuyor("Renk4"));
        Assert.True(Oyun.Bekle(() => Oyun.Kopyalar("Engel").Length == 2, 1));
        float[] engeller = Oyun.Kopyalar("Engel").Select(e => e.transform.position.y).OrderBy(e => e).ToArray();
        // The two blocks should be spaced engelOlusturmaMesafe apart, within 0.2.
        Assert.Equal(S4LevelKontrolScript.s4LevelKontrol.engelOlusturmaMesafe, engeller[1] - engeller[0], 0.2);

        Oyun.Tikla("Renk2");
        Assert.Equal(2, BallColorScript.ballColor.renkDegeri);
        Assert.Equal(RenkScript.kirmizi, top.GetComponent<SpriteRenderer>().color);

        EngeleRenkVer(true);
        Assert.True(Oyun.Player.activeSelf);
        Assert.Equal(0.0455, Oyun.XpDolu, 0.0001);
        EngeleRenkVer(false);
        Assert.False(Oyun.Player.activeSelf);
        // A mismatch in S4 shows the explosion and the pause panel, but neither Resume nor the
        // score panel, and the level stays 10.
        Assert.True(Oyun.Gorunuyor("PlayerPatlama") && Oyun.Gorunuyor("PausePanel"));
        Assert.False(Oyun.Gorunuyor("Resume") || Oyun.Gorunuyor("PanelScore"));
        Assert.Equal("10", Oyun.Yazi("Level"));
    }

    [Fact]
    public void LevelUpShowsTheNextColourButtonSpeedsUpAndIsStored()
    {
        Oyun.Baslat(("S4level", 10));
        Oyun.SahneAc("S4");
        float hiz = S4LevelKontrolScript.s4LevelKontrol.BallHizDeger;
        // Keeps matching blocks for up to 60 seconds until the level reads 11.
        Assert.True(Oyun.Bekle(() => RengiTut() && Oyun.Yazi("Level") == "11", 60));
        Assert.True(Oyun.Gorunuyor("Renk4") && !Oyun.Gorunuyor("Renk5"));
        // Each level-up should add 0.35 to the ball's speed.
        Assert.Equal(hiz + 0.35f, S4LevelKontrolScript.s4LevelKontrol.BallHizDeger, 3);
        Assert.Equal(11, PlayerPrefs.GetInt("S4level", 1));
    }

    [Fact]
    public void S5StartsFreshAddsScorePerBlockAndShowsTheBestOnDeath()
    {
        // S5 ignores the stored S4level of 30 and starts at level 1, and a stored best score of 1
        // is later beaten by 2.
        Oyun.Baslat(("S4level", 30), ("S5BestScore", 1));
        Oyun.SahneAc("S5");
        Assert.Equal("1", Oyun.Yazi("Level"));
        Assert.Equal("0", Oyun.Yazi("Score"));
        Assert.Equal("X0", Oyun.Yazi("EkstraCan"));
        EngeleRenkVer(true);
        EngeleRenkVer(true);
        Assert.Equal("2", Oyun.Yazi("Score"));
        EngeleRenkVer(false);
        Assert.Equal("SCORE: 2", Oyun.Yazi("PanelScore"));
        Assert.Equal("BEST SCORE: 2", Oyun.Yazi("PanelBestScore"));
        Assert.Equal(2, PlayerPrefs.GetInt("S5BestScore", 0));
        Assert.Equal(30, PlayerPrefs.GetInt("S4level", 1));

        Oyun.Tikla("ShareFacebook");
        Oyun.Tikla("Restart");
        Oyun.Bekle(3);
        Assert.Equal("0", Oyun.Yazi("Score"));
        // Dying with 0 points leaves the best score at 2.
        EngeleRenkVer(false);
        Assert.Equal("BEST SCORE: 2", Oyun.Yazi("PanelBestScore"));
        float y = Oyun.PlayerY;
        // ReResume puts the ball back 5 units higher without using an extra life, and 1.2 seconds
        // later it is climbing again.
        Oyun.Tikla("ReResume");
        Assert.Equal(y + 5, Oyun.PlayerY, 3);
        Assert.Equal("X0", Oyun.Yazi("EkstraCan"));
        Oyun.Bekle(1.2f);
        Assert.True(Oyun.Player.activeSelf && Oyun.PlayerY > y + 5);
    }

    [Theory]
    [InlineData("Odul1x2XP", "x2XPIcon")]
    [InlineData("Odul2BuyukKursun", "BuyukKursunIcon")]
    [InlineData("Odul3Zirh", "ZirhIcon")]
    public void EachPickupStartsItsFifteenSecondReward(string odul, string ikon)
    {
        Oyun.Baslat();
        Oyun.SahneAc("S4");
        S4OdulControlScript oduller = S4OdulControlScript.s4OdulControl;
        Oyun.OdulTopla(odul);
        Assert.True(Oyun.Gorunuyor(ikon));
        // A timer starting with "14." shows the 15-second countdown has begun.
        Assert.StartsWith("14.", Oyun.Yazi("OdulSure"));
        if (odul == "Odul1x2XP")
        {
            // Double XP raises the step from 5 to 10, and one matched block then fills 0.1 of the
            // bar.
            Assert.Equal(10, S4LevelKontrolScript.s4LevelKontrol.ArttirilacakXpDegeri);
            EngeleRenkVer(true);
            Assert.Equal(0.1f, Oyun.XpDolu, 3);
        }
        else
        {
            Assert.Equal(odul == "Odul3Zirh", Oyun.Gorunuyor("Zirh") && !Oyun.Player.GetComponent<CircleCollider2D>().enabled);
            Assert.Equal(odul == "Odul2BuyukKursun", Oyun.Kopyalar("BuyukKursun").Length > 0);
            Oyun.Bekle(5);
            Assert.True(Oyun.Player.activeSelf);
            Assert.True(Oyun.XpDolu >= 0.1f);
        }

        // Keeps matching blocks for up to 16 seconds so the ball lives until the reward ends,
        // after which every reward state is reset.
        Assert.True(Oyun.Bekle(() => RengiTut() && !Oyun.Gorunuyor(ikon), 16));
        Assert.False(Oyun.Gorunuyor("OdulSure") || Oyun.Gorunuyor("Zirh"));
        Assert.Equal(5, S4LevelKontrolScript.s4LevelKontrol.ArttirilacakXpDegeri);
        Assert.True(Oyun.Player.GetComponent<CircleCollider2D>().enabled);
        Assert.False(oduller.buyukKursunBool || oduller.odulGosterildiBool);
    }

    [Fact]
    public void ALevelUpDuringDoubleXpKeepsItDoubledAndItsEndRestoresTheLevelsStep()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S4");
        Oyun.OdulTopla("Odul1x2XP");
        S4LevelKontrolScript.s4LevelKontrol.XPArttir(1000);
        // After one level-up the step is 4.95, doubled here to 9.9, and the end of the reward
        // halves it back to 4.95.
        Assert.Equal(9.9f, S4LevelKontrolScript.s4LevelKontrol.ArttirilacakXpDegeri, 3);
        Assert.True(Oyun.Bekle(() => RengiTut() && !Oyun.Gorunuyor("x2XPIcon"), 16));
        Assert.Equal(4.95f, S4LevelKontrolScript.s4LevelKontrol.ArttirilacakXpDegeri, 3);
    }

    [Fact]
    public void TheCameraShowsTenBySixteenWhateverTheScreenShape()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S4");
        Camera kamera = Camera.main;
        Vector3 merkez = kamera.transform.position;
        foreach (int en in new[] { 1000, 1080 })
        {
            // Both widths must frame the same 10 by 16 world area around the camera; the width is
            // reset to 1000 afterwards so later tests see it.
            Screen.width = en;
            Vector3 altSol = kamera.ScreenToWorldPoint(new Vector3(0, 0, 0));
            Vector3 ustSag = kamera.ScreenToWorldPoint(new Vector3(en, Screen.height, 0));
            Assert.Equal(merkez.x - 5, altSol.x, 3);
            Assert.Equal(merkez.y - 8, altSol.y, 3);
            Assert.Equal(merkez.x + 5, ustSag.x, 3);
            Assert.Equal(merkez.y + 8, ustSag.y, 3);
        }
        Screen.width = 1000;
    }

    [Fact]
    public void PauseStopsTheBallAndResumeGoesOn()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S5");
        Oyun.Tikla("Pause");
        float y = Oyun.PlayerY;
        Oyun.Bekle(1);
        // While paused the ball must not move at all over one second.
        Assert.Equal(y, Oyun.PlayerY);
        Assert.True(Oyun.Gorunuyor("Resume"));
        Oyun.Tikla("Resume");
        Oyun.Bekle(1.2f);
        Assert.True(Oyun.PlayerY > y);
        Assert.False(Oyun.Gorunuyor("PausePanel"));
    }

    [Theory]
    [InlineData(1, 4, 0)]
    [InlineData(10, 4, 0)]
    [InlineData(11, 5, 1)]
    [InlineData(35, 7, 3)]
    [InlineData(70, 10, 6)]
    [InlineData(71, 11, 7)]
    public void ColoursAndColourButtonsFollowTheLevelBand(int level, int renkMax, int ekButon)
    {
        Oyun.Baslat(("S4level", level));
        Oyun.SahneAc("S4");
        Assert.Equal(renkMax, S4LevelKontrolScript.s4LevelKontrol.renkMaxDegeri);
        // The cases fit renkMax = 4 + ekButon, with ekButon = ceil((level - 10) / 10) above level
        // 10: level 35 gives 3 and renkMax 7, so 6 buttons show.
        Assert.Equal(3 + ekButon, Enumerable.Range(1, 10).Count(i => Oyun.Gorunuyor("Renk" + i)));
        // The ball's colour never reaches renkMax, so renkMax is an exclusive upper bound.
        Assert.InRange(BallColorScript.ballColor.renkDegeri, 1, renkMax - 1);
    }

    [Theory]
    [InlineData(1, 5f)]
    [InlineData(11, 4.5f)]
    [InlineData(99, 0.15f)]
    [InlineData(150, 0.15f)]
    public void XpStepShrinksWithTheLevelDownToItsFloor(int level, float adim)
    {
        Oyun.Baslat(("S4level", level));
        Oyun.SahneAc("S4");
        // The cases fit a step of 5 minus 0.05 per level above 1, floored at 0.15: level 11 gives
        // 4.5, while level 99 would give 0.1 and is held at 0.15.
        Assert.Equal(adim, S4LevelKontrolScript.s4LevelKontrol.ArttirilacakXpDegeri, 3);
    }

    [Fact]
    public void OneXpCallRaisesOneLevelAndAColourOutsideOneToTenKeepsTheBall()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S4");
        // Even 1000 XP raises only one level, leaving the bar empty.
        S4LevelKontrolScript.s4LevelKontrol.XPArttir(1000);
        Assert.Equal("2", Oyun.Yazi("Level"));
        Assert.Equal(0, Oyun.XpDolu);

        Oyun.Tikla("Renk3");
        GameButScript.gameBut.RenkBut(0);
        GameButScript.gameBut.RenkBut(11);
        // RenkBut(0) and RenkBut(11) are ignored, so the ball keeps colour 3, which is yesil.
        Assert.Equal(3, BallColorScript.ballColor.renkDegeri);
        Assert.Equal(RenkScript.yesil, Oyun.Nesne("Top").GetComponent<SpriteRenderer>().color);
    }
}
