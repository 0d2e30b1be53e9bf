using AutoUpdateRes;
using UnityEngine;
using Xunit;

public class ConfigTests
{
    [Fact]
    public void ShippedConfigLoadsThroughResLoaderMgrAsAtTheStart()
    {
        AssetUpdate.CheckResUpdate(null);
        ResLoaderMgr loader = SingletonBehaviour<ResLoaderMgr>.Instance;
        loader.LoadAllConfig();
        for (int i = 0; i < 300 && !loader.LoadConfigDone(); i++)
        {
            loader.TickUpdate();
            PlayerLoop.Frame(1f / 30f);
        }
        Assert.True(loader.LoadConfigDone());
        Assert.Equal(20, Singleton<ConfSNGBlind>.Instance.GetInitBBByType(1));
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
        conf.LoadTexts("desc\n7\t1\tfirst\n8\t1\n");
        conf.Language = 2;
        conf.LoadTexts("desc\n7\t1\tsecond\n");
        Assert.Equal("first", conf.GetDisByID(7).m_Msg);
        Assert.Equal(0, conf.GetDisByID(8).m_Id);

        LoginMgr.LanguageID = 2;
        conf.LanguageChange();
        Assert.Equal("second", conf.GetDisByID(7).m_Msg);
        LoginMgr.LanguageID = 1;
    }
}
