/*
 * Plays S3 through the Oyun helper. Each row of five blocks has a GecisControl copy at its height
 * and leaves one of six slots empty. BosluktanGec finds the next row above the player, works out
 * its empty slot, and steers into it or into a block with Oyun.Sur. Tests then read the score, the
 * XP bar, the stored best, private fields of the level and reward scripts, and the player's
 * height.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>S3, the gate runner: rows of five blocks with one gap, its rewards, pause and lives.</summary>
public class S3Testleri : IDisposable
{
    public void Dispose() => Oyun.HataOlmadi();

    /// <summary>
    /// The slots are 5/3 apart and symmetric about 0, so five blocks leave exactly one slot free.
    /// </summary>
    static readonly float[] Yuvalar = { -25f / 6, -2.5f, -5f / 6, 5f / 6, 2.5f, 25f / 6 };

    /// <summary>
    /// Steers into the gap of the next row as soon as it is laid and climbs through it, or into one
    /// of its blocks and waits for the run to end.
    /// </summary>
    static void BosluktanGec(bool blogaCarp = false)
    {
        // Only a gate more than 1.5 above the player counts, so a row already being passed is not
        // chosen; the lowest such gate is the next one.
        Assert.True(Oyun.Bekle(() => Oyun.Kopyalar("GecisControl").Any(g => g.transform.position.y > Oyun.PlayerY + 1.5f), 3));
        GameObject kapi = Oyun.Kopyalar("GecisControl").Where(g => g.transform.position.y > Oyun.PlayerY + 1.5f).OrderBy(g => g.transform.position.y).First();
        // Blocks are matched by exact y, so they must share the gate's y.
        GameObject[] satir = Oyun.Kopyalar("Engel").Where(e => e.transform.position.y == kapi.transform.position.y).ToArray();
        Assert.Equal(5, satir.Length);
        // Single fails unless exactly one slot has no block within 0.1. For example, blocks on
        // every slot except 2.5 give 2.5.
        float bosluk = Yuvalar.Single(x => satir.All(e => System.Math.Abs(e.transform.position.x - x) > 0.1f));
        Oyun.Sur(blogaCarp ? satir[0].transform.position.x : bosluk);
        Assert.True(Oyun.Bekle(() => blogaCarp ? !Oyun.Player.activeSelf : Oyun.PlayerY > kapi.transform.position.y + 1, 3));
    }

    [Fact]
    public void PassingAGapGivesXpAndScoreOnceAndABlockEndsTheRunWithTheBestScore()
    {
        // A stored best of 2 is below the three gaps passed, so the crash must store 3. Each gap
        // adds 1 score and 5 XP out of 150, so after 3 gaps the bar reads 15/150 = 0.1.
        Oyun.Baslat(("S3BestScore", 2));
        Oyun.SahneAc("S3");
        Assert.Equal("X0", Oyun.Yazi("EkstraCan"));
        for (int i = 1; i <= 3; i++)
        {
            BosluktanGec();
            Assert.True(Oyun.Player.activeSelf);
            Assert.Equal(i.ToString(), Oyun.Yazi("Score"));
            Assert.Equal(i * 5 / 150f, Oyun.XpDolu, 3);
        }

        BosluktanGec(blogaCarp: true);
        Assert.Equal("SCORE: 3", Oyun.Yazi("PanelScore"));
        Assert.Equal("BEST SCORE: 3", Oyun.Yazi("PanelBestScore"));
        Assert.Equal(3, PlayerPrefs.GetInt("S3BestScore", 0));
        Assert.True(Oyun.Gorunuyor("PausePanel") && !Oyun.Gorunuyor("Resume"));
        Assert.True(Oyun.Gorunuyor("PlayerPatlama"));

        Oyun.Tikla("Restart");
        Oyun.Bekle(3);
        Assert.Equal("0", Oyun.Yazi("Score"));
        // Without steering the player crashes within 5 s, having passed no gap, and the best stays
        // at 3.
        Assert.True(Oyun.Bekle(() => !Oyun.Player.activeSelf, 5));
        Assert.Equal("BEST SCORE: 3", Oyun.Yazi("PanelBestScore"));
        Assert.Equal(3, PlayerPrefs.GetInt("S3BestScore", 0));
    }

    [Theory]
    [InlineData(2, 250, 7.35f, 10.1f)]
    [InlineData(3, 350, 7.7f, 10.2f)]
    public void LevelUpsSpeedTheClimbAndSpaceTheRowsOneLevelACall(int level, int xpMax, float hiz, float aralik)
    {
        Oyun.Baslat();
        Oyun.SahneAc("S3");
        S3LevelControlScript s3 = S3LevelControlScript.s3LevelControl;
        for (int i = 1; i < level; i++)
        {
            s3.XPArttir(100000);
        }
        Assert.Equal(level.ToString(), Oyun.Yazi("Level"));
        Assert.Equal(xpMax, Oyun.Deger<int>(s3, "xpMaxDeger"));
        Assert.Equal(hiz, s3.playerDikeyHiz, 3);
        Assert.Equal(aralik, s3.EngelOdulGostermeSiniri, 3);
        Assert.Equal(0, Oyun.XpDolu);

        Oyun.Tikla("Pause");
        Oyun.Tikla("Resume");
        Oyun.Bekle(1.2f);
        float y = Oyun.PlayerY;
        Oyun.Bekle(0.5f);
        // Half a second of running must cover hiz * 0.5, for example 7.35 * 0.5 ≈ 3.7 at level 2.
        Assert.Equal(hiz * 0.5f, Oyun.PlayerY - y, 1);
    }

    [Theory]
    [InlineData("Odul1x2XP", "x2XPIcon")]
    [InlineData("Odul2x2Score", "x2ScoreIcon")]
    [InlineData("Odul3Kursun", "KursunIcon")]
    [InlineData("Odul4Olumsuzluk", "OlumsuzlukIcon")]
    public void EachPickupStartsItsFifteenSecondReward(string odul, string ikon)
    {
        Oyun.Baslat();
        Oyun.SahneAc("S3");
        S3OdulControlScript oduller = S3OdulControlScript.s3OdulControl;
        Oyun.OdulTopla(odul);
        Assert.True(Oyun.Gorunuyor(ikon));
        Assert.StartsWith("14.", Oyun.Yazi("OdulSure"));

        // The doubling rewards are checked on the next gap. x2 score gives score 2 with 5 XP, and
        // x2 XP gives score 1 with 10 XP, which is 10/150 of the bar.
        bool ikiKat = odul == "Odul1x2XP" || odul == "Odul2x2Score";
        switch (odul)
        {
            case "Odul1x2XP":
            case "Odul2x2Score":
                BosluktanGec();
                Assert.Equal(odul == "Odul2x2Score" ? "2" : "1", Oyun.Yazi("Score"));
                Assert.Equal((odul == "Odul1x2XP" ? 10 : 5) / 150f, Oyun.XpDolu, 3);
                break;
            default:
                bool kursun = odul == "Odul3Kursun";
                // The bullet pickup must have all four streams firing within 1 s, while
                // invulnerability must show the armour with the collider off. Either way the
                // player must pass the first gate alive without steering.
                Assert.Equal(kursun, Oyun.Bekle(() => Enumerable.Range(1, 4).All(i => Oyun.Kopyalar("Kursun" + i).Length > 0), 1));
                Assert.Equal(!kursun, Oyun.Gorunuyor("Zirh") && !Oyun.Player.GetComponent<BoxCollider2D>().enabled);
                Assert.True(Oyun.Bekle(() => Oyun.Kopyalar("GecisControl").Length > 0, 3));
                GameObject kapi = Oyun.Kopyalar("GecisControl")[0];
                Assert.True(Oyun.Bekle(() => kapi.transform.position.y < Oyun.PlayerY - 1.5f, 4));
                Assert.True(Oyun.Player.activeSelf);
                break;
        }

        // For the doubling rewards, gaps keep being passed while the icon shows, at most 12 times,
        // so the player stays alive until the rewards expire.
        for (int i = 0; i < 12 && ikiKat && Oyun.Gorunuyor(ikon); i++)
        {
            BosluktanGec();
        }
        Oyun.Bekle(15);
        Assert.False(Oyun.Gorunuyor(ikon) || Oyun.Gorunuyor("OdulSure") || Oyun.Gorunuyor("Zirh"));
        // The XP and score steps must be back to 5 and 1.
        Assert.Equal(5, oduller.arttirilacakXp);
        Assert.Equal(1, oduller.arttirlacakScore);
        Assert.False(oduller.kursunBool || oduller.olumsuzlukBool);
        Assert.True(Oyun.Player.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void ASecondBulletPickupDuringTheBoostLeavesNoTimerToEndALaterOne()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S3");
        Oyun.OdulTopla("Odul3Kursun");
        // The second pickup comes 4.5 s into the first. The icon must be gone within the next 11
        // s.
        Oyun.Bekle(4.5f);
        Oyun.OdulTopla("Odul3Kursun");
        Assert.True(Oyun.Bekle(() => !Oyun.Gorunuyor("KursunIcon"), 11));
        Oyun.OdulTopla("Odul3Kursun");
        Oyun.Bekle(6);
        // The third pickup starts after the icon has gone. 6 s later it must still show, so no 15
        // s timer from the second pickup may end it early.
        Assert.True(Oyun.Gorunuyor("KursunIcon") && Oyun.Gorunuyor("OdulSure"));
    }

    [Fact]
    public void PauseResumesAndReResumePutsThePlayerBackHigherSpendingALife()
    {
        Oyun.Baslat();
        Oyun.SahneAc("S3");
        Oyun.Tikla("Pause");
        float y = Oyun.PlayerY;
        Oyun.Bekle(1);
        Assert.Equal(y, Oyun.PlayerY);
        Oyun.Tikla("Resume");
        Oyun.Bekle(1.2f);
        Assert.True(Oyun.PlayerY > y);

        // An unsteered crash, a share for one life and a Restart that keeps it. ReResume after the
        // next crash lifts the player 5 and spends that life (X1 to X0), and the player must still
        // be active and climbing 1.2 s later.
        Assert.True(Oyun.Bekle(() => !Oyun.Player.activeSelf, 5));
        Oyun.Tikla("ShareFacebook");
        Assert.Equal("X1", Oyun.Yazi("EkstraCan"));
        Oyun.Tikla("Restart");
        Oyun.Bekle(3);
        Assert.True(Oyun.Bekle(() => !Oyun.Player.activeSelf, 5));
        y = Oyun.PlayerY;
        Oyun.Tikla("ReResume");
        Assert.Equal(y + 5, Oyun.PlayerY, 3);
        Assert.Equal("X0", Oyun.Yazi("EkstraCan"));
        Oyun.Bekle(1.2f);
        Assert.True(Oyun.Player.activeSelf);
        Assert.True(Oyun.PlayerY > y + 5);
    }
}
