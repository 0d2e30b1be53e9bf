/*
 * Checks that the config tables load and parse as the game expects. One test loads the full
 * shipped set through the resource loader, one reads error-code texts per language, and one reads
 * decimal fields under a locale that writes commas. Tests that change global state, namely
 * LoginMgr.LanguageID and CultureInfo.CurrentCulture, set it back to 1 or to its earlier value
 * afterwards.
 */
using System.Globalization;
using AutoUpdateRes;
using UnityEngine;
using Xunit;

public class ConfigTests
{
    [Fact]
    public void ShippedConfigLoadsThroughResLoaderMgrAsAtTheStart()
    {
        // Runs the resource update check before LoadAllConfig, the same order as at start.
        AssetUpdate.CheckResUpdate(null);
        ResLoaderMgr loader = SingletonBehaviour<ResLoaderMgr>.Instance;
        loader.LoadAllConfig();
        // Loading advances only on ticks. It runs at most 300 ticks of 1/30 s each, about 10
        // simulated seconds, and stops as soon as LoadConfigDone is true.
        for (int i = 0; i < 300 && !loader.LoadConfigDone(); i++)
        {
            loader.TickUpdate();
            PlayerLoop.Frame(1f / 30f);
        }
        Assert.True(loader.LoadConfigDone());
        Assert.Equal(20, Singleton<ConfSNGBlind>.Instance.GetInitBBByType(1));
        // LanguageChange reads LanguageID to pick the text set, so the ID must be set first.
        LoginMgr.LanguageID = 1;
        Singleton<ConfResCode>.Instance.LanguageChange();
        Assert.Equal("账号或密码错误", Singleton<ConfResCode>.Instance.GetDisByID(401001).m_Msg);
    }

    [Fact]
    public void ShortRowsAreSkippedAndLanguageTwoReadsTheSecondFile()
    {
        ConfResCode conf = new ConfResCode();
        LoginMgr.LanguageID = 1;
        conf.Language = 1;
        // The row "8\t1" has too few columns and is skipped, so a lookup of id 8 gives an entry
        // whose m_Id is 0.
        conf.LoadTexts("desc\n7\t1\tfirst\n8\t1\n");
        conf.Language = 2;
        conf.LoadTexts("desc\n7\t1\tsecond\n");
        Assert.Equal("first", conf.GetDisByID(7).m_Msg);
        Assert.Equal(0, conf.GetDisByID(8).m_Id);

        LoginMgr.LanguageID = 2;
        // With LanguageID at 2, LanguageChange switches lookups to the text loaded under Language
        // 2.
        conf.LanguageChange();
        Assert.Equal("second", conf.GetDisByID(7).m_Msg);
        // LanguageID is static, so it is reset for the other tests.
        LoginMgr.LanguageID = 1;
    }

    // A device whose locale writes a comma for decimals still reads the tables' dots as decimals: odds of 3.5, not 35.
    [Fact]
    public void TablesReadDecimalsTheSameUnderACommaLocale()
    {
        CultureInfo was = CultureInfo.CurrentCulture;
        // A copy of the invariant culture with the separators swapped. Parsing that followed the
        // current culture would read "3.5" as 35.
        CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        comma.NumberFormat.NumberDecimalSeparator = ",";
        comma.NumberFormat.NumberGroupSeparator = ".";
        CultureInfo.CurrentCulture = comma;
        try
        {
            ConfOdds odds = new ConfOdds();
            odds.LoadTexts("desc\n8\t3.5\t2.5\n");
            Assert.Equal(3.5f, odds.GetOddsByNum(1, false));
            Assert.Equal(2.5f, odds.GetOddsByNum(1, true));
            ConfRoomCoordinates seats = new ConfRoomCoordinates();
            seats.LoadTexts("desc\n2\t0\t30.5\t-182\t0\t-220\t0\t-156\t0\t-260\t40\t-260\t1\n");
            Assert.Equal(30.5f, seats.GetLocationConfByIdx(2, 0).m_DealerLocation.x);
        }
        finally
        {
            // Restores the culture even when an assertion throws.
            CultureInfo.CurrentCulture = was;
        }
    }
}
