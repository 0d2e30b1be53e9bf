/*
 * Loads the configuration tables from two asset bundles and reports progress to the login form.
 * LoadAllConfig starts a coroutine that opens the Txt and Csv bundles and registers one handler
 * per table name. Once both bundles are open, TickUpdate starts LoadConfig coroutines a few at a
 * time. Each one finds its named asset in the bundle and passes it to a Save callback, which fills
 * a singleton config store and moves the progress bar. m_CommNum counts the callbacks still to
 * run, and LoadConfigDone reports completion and unloads the bundles once that count reaches zero.
 * A separate synchronous method loads the same tables through ConfigMgr, and a map of DownLoadRes
 * entries supplies the key LoadConfig uses to find each bundle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AutoUpdateRes;

namespace AutoUpdateRes
{
    /// <summary>
    /// Runs as a scene behaviour so it can start coroutines. RedAssetBundle and LoadConfig reach
    /// LoadResources and GetItem through SingletonBehaviour&lt;ResLoaderMgr&gt;.Instance rather
    /// than through this.
    /// </summary>
    public class ResLoaderMgr : SingletonBehaviour<ResLoaderMgr>
    {
#region Variable
        /// <summary>
        /// Tasks added by PushDTask, keyed by AssetInfo.url, so each URL is held at most once.
        /// </summary>
        private Dictionary<string, AssetInfo> resLoaderList = new Dictionary<string, AssetInfo>();
        /// <summary>
        /// Cap that Run compares against m_CurRunCount. Raising it lets more LoadConfig coroutines
        /// start in the same tick, and each one calls LoadAllAssets on its bundle again.
        /// </summary>
        private int m_MaxRunCount = 1;

        /// <summary>
        /// Pending table handlers keyed by table name. RegisterCommData fills it through
        /// RegisterHandler, and Run removes each entry as it starts that entry's coroutine. An
        /// empty map therefore means every handler has been started, not that every table has been
        /// stored.
        /// </summary>
        Dictionary<string, AssetConfigInfo> m_DataHandle = new Dictionary<string, AssetConfigInfo>();
        /// <summary>
        /// Open bundles under the keys "Config/Config_Txt" and "Config/Config_Csv". RedAssetBundle
        /// adds them, LoadConfig reads them through GetConfigData, and UnloadRes empties the map. A
        /// value can be null when LoadFromFile could not open the file.
        /// </summary>
        Dictionary<string, AssetBundle> m_DataConfig = new Dictionary<string, AssetBundle>();
        /// <summary>
        /// DownLoadRes entries keyed by their m_PathFile and managed through AddItem, RemoveItem,
        /// GetItem and Exists. LoadConfig needs an entry here under "Config/" plus the handler's
        /// bundle name, or it cannot find that bundle.
        /// </summary>
        private Dictionary<string, DownLoadRes> m_MapLocalDownLoadList = new Dictionary<string, DownLoadRes>();
        /// <summary>
        /// Number of LoadConfig coroutines started and not yet at their end. Run increments it
        /// before each start, and the last step of LoadConfig decrements it.
        /// </summary>
        private int m_CurRunCount = 0;
        /// <summary>
        /// Registered handlers whose Save callback has not run yet. RegisterCommData sets it, each
        /// Save callback lowers it by one, and LoadConfigDone treats zero as finished.
        /// </summary>
        private int m_CommNum = 0;
        /// <summary>
        /// Value of m_CommNum right after registration. It is the denominator of every progress
        /// rate the Save callbacks compute.
        /// </summary>
        private int m_CommTotalNum = 0;
        /// <summary>
        /// Login form fetched by LoadAllConfig. It can be null, so every progress update is wrapped
        /// in the form's implicit bool test.
        /// </summary>
        private UILogin m_UiLogin;
        /// <summary>
        /// Gate read by TickUpdate. LoadAllConfig sets it false, and it stays false until
        /// RedAssetBundle has added both bundles to m_DataConfig.
        /// </summary>
        private bool isReady = false;

        #endregion

        #region Fun

        /// <summary>
        /// A duplicate name is logged and dropped. Because RegisterCommData increments m_CommNum
        /// even when registration fails, the count would never reach zero and LoadConfigDone would
        /// never return true.
        /// </summary>
        void RegisterHandler(string name, AssetConfigInfo data)
        {
            // Checking first avoids the ArgumentException that Dictionary.Add throws on a repeated
            // key, which would otherwise abort RegisterCommData partway through its list.
            if (m_DataHandle.ContainsKey(name))
            {
                Utilities.DebugLogError("错误：有重复的键值： " + name);
                return;
            }
            m_DataHandle.Add(name, data);
        }

        /// <summary>
        /// This is true only after every registered handler has run and counted m_CommNum down to
        /// zero. That happens after LoadAllConfig, which resets the count through RegisterCommData.
        /// The first true call clears m_DataConfig, so the bundles can no longer be looked up.
        /// </summary>
        public bool LoadConfigDone()
        {
            // Before LoadAllConfig has ever run, m_CommNum is also 0, so this reports done and
            // clears an empty map.
            if (m_CommNum == 0)
            {
                //加载完毕
                UnloadRes();
                // Every call that sees zero unloads again. After the first, m_DataConfig is
                // already empty, so UnloadRes does nothing and true is returned again.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ShowLoading comes first so the progress bar exists before any handler reports. The
        /// bundle coroutine is started before the handlers are registered. Both finish registering
        /// in this frame because RedAssetBundle does not touch the handlers.
        /// </summary>
        public void LoadAllConfig()
        {
            // GetForm may give null. Every SetProgress call in this class then turns into a no-op,
            // while loading itself goes on unchanged.
            m_UiLogin = UIFormManager.GetForm<UILogin>();
            if (m_UiLogin != null)
            {
                m_UiLogin.ShowLoading();
            }
            // Clearing isReady keeps TickUpdate from dispatching handlers until both bundles have
            // been opened again.
            isReady = false;
            // StartCoroutine runs RedAssetBundle up to its first yield before it returns. When
            // both bundles already exist under the persistent path there is no yield at all, so
            // both are added and isReady is true before RegisterCommData runs.
            PreLoadConfig();
            // Run is reached only through TickUpdate, so all registrations finish in this call
            // before any handler can start.
            RegisterCommData();
        }

        /// <summary>
        /// This is a synchronous path that loads each table through ConfigMgr and steps progress by
        /// 1/TagDef.iAllConfigNum per table. The order of Language assignments matters. Each
        /// two-language store takes Language 1 before its base file and Language 2 before its "2"
        /// file, because LoadCSV fills whichever language is set at the time of the call.
        /// </summary>
        private void LoadAllCsvFile()
        {
            // Counts tables read on this path. When all three conditional blocks below run (four
            // steps), it ends at 45, and when all are skipped it ends at 41. Either way it is
            // divided by TagDef.iAllConfigNum.
            int num = 0;
            // This call is made unconditionally, unlike SavecfgSet, which loads ConfBlindSet only
            // while its isHaveData is false.
            ConfigMgr.LoadCSV("cfg_set", Singleton<ConfBlindSet>.Instance,false);
            num++;
            if (m_UiLogin)
            {
                // Progress is num over the fixed total in TagDef.iAllConfigNum. For example, with
                // a total of 44, the first table shows about 0.023. If tables are added or skipped
                // without changing that constant, the bar will not end at 1.
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            //关于我们
            Singleton<ConfAboutUs>.Instance.Language = 1;
            ConfigMgr.LoadCSV("aboutus", Singleton<ConfAboutUs>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                // Both operands are widened to float before dividing. In integer arithmetic any
                // num below the total, such as 1 / 45, would give 0, and the bar would stay empty
                // until the last table.
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            Singleton<ConfAboutUs>.Instance.Language = 2;
            ConfigMgr.LoadCSV("aboutus2", Singleton<ConfAboutUs>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            //游戏规则
            Singleton<ConfAgreement>.Instance.Language = 1;
            ConfigMgr.LoadCSV("copyright", Singleton<ConfAgreement>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            Singleton<ConfAgreement>.Instance.Language = 2;
            ConfigMgr.LoadCSV("copyright2", Singleton<ConfAgreement>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //房间配置
            ConfigMgr.LoadCSV("cfg_times", Singleton<ConfRoomSet>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            ConfigMgr.LoadCSV("cfg_screen_hv", Singleton<ConfScreenHV>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            ConfigMgr.LoadCSV("cfg_cost", Singleton<ConfBuyBlindCost>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            //商店
            Singleton<ConfStore>.Instance.Language = 1;
            // ConfStore is one of eight two-language stores loaded twice here, along with
            // ConfAboutUs, ConfAgreement, ConfCharge, ConfCity, ConfResCode, ConfCareer and
            // ConfCountrycode. Those account for 16 of the 45 steps.
            ConfigMgr.LoadCSV("cfg_store", Singleton<ConfStore>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            Singleton<ConfStore>.Instance.Language = 2;
            ConfigMgr.LoadCSV("cfg_store2", Singleton<ConfStore>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            //vip
            ConfigMgr.LoadCSV("cfg_vip_card", Singleton<ConfVipCardPic>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //支付
            Singleton<ConfCharge>.Instance.Language = 1;
            ConfigMgr.LoadCSV("cfg_charge", Singleton<ConfCharge>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            Singleton<ConfCharge>.Instance.Language = 2;
            ConfigMgr.LoadCSV("cfg_charge2", Singleton<ConfCharge>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //城市列表
            Singleton<ConfCity>.Instance.Language = 1;
            ConfigMgr.LoadCSV("cfg_city", Singleton<ConfCity>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            Singleton<ConfCity>.Instance.Language = 2;
            ConfigMgr.LoadCSV("cfg_city2", Singleton<ConfCity>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            //登录过滤配置
            Singleton<ConfResCode>.Instance.Language = 1;
            ConfigMgr.LoadCSV("cfg_res_code", Singleton<ConfResCode>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            Singleton<ConfResCode>.Instance.Language = 2;
            ConfigMgr.LoadCSV("cfg_res_code2", Singleton<ConfResCode>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            //加载延迟符号
            ConfigMgr.LoadCSV("cfg_delay", Singleton<ConfDelay>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //表情
            ConfigMgr.LoadCSV("cfg_expression", Singleton<ConfExpression>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //动画
            ConfigMgr.LoadCSV("cfg_action", Singleton<ConfAction>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //延迟游戏系数
            ConfigMgr.LoadCSV("cfg_delaygame", Singleton<ConfDelayGame>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            //权限列表
            ConfigMgr.LoadCSV("cfg_promission", Singleton<ConfPromission>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //词语过滤
            ConfigMgr.LoadCSV("cfg_word_filter", Singleton<ConfWordFilter>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            //生涯模式化率表
            Singleton<ConfCareer>.Instance.Language = 1;
            ConfigMgr.LoadCSV("cfg_career", Singleton<ConfCareer>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            Singleton<ConfCareer>.Instance.Language = 2;
            ConfigMgr.LoadCSV("cfg_career2", Singleton<ConfCareer>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            //不洗牌概率
            ConfigMgr.LoadCSV("cfg_odds", Singleton<ConfOdds>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            // The coordinate tables are loaded only when not already present, and progress moves
            // only in that case. When they are cached, num ends lower than the total.
            if (Singleton<ConfRoomCoordinates>.Instance.isHaveData == false)
            {
                //平行视角房间坐标配置
                string csvText = ConfigMgr.GetCSVText("cfg_coordinates");
                // An empty text is skipped, but it is still counted as one step of progress.
                if (csvText.Length > 0)
                {
                    // The coordinate store is fed through GetCSVText and LoadTexts instead of
                    // LoadCSV. The second argument is false here and true for cfg_coordinates_v,
                    // the same pairing SavecfgCoordinates and SavecfgCoordinatesV use.
                    Singleton<ConfRoomCoordinates>.Instance.LoadTexts(csvText, false);
                }
                num++;
                if (m_UiLogin)
                {
                    m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
                }
            }

            // isHaveDateV is tested apart from isHaveData, so either coordinate table can load
            // while the other is already present.
            if (Singleton<ConfRoomCoordinates>.Instance.isHaveDateV == false)
            {
                //垂直视角房间坐标配置
                string csvText = ConfigMgr.GetCSVText("cfg_coordinates_v");
                if (csvText.Length > 0)
                {
                    Singleton<ConfRoomCoordinates>.Instance.LoadTexts(csvText, true);
                }
                num++;
                if (m_UiLogin)
                {
                    m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
                }

            }

            // The localized texts are loaded only when BaseDataMgr is not ready. Both languages
            // are counted as two steps.
            if (Singleton<BaseDataMgr>.Instance.GetReadyStatus() == false)
            {
                //语言文件
                string csvText = ConfigMgr.GetCSVText("LocalizeText");
                if (csvText.Length > 0)
                {
                    // The second argument picks the language slot: 1 for LocalizeText here and 2
                    // for LocalizeText2 below, the same pairing SaveLocalizeText and
                    // SaveLocalizeText2 use.
                    Singleton<BaseDataMgr>.Instance.LoadLocalizeCfg(csvText, 1);
                }
                num++;
                if (m_UiLogin)
                {
                    m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
                }
                string csvText2 = ConfigMgr.GetCSVText("LocalizeText2");
                if (csvText2.Length > 0)
                {
                    Singleton<BaseDataMgr>.Instance.LoadLocalizeCfg(csvText2, 2);
                }
                num++;
                if (m_UiLogin)
                {
                    m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
                }
                // This sets the ready status to false after loading, so this block runs again on
                // every call.
                Singleton<BaseDataMgr>.Instance.SetReadyStatus(false);
            }

            //加载手牌选择
            ConfigMgr.LoadCSV("cfg_morecard", Singleton<ConfMoreCard>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //加载国家码
            Singleton<ConfCountrycode>.Instance.Language = 1;
            ConfigMgr.LoadCSV("cfg_countrycode", Singleton<ConfCountrycode>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            Singleton<ConfCountrycode>.Instance.Language = 2;
            ConfigMgr.LoadCSV("cfg_countrycode2", Singleton<ConfCountrycode>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //加载语言
            ConfigMgr.LoadCSV("cfg_language", Singleton<ConfLanguage>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //加载标签颜色
            ConfigMgr.LoadCSV("cfg_tagcolor", Singleton<ConfTagColor>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //加载改名价格
            ConfigMgr.LoadCSV("cfg_renamecost", Singleton<ConfRenameCost>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //SNG
            //SNG盲注 Navigation
            ConfigMgr.LoadCSV("cfg_sng_blind", Singleton<ConfSNGBlind>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //SNG奖励 BonusRatio
            ConfigMgr.LoadCSV("cfg_sng_bonus", Singleton<ConfSNGBonus>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //SNG筹码 Navigation
            ConfigMgr.LoadCSV("cfg_sng_chip", Singleton<ConfSNGChip>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //SNG报名费 Navigation
            ConfigMgr.LoadCSV("cfg_sng_entryfee", Singleton<ConfSNGEntryfee>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //SNG快捷设置人数 Navigation
            ConfigMgr.LoadCSV("cfg_sng_playerset", Singleton<ConfSNGQuickSet>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //SNG升盲时间表 Navigation
            ConfigMgr.LoadCSV("cfg_sng_rise", Singleton<ConfSNGRise>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //附加管理费 Navigation
            ConfigMgr.LoadCSV("cfg_fee", Singleton<ConfFee>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }
            //计数器 Navigation
            ConfigMgr.LoadCSV("cfg_counter", Singleton<ConfGameCounter>.Instance, false);
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

            //奖励总金额比 Navigation
            ConfigMgr.LoadCSV("cfg_sng_bonusset", Singleton<ConfSNGBonusSet>.Instance, false);
            // This is the 45th step when every conditional block above ran, and the 41st when none
            // did.
            num++;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(num * 1f / (TagDef.iAllConfigNum * 1f));
            }

        }

        /// <summary>
        /// This only wraps StartCoroutine. Whenever the coroutine reaches a WWW yield, it continues
        /// over later frames after this method has returned.
        /// </summary>
        private void PreLoadConfig()
        {
            StartCoroutine(RedAssetBundle());
        }

        /// <summary>
        /// For each bundle, a copy under the persistent path is used first. Otherwise the bundle is
        /// taken from StreamingAssets. Txt is loaded before Csv, and isReady is set only after both
        /// are in m_DataConfig.
        /// </summary>
        IEnumerator RedAssetBundle()
        {
            // GetPersistPath is joined without a separator, so it must end with one for this path
            // and dir to fall inside the ResUpdate folder.
            string Config_Txt = UnityPlatformUtils.GetPersistPath() + "ResUpdate/Config/Config_Txt.unity3d";
            string dir = UnityPlatformUtils.GetPersistPath() + "ResUpdate/Config";

            AssetBundle assetConfig_Txt = null;
            if (File.Exists(Config_Txt))
            {
                // LoadResources calls AssetBundle.LoadFromFile, which blocks until the bundle is
                // opened and returns null if the file is not a loadable bundle. That null is still
                // added to the map below.
                assetConfig_Txt = SingletonBehaviour<ResLoaderMgr>.Instance.LoadResources(Config_Txt);
            }
            else
            {
                string filePath = Application.streamingAssetsPath + "/Config_Txt.unity3d";
                // A StreamingAssets path containing "://" cannot be opened with File or
                // AssetBundle.LoadFromFile as a plain path. So it is read through WWW and written
                // to the persistent folder first, and later runs then take the File.Exists branch.
                if (filePath.Contains("://"))
                {
                    WWW www = new WWW(filePath);
                    // Yielding the WWW suspends the coroutine until the request completes. isReady
                    // stays false over those frames, so TickUpdate starts nothing.
                    yield return www;

                    // WriteAllBytes does not create missing folders, so the directory is made
                    // first.
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    try
                    {
                        File.WriteAllBytes(Config_Txt, www.bytes);
                    }
                    catch
                    {
                        // If the write fails, the coroutine stops without adding the bundle or
                        // setting isReady. Handlers then never run, and the loading screen does
                        // not advance.
                        yield break;
                    }
                    // The persistent copy just written is opened, not the StreamingAssets URL,
                    // because LoadFromFile is given a file path here.
                    assetConfig_Txt = SingletonBehaviour<ResLoaderMgr>.Instance.LoadResources(Config_Txt);
                }
                else
                {
                    // Where streamingAssetsPath is a plain file path, the bundle is opened in
                    // place without copying it.
                    assetConfig_Txt = SingletonBehaviour<ResLoaderMgr>.Instance.LoadResources(filePath);
                }
            }
            // Dictionary.Add throws if the key is already present. A second LoadAllConfig before
            // LoadConfigDone has cleared the map would fail here.
            m_DataConfig.Add("Config/Config_Txt", assetConfig_Txt);

            // The Csv bundle goes through the same three-way choice and reuses dir from the Txt
            // step. If the Txt write failed, the coroutine has already ended before this point,
            // and neither bundle is in the map.
            string Config_Csv = UnityPlatformUtils.GetPersistPath() + "ResUpdate/Config/Config_Csv.unity3d";
            AssetBundle assetConfig_Csv = null;
            if (File.Exists(Config_Csv))
            {
                assetConfig_Csv = SingletonBehaviour<ResLoaderMgr>.Instance.LoadResources(Config_Csv);
            }
            else
            {
                string filePath = Application.streamingAssetsPath + "/Config_Csv.unity3d";
                if (filePath.Contains("://"))
                {
                    WWW www = new WWW(filePath);
                    yield return www;

                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    try
                    {
                        File.WriteAllBytes(Config_Csv, www.bytes);
                    }
                    catch
                    {
                        yield break;
                    }

                    assetConfig_Csv = SingletonBehaviour<ResLoaderMgr>.Instance.LoadResources(Config_Csv);
                }
                else
                {
                    assetConfig_Csv = SingletonBehaviour<ResLoaderMgr>.Instance.LoadResources(filePath);
                }
            }

            m_DataConfig.Add("Config/Config_Csv", assetConfig_Csv);
            // This is set last so that Run never looks up a bundle that has not yet been added.
            isReady = true;
        }

        //===============================================================================
        void RegisterCommData()
        {
            // Resetting to zero drops any count left from an earlier pass. The increments below
            // then count registration attempts, 45 in all, whether or not each RegisterHandler
            // call stored its entry.
            m_CommNum = 0;
            RegisterHandler("cfg_set", new AssetConfigInfo("cfg_set", null, SavecfgSet, "Config_Csv"));
            m_CommNum++;

            RegisterHandler("aboutus", new AssetConfigInfo("aboutus", null, SaveAboutus, "Config_Txt"));
            m_CommNum++;
            RegisterHandler("aboutus2", new AssetConfigInfo("aboutus2", null, SaveAboutus2, "Config_Txt"));
            m_CommNum++;
            RegisterHandler("copyright", new AssetConfigInfo("copyright", null, SaveAgreement, "Config_Txt"));
            m_CommNum++;
            RegisterHandler("copyright2", new AssetConfigInfo("copyright2", null, SaveAgreement2, "Config_Txt"));
            m_CommNum++;
            // The position in this list does not set when a handler starts. Run follows the
            // dictionary's enumeration order, which Dictionary does not promise to match insertion
            // order.
            RegisterHandler("LocalizeText", new AssetConfigInfo("LocalizeText", null, SaveLocalizeText, "Config_Txt"));
            m_CommNum++;
            RegisterHandler("LocalizeText2", new AssetConfigInfo("LocalizeText2", null, SaveLocalizeText2, "Config_Txt"));
            m_CommNum++;

            RegisterHandler("cfg_times", new AssetConfigInfo("cfg_times", null, SavecfgTimes, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_screen_hv", new AssetConfigInfo("cfg_screen_hv", null, SavecfgScreenHv, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_cost", new AssetConfigInfo("cfg_cost", null, SavecfgCost, "Config_Csv"));
            m_CommNum++;

            RegisterHandler("cfg_store", new AssetConfigInfo("cfg_store", null, SavecfgStore, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_store2", new AssetConfigInfo("cfg_store2", null, SavecfgStore2, "Config_Csv"));
            m_CommNum++;

            RegisterHandler("cfg_vip_card", new AssetConfigInfo("cfg_vip_card", null, SavecfgVipCard, "Config_Csv"));
            m_CommNum++;

            RegisterHandler("cfg_charge", new AssetConfigInfo("cfg_charge", null, SavecfgCharge, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_charge2", new AssetConfigInfo("cfg_charge2", null, SavecfgCharge2, "Config_Csv"));
            m_CommNum++;

            RegisterHandler("cfg_city", new AssetConfigInfo("cfg_city", null, SavecfgCity, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_city2", new AssetConfigInfo("cfg_city2", null, SavecfgCity2, "Config_Csv"));
            m_CommNum++;

            RegisterHandler("cfg_res_code", new AssetConfigInfo("cfg_res_code", null, SavecfgResCode, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_res_code2", new AssetConfigInfo("cfg_res_code2", null, SavecfgResCode2, "Config_Csv"));
            m_CommNum++;

            RegisterHandler("cfg_delay", new AssetConfigInfo("cfg_delay", null, SavecfgDelay, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_expression", new AssetConfigInfo("cfg_expression", null, SavecfgExpression, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_action", new AssetConfigInfo("cfg_action", null, SavecfgAction, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_delaygame", new AssetConfigInfo("cfg_delaygame", null, SavecfgDelaygame, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_promission", new AssetConfigInfo("cfg_promission", null, SavecfgPromission, "Config_Csv"));
            m_CommNum++;

            // Both coordinate handlers write into the single ConfRoomCoordinates store. They are
            // told apart by the flag their callbacks pass to LoadTexts.
            RegisterHandler("cfg_coordinates", new AssetConfigInfo("cfg_coordinates", null, SavecfgCoordinates, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_coordinates_v", new AssetConfigInfo("cfg_coordinates_v", null, SavecfgCoordinatesV, "Config_Csv"));
            m_CommNum++;

            RegisterHandler("cfg_word_filter", new AssetConfigInfo("cfg_word_filter", null, SavecfgWordFilter, "Config_Csv"));
            m_CommNum++;

            RegisterHandler("cfg_career", new AssetConfigInfo("cfg_career", null, SavecfCarreConf, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_career2", new AssetConfigInfo("cfg_career2", null, SavecfCarreConf2, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_odds", new AssetConfigInfo("cfg_odds", null, SavecfgOddsConf, "Config_Csv"));
            m_CommNum++;

            RegisterHandler("cfg_morecard", new AssetConfigInfo("cfg_morecard", null, SavecfgMoreCardConf, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_countrycode", new AssetConfigInfo("cfg_countrycode", null, SavecfgCountryCodeConf, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_countrycode2", new AssetConfigInfo("cfg_countrycode2", null, SavecfgCountryCodeConf2, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_language", new AssetConfigInfo("cfg_language", null, SavecfgLanguageConf, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_tagcolor", new AssetConfigInfo("cfg_tagcolor", null, SavecfgTagColor, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_renamecost", new AssetConfigInfo("cfg_renamecost", null, SavecfgRename, "Config_Csv"));
            m_CommNum++;

            RegisterHandler("cfg_sng_blind", new AssetConfigInfo("cfg_sng_blind", null, SavecfgSNGBlind, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_sng_bonus", new AssetConfigInfo("cfg_sng_bonus", null, SavecfgSNGBonus, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_sng_chip", new AssetConfigInfo("cfg_sng_chip", null, SavecfgSNGChips, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_sng_entryfee", new AssetConfigInfo("cfg_sng_entryfee", null, SavecfgSNGEntryfee, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_sng_playerset", new AssetConfigInfo("cfg_sng_playerset", null, SavecfgSNGQuickSet, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_sng_rise", new AssetConfigInfo("cfg_sng_rise", null, SavecfgSNGRise, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_fee", new AssetConfigInfo("cfg_fee", null, SavecfgFee, "Config_Csv"));
            m_CommNum++;
            RegisterHandler("cfg_counter", new AssetConfigInfo("cfg_counter", null, SavecfgGameCounter, "Config_Csv"));
            m_CommNum++;
            // This is the 45th registration, so m_CommTotalNum becomes 45, and each callback moves
            // the bar by 1/45, about 0.022.
            RegisterHandler("cfg_sng_bonusset", new AssetConfigInfo("cfg_sng_bonusset", null, SavecfgSNGBonusSet, "Config_Csv"));
            m_CommNum++;

            // The total is kept separately so that progress can be computed as the count falls.
            m_CommTotalNum = m_CommNum;
        }

        //================================================================================
        //全局
        void SavecfgSet(AssetConfigInfo asset)
        {
            // The store is filled only while it has no data, but the count and progress below
            // advance either way. A table already loaded on an earlier pass still counts as done.
            if (Singleton<ConfBlindSet>.Instance.isHaveData == false)
            {
                // asset.data is the object LoadConfig matched by name. For a TextAsset, ToString
                // returns its text, which LoadTexts parses.
                Singleton<ConfBlindSet>.Instance.LoadTexts(asset.data.ToString());
            }

            // Progress is taken before the decrement, so the first table stored shows 1/total and
            // the last shows total/total. For example, with 44 registered tables the first call
            // gives (44 - 44 + 1) / 44, about 0.023, and the last gives 44/44 = 1.
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            // Each callback must lower the count exactly once for LoadConfigDone to see zero at
            // the right moment.
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        //================================================================================
        //关于我们  游戏规则
        void SaveAboutus(AssetConfigInfo asset)
        {
            // Language is set just before LoadTexts in the same synchronous call, so the text
            // lands in language 1 whatever order the handlers run in. The two-language stores have
            // no isHaveData check and are reloaded on every pass.
            Singleton<ConfAboutUs>.Instance.Language = 1;
            Singleton<ConfAboutUs>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SaveAboutus2(AssetConfigInfo asset)
        {
            // Language 2 counterpart of SaveAboutus. The two callbacks can run in either order
            // without mixing their tables.
            Singleton<ConfAboutUs>.Instance.Language = 2;
            Singleton<ConfAboutUs>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SaveAgreement(AssetConfigInfo asset)
        {
            Singleton<ConfAgreement>.Instance.Language = 1;
            Singleton<ConfAgreement>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SaveAgreement2(AssetConfigInfo asset)
        {
            Singleton<ConfAgreement>.Instance.Language = 2;
            Singleton<ConfAgreement>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SaveLocalizeText(AssetConfigInfo asset)
        {
            // Unlike LoadAllCsvFile, this path neither tests nor resets BaseDataMgr's ready status
            // before loading the localized text.
            Singleton<BaseDataMgr>.Instance.LoadLocalizeCfg(asset.data.ToString(),1);
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SaveLocalizeText2(AssetConfigInfo asset)
        {
            // Slot 2 matches the LocalizeText2 table, the same pairing LoadAllCsvFile uses.
            Singleton<BaseDataMgr>.Instance.LoadLocalizeCfg(asset.data.ToString(),2);
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //================================================================================
        //界面配置
        void SavecfgScreenHv(AssetConfigInfo asset)
        {
            // ConfScreenHV keeps whatever it already holds. A second LoadAllConfig pass only
            // advances the bar for it.
            if (Singleton<ConfScreenHV>.Instance.isHaveData == false)
            {
                Singleton<ConfScreenHV>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SavecfgTimes(AssetConfigInfo asset)
        {
            // ConfRoomSet is fed from the cfg_times table, the same name LoadAllCsvFile passes to
            // LoadCSV for this store.
            if (Singleton<ConfRoomSet>.Instance.isHaveData == false)
            {
                Singleton<ConfRoomSet>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SavecfgCost(AssetConfigInfo asset)
        {
            // The cfg_cost table fills ConfBuyBlindCost only while that store is empty.
            if (Singleton<ConfBuyBlindCost>.Instance.isHaveData == false)
            {
                Singleton<ConfBuyBlindCost>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //================================================================================
        //商店
        void SavecfgStore(AssetConfigInfo asset)
        {
            // ConfStore follows the two-language pattern. The assignment and the load must stay
            // together, because LoadTexts writes into whichever language is set at the moment.
            Singleton<ConfStore>.Instance.Language = 1;
            Singleton<ConfStore>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SavecfgStore2(AssetConfigInfo asset)
        {
            // Slot 2 for cfg_store2. This shares the ConfStore instance with SavecfgStore.
            Singleton<ConfStore>.Instance.Language = 2;
            Singleton<ConfStore>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //vip
        void SavecfgVipCard(AssetConfigInfo asset)
        {
            // ConfVipCardPic uses the load-if-empty guard, so repeated passes leave its first
            // table in place.
            if (Singleton<ConfVipCardPic>.Instance.isHaveData == false)
            {
                Singleton<ConfVipCardPic>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //支付
        void SavecfgCharge(AssetConfigInfo asset)
        {
            // ConfCharge gets cfg_charge in slot 1, and the blank line before the progress step
            // has no effect on order.
            Singleton<ConfCharge>.Instance.Language = 1;
            Singleton<ConfCharge>.Instance.LoadTexts(asset.data.ToString());

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SavecfgCharge2(AssetConfigInfo asset)
        {
            // Slot 2 of ConfCharge comes from cfg_charge2.
            Singleton<ConfCharge>.Instance.Language = 2;
            Singleton<ConfCharge>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //城市列表
        void SavecfgCity(AssetConfigInfo asset)
        {
            // ConfCity gets cfg_city in slot 1. Like the other two-language stores, it is reloaded
            // even when it already has data.
            Singleton<ConfCity>.Instance.Language = 1;
            Singleton<ConfCity>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SavecfgCity2(AssetConfigInfo asset)
        {
            // Slot 2 of ConfCity comes from cfg_city2.
            Singleton<ConfCity>.Instance.Language = 2;
            Singleton<ConfCity>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        //================================================================================
        //登录过滤配置
        void SavecfgResCode(AssetConfigInfo asset)
        {
            // ConfResCode gets cfg_res_code in slot 1.
            Singleton<ConfResCode>.Instance.Language = 1;
            Singleton<ConfResCode>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SavecfgResCode2(AssetConfigInfo asset)
        {
            // Slot 2 of ConfResCode comes from cfg_res_code2.
            Singleton<ConfResCode>.Instance.Language = 2;
            Singleton<ConfResCode>.Instance.LoadTexts(asset.data.ToString());

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //加载延迟符号
        void SavecfgDelay(AssetConfigInfo asset)
        {
            // The table for ConfDelay is read only on the first pass in which the store is empty.
            if (Singleton<ConfDelay>.Instance.isHaveData == false)
            {
                Singleton<ConfDelay>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //表情
        void SavecfgExpression(AssetConfigInfo asset)
        {
            // ConfExpression follows the same guard, and the progress step below runs whether or
            // not it loaded.
            if (Singleton<ConfExpression>.Instance.isHaveData == false)
            {
                Singleton<ConfExpression>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SavecfgAction(AssetConfigInfo asset)
        {
            // ConfAction is filled from cfg_action only while empty.
            if (Singleton<ConfAction>.Instance.isHaveData == false)
            {
                Singleton<ConfAction>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        // 延迟游戏系数
        void SavecfgDelaygame(AssetConfigInfo asset)
        {
            // ConfDelayGame is filled from cfg_delaygame only while empty.
            if (Singleton<ConfDelayGame>.Instance.isHaveData == false)
            {
                Singleton<ConfDelayGame>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        // 权限列表
        void SavecfgPromission(AssetConfigInfo asset)
        {
            // ConfPromission is filled from cfg_promission only while empty.
            if (Singleton<ConfPromission>.Instance.isHaveData == false)
            {
                Singleton<ConfPromission>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        //平行视角房间坐标配置
        void SavecfgCoordinates(AssetConfigInfo asset)
        {
            // This guard tests isHaveData, while SavecfgCoordinatesV tests isHaveDateV. Each half
            // of ConfRoomCoordinates is therefore skipped on its own, and the flag passed to
            // LoadTexts must match the flag tested.
            if (Singleton<ConfRoomCoordinates>.Instance.isHaveData == false)
            {
                Singleton<ConfRoomCoordinates>.Instance.LoadTexts(asset.data.ToString(),false);
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //垂直视角房间坐标配置
        void SavecfgCoordinatesV(AssetConfigInfo asset)
        {
            // The true argument pairs with the isHaveDateV test above. Swapping either one would
            // load the table into the half that the test does not guard.
            if (Singleton<ConfRoomCoordinates>.Instance.isHaveDateV == false)
            {
                Singleton<ConfRoomCoordinates>.Instance.LoadTexts(asset.data.ToString(),true);
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //词语过滤
        void SavecfgWordFilter(AssetConfigInfo asset)
        {
            // ConfWordFilter is filled from cfg_word_filter only while empty.
            if (Singleton<ConfWordFilter>.Instance.isHaveData == false)
            {
                Singleton<ConfWordFilter>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SavecfCarreConf(AssetConfigInfo asset)
        {
            // ConfCareer gets cfg_career in slot 1, with no isHaveData check.
            Singleton<ConfCareer>.Instance.Language = 1;
            Singleton<ConfCareer>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        void SavecfCarreConf2(AssetConfigInfo asset)
        {
            // Slot 2 of ConfCareer comes from cfg_career2.
            Singleton<ConfCareer>.Instance.Language = 2;
            Singleton<ConfCareer>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //不洗牌概率
        void SavecfgOddsConf(AssetConfigInfo asset)
        {
            // ConfOdds is filled from cfg_odds only while empty.
            if (Singleton<ConfOdds>.Instance.isHaveData == false)
            {
                Singleton<ConfOdds>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //加载手牌选择
        void SavecfgMoreCardConf(AssetConfigInfo asset)
        {
            // ConfMoreCard is filled from cfg_morecard only while empty.
            if (Singleton<ConfMoreCard>.Instance.isHaveData == false)
            {
                Singleton<ConfMoreCard>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //加载国家码
        void SavecfgCountryCodeConf(AssetConfigInfo asset)
        {
            // ConfCountrycode gets cfg_countrycode in slot 1.
            Singleton<ConfCountrycode>.Instance.Language = 1;
            Singleton<ConfCountrycode>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //加载国家码
        void SavecfgCountryCodeConf2(AssetConfigInfo asset)
        {
            // Slot 2 of ConfCountrycode comes from cfg_countrycode2.
            Singleton<ConfCountrycode>.Instance.Language = 2;
            Singleton<ConfCountrycode>.Instance.LoadTexts(asset.data.ToString());
            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //加载语言
        void SavecfgLanguageConf(AssetConfigInfo asset)
        {
            // ConfLanguage is filled from cfg_language only while empty.
            if (Singleton<ConfLanguage>.Instance.isHaveData == false)
            {
                Singleton<ConfLanguage>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //加载标签颜色
        void SavecfgTagColor(AssetConfigInfo asset)
        {
            // ConfTagColor is filled from cfg_tagcolor only while empty.
            if (Singleton<ConfTagColor>.Instance.isHaveData == false)
            {
                Singleton<ConfTagColor>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //加载改名价格
        void SavecfgRename(AssetConfigInfo asset)
        {
            // ConfRenameCost is filled from cfg_renamecost only while empty.
            if (Singleton<ConfRenameCost>.Instance.isHaveData == false)
            {
                Singleton<ConfRenameCost>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if (m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        //SNG盲注 Navigation
        void SavecfgSNGBlind(AssetConfigInfo asset)
        {
            // The callbacks from here to SavecfgSNGBonusSet all follow the load-if-empty pattern.
            // For each one, the name given to RegisterHandler must equal an asset name inside
            // Config_Csv, because LoadConfig matches on that name.
            if(Singleton<ConfSNGBlind>.Instance.isHaveData == false)
            {
                Singleton<ConfSNGBlind>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if(m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        //SNG奖励 BonusRatio
        void SavecfgSNGBonus(AssetConfigInfo asset)
        {
            // ConfSNGBonus is filled from cfg_sng_bonus.
            if(Singleton<ConfSNGBonus>.Instance.isHaveData == false)
            {
                Singleton<ConfSNGBonus>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if(m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        //SNG筹码 Navigation
        void SavecfgSNGChips(AssetConfigInfo asset)
        {
            // ConfSNGChip is filled from cfg_sng_chip.
            if(Singleton<ConfSNGChip>.Instance.isHaveData == false)
            {
                Singleton<ConfSNGChip>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if(m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        //SNG报名费 Navigation
        void SavecfgSNGEntryfee(AssetConfigInfo asset)
        {
            // ConfSNGEntryfee is filled from cfg_sng_entryfee.
            if(Singleton<ConfSNGEntryfee>.Instance.isHaveData == false)
            {
                Singleton<ConfSNGEntryfee>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if(m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        //SNG快捷设置人数 Navigation
        void SavecfgSNGQuickSet(AssetConfigInfo asset)
        {
            // ConfSNGQuickSet is filled from the cfg_sng_playerset table, so the store name and
            // table name differ here.
            if(Singleton<ConfSNGQuickSet>.Instance.isHaveData == false)
            {
                Singleton<ConfSNGQuickSet>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if(m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }
        //SNG升盲时间表 Navigation
        void SavecfgSNGRise(AssetConfigInfo asset)
        {
            // ConfSNGRise is filled from cfg_sng_rise.
            if(Singleton<ConfSNGRise>.Instance.isHaveData == false)
            {
                Singleton<ConfSNGRise>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if(m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        //附加管理费 Navigation
        void SavecfgFee(AssetConfigInfo asset)
        {
            // ConfFee is filled from cfg_fee.
            if(Singleton<ConfFee>.Instance.isHaveData == false)
            {
                Singleton<ConfFee>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if(m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        //计数器 Navigation
        void SavecfgGameCounter(AssetConfigInfo asset)
        {
            // ConfGameCounter is filled from cfg_counter.
            if(Singleton<ConfGameCounter>.Instance.isHaveData == false)
            {
                Singleton<ConfGameCounter>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if(m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        //奖励总金额比 Navigation
        void SavecfgSNGBonusSet(AssetConfigInfo asset)
        {
            if(Singleton<ConfSNGBonusSet>.Instance.isHaveData == false)
            {
                // Whichever of the 45 callbacks runs last brings m_CommNum to zero. The next
                // LoadConfigDone call then returns true and unloads both bundles.
                Singleton<ConfSNGBonusSet>.Instance.LoadTexts(asset.data.ToString());
            }

            float fProgRate = (m_CommTotalNum - m_CommNum + 1) / (m_CommTotalNum * 1f);
            --m_CommNum;
            if(m_UiLogin)
            {
                m_UiLogin.SetProgress(fProgRate);
            }
        }

        /// <summary>
        /// Each bundle is unloaded while keeping its loaded assets, and clearing
        /// the map makes GetConfigData return null afterwards.
        /// </summary>
        void UnloadRes()
        {
            foreach (AssetBundle data in m_DataConfig.Values)
            {
                // A null entry, left when LoadFromFile failed, is skipped here but is still
                // removed by the Clear below.
                if (data != null)
                {
                    data.Unload(false);
                }
            }
            m_DataConfig.Clear();
        }

        /// <summary>
        /// This returns null when the name is missing instead of throwing.
        /// </summary>
        AssetBundle GetConfigData(string name)
        {
            AssetBundle file = null;
            // TryGetValue leaves file null on a miss, and a stored null bundle reads the same way,
            // so callers cannot tell the two cases apart.
            m_DataConfig.TryGetValue(name, out file);
            return file;
        }


        //===============================================================================

        public bool Exists(string res)
        {
            // This looks up the same m_PathFile key that AddItem stores under.
            return m_MapLocalDownLoadList.ContainsKey(res);
        }
        public Dictionary<string, DownLoadRes> GetLocalResMap()
        {
            // The field itself is returned, not a copy. A caller that adds or removes entries
            // changes the map LoadConfig reads.
            return m_MapLocalDownLoadList;
        }

        public void RemoveItem(string name)
        {
            // Dictionary.Remove returns false for a missing key instead of throwing, so removing
            // an unknown name does nothing.
            m_MapLocalDownLoadList.Remove(name);
        }

        /// <summary>
        /// Dictionary.Add throws if a DownLoadRes with the same m_PathFile is already tracked. Use
        /// Exists or RemoveItem first when replacing one.
        /// </summary>
        public void AddItem(DownLoadRes res)
        {
            m_MapLocalDownLoadList.Add(res.m_PathFile, res);
        }

        /// <summary>
        /// This returns null for an unknown key, and callers must check for it.
        /// </summary>
        public DownLoadRes GetItem(string key)
        {
            DownLoadRes ret = null;
            m_MapLocalDownLoadList.TryGetValue(key, out ret);
            return ret;
        }


        /// <summary>
        /// This must be called from outside every frame. Handlers stay queued until RedAssetBundle
        /// sets isReady, so no table is stored before both bundles are in m_DataConfig.
        /// </summary>
        public void TickUpdate()
        {
            if (isReady == true)
            {
                // Once ready, Run is entered on every tick. With m_DataHandle empty, its loop
                // exits on the first MoveNext, so ticking after loading costs only a fresh
                // enumerator.
                Run();
            }
        }

        private void Run()
        {
            Dictionary<string, AssetConfigInfo>.Enumerator handler = m_DataHandle.GetEnumerator();
            // The loop condition is checked after each start, so with m_MaxRunCount at 1 up to two
            // LoadConfig coroutines can be running at once, because the test is <= rather than <.
            // m_CurRunCount only drops when a coroutine reaches its end.
            while (handler.MoveNext() && (m_CurRunCount <= m_MaxRunCount))
            {
                // This is counted before StartCoroutine, because the coroutine body begins inside
                // that call and can reach its own decrement at once if no asset matches.
                m_CurRunCount++;
                AssetConfigInfo res = handler.Current.Value;
                // StartCoroutine runs LoadConfig up to its first yield, so a matched table is
                // stored and counted before this call returns.
                StartCoroutine(LoadConfig(res));
                // A Dictionary cannot be changed while it is being enumerated, so the handler is
                // removed and a fresh enumerator is taken on the next line. Each pass therefore
                // restarts from the first entry still left.
                m_DataHandle.Remove(handler.Current.Key);
                // Without this fresh enumerator, the next MoveNext would throw
                // InvalidOperationException, because the dictionary changed on the line above.
                handler = m_DataHandle.GetEnumerator();
            }
        }

        IEnumerator LoadConfig(AssetConfigInfo res)
        {
            Debug.Log("1111:" + res.fileName + ":" + res.name + ":" + m_CurRunCount);
            // The key is "Config/" plus the bundle name of the handler, such as
            // "Config/Config_Csv". This assumes the download list already holds a DownLoadRes
            // under that key. If it does not, resData is null and the next line throws before
            // m_CurRunCount is decremented.
            DownLoadRes resData = SingletonBehaviour<ResLoaderMgr>.Instance.GetItem("Config/" + res.fileName);
            // GetResDir must return the same key used by m_DataConfig.Add in RedAssetBundle,
            // "Config/Config_Txt" or "Config/Config_Csv". If nothing matches, asset is null.
            AssetBundle asset = GetConfigData(resData.GetResDir());

            // Every asset in the bundle is loaded for each handler, and only the one whose name
            // matches res.name is used. The same bundle is therefore scanned once for each table
            // registered against it.
            UnityEngine.Object[] dataConfig = asset.LoadAllAssets();
            for (int i = 0; i < dataConfig.Length; i++)
            {
                // A table whose name matches no asset in the bundle never reaches its callback.
                // m_CommNum then stays above zero, and LoadConfigDone keeps returning false.
                if (res != null && res.name == dataConfig[i].name)
                {
                    // data is stored on the same AssetConfigInfo the callback receives, and that
                    // is how each Save method reaches the TextAsset.
                    res.data = dataConfig[i];
                    // The callback runs before the yield, so the table is stored in the same frame
                    // as the match. The yield only spaces out the rest of the scan.
                    res.callHandler(res);
                    yield return 1;
                }
            }
            // This frees one run slot so that Run can start the next handler on a later
            // TickUpdate.
            m_CurRunCount--;
        }

        /// <summary>
        /// Only the first AssetInfo for a URL is kept. Repeats are logged and ignored.
        /// </summary>
        public void PushDTask(AssetInfo res)
        {
            if (!resLoaderList.ContainsKey(res.url))
            {
                resLoaderList.Add(res.url, res);
            }
            else
            {
                Utilities.DebugLogWarning("Load Repeat Res: " + res.url);
            }
        }

        //加载res
        public AssetBundle LoadResources(string path)
        {
            // LoadFromFile is synchronous and returns null if the path is missing or is not a
            // bundle. Unity also refuses to open a bundle whose copy is already loaded, so opening
            // the same config bundle again before UnloadRes also yields null.
            AssetBundle asset = AssetBundle.LoadFromFile(path);
            return asset;
        }

        /// <summary>
        /// The object must be a TextAsset, or the cast throws InvalidCastException. The stream
        /// wraps the asset's bytes from position 0.
        /// </summary>
        MemoryStream GetConfigStream(UnityEngine.Object obj)
        {
            TextAsset txt = (TextAsset)obj;
            MemoryStream memoryStream;
            // The stream's length equals the asset's byte count. The caller owns the returned
            // stream and is responsible for disposing it.
            memoryStream = new MemoryStream(txt.bytes);
            return memoryStream;
        }
        #endregion
    }
}
