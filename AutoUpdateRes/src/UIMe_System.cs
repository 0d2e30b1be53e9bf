/*
 * Settings page of the Me screen. _Show copies the GameAudio switches into four sliders, sets the
 * version and language labels, adapts the account row to the login type and lays out the grid. The
 * slider handlers write each switch back to GameAudio and snap the slider to its end. Other
 * handlers open the account, push-setting, register and language forms, switch UIMe pages through
 * Target, and clear cached portraits and club chat data. Choosing a new language reloads the
 * config tables and rebuilds UIMe. Update closes the page on the Android back key or a UISystem
 * gesture.
 */
using UnityEngine;
using System.Collections.Generic;
using CfgDef;
using GameProtocol;

public class UIMe_System : MonoBehaviour
{
    public GameObject Target;
    public UIToggle tgGameSound;
    public UIToggle tgOtherSound;
    public UIToggle tgMsgTips;
    public UIToggle tgShake;

    public UILabel lbVersion;
    public UILabel lbChangeMimaOrBangding;

    public GameObject goLanguage;//切换语言
    public GameObject goGoToAppStore;//评分
    public UISprite us_QuitBG;//账户管理
    public UIGrid grid;

    /// <summary>
    /// Filled from ConfLanguage the first time the language list is opened and reused afterwards.
    /// </summary>
    private List<CfgDef.CFG_Language> lstAllLanguageName = new List<CfgDef.CFG_Language>();
    public UILabel lb_Language;
    public GameObject NoneInfo;
    /// <summary>
    /// Index last chosen in the list; OnChooseLanguageBack compares against it, so picking the
    /// current entry again does nothing.
    /// </summary>
    private int iCurChooseLanguage;
    /// <summary>
    /// Each switch is a slider used as an on/off control, where values at or above 0.5 count as on.
    /// </summary>
    public UISlider sdGameSound;
    public UISprite usGameSoundbg;
    public UISlider sdGameTalk;
    public UISprite usGameTalkbg;
    public UISlider sdMsgTips;
    public UISprite usMsgTipsbg;
    public UISlider sdShake;
    public UISprite usShakebg;

    public void ReSetLableDis()
    {
        // Types 1 and 2 set the label text and type 3 hides the whole parent row; any other value
        // leaves the label as it is.
        if (LoginMgr.iLoginType == 1)//用户
        {
            lbChangeMimaOrBangding.text = StringUtility.Localize(10000082, "修改密码");
        }
        if (LoginMgr.iLoginType == 2)//QQ微信
        {
            lbChangeMimaOrBangding.text = StringUtility.Localize(20000225 , "账号绑定");
        }
        if (LoginMgr.iLoginType == 3)//游客
        {
            lbChangeMimaOrBangding.gameObject.transform.parent.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        // The back key is checked only on Android here. The gesture flag is cleared so one gesture
        // closes the page once.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
            btnBack();

        UISystem sys = GameObject.FindObjectOfType<UISystem>();
        if (sys != null && sys.isGesture)
        {
            sys.isGesture = false;
            btnBack();
        }
    }

    public void _Show()
    {
        NoneInfo.SetActive(false);

        // Each flag maps to a slider end, true to 1 and false to 0, which the release handlers
        // treat as already settled.
        sdGameSound.value = Singleton<GameAudio>.Instance.bSoundEffOn ? 1 : 0;
        sdGameTalk.value = Singleton<GameAudio>.Instance.bGameVoiceOn ? 1 : 0;
        sdMsgTips.value = Singleton<GameAudio>.Instance.bMsgTipsOn ? 1 : 0;
        sdShake.value = Singleton<GameAudio>.Instance.bShakeOn ? 1 : 0;

        lbVersion.text = "version : " + TagDef.BundleVersion + "("+ TagDef.BundleVersionCode +")";
        ReSetLableDis();

        // The rating row is always hidden, so the row-count branch below always runs.
        goGoToAppStore.SetActive(false);

        if (goLanguage)
        {
            goLanguage.SetActive(TagDef.isOpenLanguage ? true : false);
        }

        iCurChooseLanguage = LoginMgr.LanguageID;
        // LanguageID is used as the config index; if no entry is found, lb_Language keeps its old
        // text.
        CfgDef.CFG_Language mCfg = Singleton<ConfLanguage>.Instance.GetCfgItemByIDX(LoginMgr.LanguageID);
        if (mCfg != null)
        {
            lb_Language.text = mCfg.m_strName;
        }

        if (!goGoToAppStore.activeInHierarchy || !goLanguage.activeInHierarchy)
        {
            // Starts at 13 and drops by one for each hidden row, giving 11 when both the rating
            // and language rows are hidden. The count, grid and NoneInfo are passed to the UIAnim
            // on the GameFramework object.
            int Num = 13;
            if (!goGoToAppStore.activeInHierarchy)
                Num--;
            if (!goLanguage.activeInHierarchy)
                Num--;

            GameObject goFrameWork = GameObject.Find("GameFramework");
            UIAnim mAnim = goFrameWork.GetComponent<UIAnim>();
            mAnim.UpdateNoneObj( Num, grid, NoneInfo,0);
        }

        // Repositioning runs after the rows are toggled, so the grid lays out the rows that are
        // still active.
        grid.Reposition();
    }

    public void OnClickAccountMgr()
    {
        UIFormManager.OpenForm<UIAccountManagement>(UILayerType.LATER_UP,
                                                    UIForm.ShowHideDirection.right_in,
                                                    UIForm.ShowHideDirection.none,
                                                    UIAnchorType.CENTER,
                                                    true,
                                                    null,
                                                    true,
                                                    null);
    }

    #region BaseFunction
    public void btnBack()
    {
        // Back is ignored while a message box, wait block or language list is open; otherwise the
        // lobby opens and this page leaves to the right.
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed() || UIFormManager.IsActive<UILanguageList>())
        {
            return;
        }

        UIFormManager.OpenForm<UILobby>(UILayerType.LATER_DOWN,
                                        UIForm.ShowHideDirection.none,
                                        UIForm.ShowHideDirection.right_out,
                                        UIAnchorType.CENTER,
                                        true,
                                        null,
                                        true,
                                        null);
    }

    public void OnClickChooseLanguage()
    {
        if (lstAllLanguageName == null || lstAllLanguageName.Count == 0)
        {
            lstAllLanguageName = Singleton<ConfLanguage>.Instance.GetAllLanguageName();
        }

        // The list calls OnChooseLanguageBack on this object by name, passing the chosen index.
        UILanguageList.ShowUI(lstAllLanguageName, iCurChooseLanguage, gameObject, "OnChooseLanguageBack", StringUtility.Localize(10000175, "请选择语言"));
    }

    public void OnChooseLanguageBack(int iChoose)
    {
        if (iCurChooseLanguage != iChoose)
        {
            iCurChooseLanguage = iChoose;

            CfgDef.CFG_Language mLanguage = Singleton<ConfLanguage>.Instance.GetCfgItemByIDX(iCurChooseLanguage);
            // Nothing changes if the index has no config entry or maps to the language already in
            // use.
            if (mLanguage != null && LoginMgr.LanguageID != mLanguage.m_idx)
            {
                lb_Language.text = mLanguage.m_strName;
                LoginMgr.LanguageID = mLanguage.m_idx;

                // Stored under SY_LastChooseLanguage in PlayerPrefs, and sent to the server in
                // Changelanguage_Req.
                PlayerPrefs.SetInt("SY_LastChooseLanguage", mLanguage.m_idx);

                Changelanguage_Req config = new Changelanguage_Req();
                config.language_code = LoginMgr.LanguageID;
                NetUtility.Send<Changelanguage_Req>(config, -1, 2, string.Empty);

                // The config tables reload before the forms are hidden and UIMe reopened, so the
                // rebuilt page reads the new language's texts.
                ConfigMgr.UpdateLanguage();
                Singleton<BaseDataMgr>.Instance.LanguageChange();
                Singleton<ConfStore>.Instance.LanguageChange();
                Singleton<ConfCharge>.Instance.LanguageChange();
                Singleton<ConfCity>.Instance.LanguageChange();
                Singleton<ConfResCode>.Instance.LanguageChange();
                Singleton<ConfCareer>.Instance.LanguageChange();
                Singleton<ConfCountrycode>.Instance.LanguageChange();
                // isChangeLangua is true only while the forms are hidden and UIMe reopens on the
                // System page, and is reset right after.
                LoginMgr.isChangeLangua = true;
                Singleton<UIFormManager>.Instance.HideAllForms();
                UIMe mMe = UIFormManager.OpenForm<UIMe>(UILayerType.LATER_UP,
                                                    UIForm.ShowHideDirection.none,
                                                    UIForm.ShowHideDirection.none,
                                                    UIAnchorType.CENTER,
                                                    true,
                                                    null,
                                                    true,
                                                    null);
                mMe._ReShowMeUI(UIMeTypeEnum.System);
                LoginMgr.isChangeLangua = false;
            }
        }
    }

    public void btnPushSet()
    {
        UIPushSet mPushSet = UIFormManager.OpenForm<UIPushSet>(UILayerType.LATER_UP,
                                                                UIForm.ShowHideDirection.right_in,
                                                                UIForm.ShowHideDirection.none,
                                                                UIAnchorType.CENTER,
                                                                true,
                                                                null,
                                                                true,
                                                                null);
        // The wait block is shown after the push form opens, and the current switches are then
        // requested with GetNotiSwitchs_Req.
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."),8,true,false,true);

        GameProtocol.GetNotiSwitchs_Req req = new GameProtocol.GetNotiSwitchs_Req();
        NetUtility.Send<GameProtocol.GetNotiSwitchs_Req>(req, -1, 2, string.Empty);
    }
    
    public void btnFeedback()
    {
        UIMe mMe=Target.GetComponent<UIMe>();
        mMe._ReShowMeUI( UIMeTypeEnum.Feedback );
    }

    public void btnAbout()
    {
        UIMe mMe=Target.GetComponent<UIMe>();
        mMe._ReShowMeUI( UIMeTypeEnum.About );
    }
    #endregion

    #region BaseTool
    /// <summary>
    /// The toggle handlers apply the toggle value directly; the slider handlers below drive the
    /// same GameAudio settings.
    /// </summary>
    public void OnCheckSound()
    {
        Singleton<GameAudio>.Instance.SetSoundOn(tgGameSound.value);
    }

    public void OnGameSound()
    {
        // Runs while the slider moves. Only the background sprite follows the 0.5 threshold; no
        // setting changes until release.
        if (sdGameSound.value >= 0.5f)
        {
            usGameSoundbg.spriteName = "switch_on";
        }
        else
        {
            usGameSoundbg.spriteName = "switch_off";
        }
    }

    public void OnGameSoundReleaseFg()
    {
        // On release, a slider already at 0 or 1 applies that value directly. Otherwise it is
        // rounded: released at 0.7, sound turns on and 0.05 seconds later the slider is set to 1;
        // released at 0.3, sound turns off and the slider is set to 0.
        if (sdGameSound.value == 0 || sdGameSound.value == 1)
        {
            if (sdGameSound.value == 0)
            {
                Singleton<GameAudio>.Instance.SetSoundOn(false);
            }
            else
            {
                Singleton<GameAudio>.Instance.SetSoundOn(true);
            }
            return;
        }

        if (sdGameSound.value >= 0.5f)
        {
            Singleton<GameAudio>.Instance.SetSoundOn(true);
            // Invoke finds the reset method by its name string, so renaming either GameSound reset
            // method stops the snap without a compile error.
            Invoke("GameSound_ResetSlideerToOne", 0.05f);
        }
        else
        {
            Singleton<GameAudio>.Instance.SetSoundOn(false);
            Invoke("GameSound_ResetSlideerToZero", 0.05f);
        }
    }

    public void GameSound_ResetSlideerToZero()
    {
        sdGameSound.value = 0;
    }

    public void GameSound_ResetSlideerToOne()
    {
        sdGameSound.value = 1;
    }

    public void OnCheckGameTalk()
    {
        Singleton<GameAudio>.Instance.SetGameVoiceOn(tgOtherSound.value);
    }

    public void OnGameTalk()
    {
        if (sdGameTalk.value >= 0.5f)
        {
            usGameTalkbg.spriteName = "switch_on";
        }
        else
        {
            usGameTalkbg.spriteName = "switch_off";
        }
    }

    /// <summary>
    /// Same release rule as the game sound slider, applied to game voice.
    /// </summary>
    public void OnGameTalkReleaseFg()
    {
        if (sdGameTalk.value == 0 || sdGameTalk.value == 1)
        {
            if (sdGameTalk.value == 0)
            {
                Singleton<GameAudio>.Instance.SetGameVoiceOn(false);
            }
            else
            {
                Singleton<GameAudio>.Instance.SetGameVoiceOn(true);
            }
            return;
        }

        if (sdGameTalk.value >= 0.5f)
        {
            Singleton<GameAudio>.Instance.SetGameVoiceOn(true);
            Invoke("GameTalk_ResetSlideerToOne", 0.05f);
        }
        else
        {
            Singleton<GameAudio>.Instance.SetGameVoiceOn(false);
            Invoke("GameTalk_ResetSlideerToZero", 0.05f);
        }
    }

    public void GameTalk_ResetSlideerToZero()
    {
        sdGameTalk.value = 0;
    }

    public void GameTalk_ResetSlideerToOne()
    {
        sdGameTalk.value = 1;
    }

    public void OnCheckMsgTips()
    {
        Singleton<GameAudio>.Instance.SetMsgTipsOn(tgMsgTips.value);
    }

    public void OnMsgTips()
    {
        if (sdMsgTips.value >= 0.5f)
        {
            usMsgTipsbg.spriteName = "switch_on";
        }
        else
        {
            usMsgTipsbg.spriteName = "switch_off";
        }
    }

    /// <summary>
    /// Same release rule, applied to message tips.
    /// </summary>
    public void OnMsgTipsReleaseFg()
    {
        if (sdMsgTips.value == 0 || sdMsgTips.value == 1)
        {
            if (sdMsgTips.value == 0)
            {
                Singleton<GameAudio>.Instance.SetMsgTipsOn(false);
            }
            else
            {
                Singleton<GameAudio>.Instance.SetMsgTipsOn(true);
            }
            return;
        }

        if (sdMsgTips.value >= 0.5f)
        {
            Singleton<GameAudio>.Instance.SetMsgTipsOn(true);
            Invoke("MsgTips_ResetSlideerToOne", 0.05f);
        }
        else
        {
            Singleton<GameAudio>.Instance.SetMsgTipsOn(false);
            Invoke("MsgTips_ResetSlideerToZero", 0.05f);
        }
    }

    public void MsgTips_ResetSlideerToZero()
    {
        sdMsgTips.value = 0;
    }

    public void MsgTips_ResetSlideerToOne()
    {
        sdMsgTips.value = 1;
    }

    public void OnCheckShake()
    {
        Singleton<GameAudio>.Instance.SetShakeOn(tgShake.value);
    }

    public void OnShake()
    {
        if (sdShake.value >= 0.5f)
        {
            usShakebg.spriteName = "switch_on";
        }
        else
        {
            usShakebg.spriteName = "switch_off";
        }
    }

    /// <summary>
    /// Same release rule, applied to shake.
    /// </summary>
    public void OnShakeReleaseFg()
    {
        if (sdShake.value == 0 || sdShake.value == 1)
        {
            if (sdShake.value == 0)
            {
                Singleton<GameAudio>.Instance.SetShakeOn(false);
            }
            else
            {
                Singleton<GameAudio>.Instance.SetShakeOn(true);
            }
            return;
        }

        if (sdShake.value >= 0.5f)
        {
            Singleton<GameAudio>.Instance.SetShakeOn(true);
            Invoke("Shake_ResetSlideerToOne", 0.05f);
        }
        else
        {
            Singleton<GameAudio>.Instance.SetShakeOn(false);
            Invoke("Shake_ResetSlideerToZero", 0.05f);
        }
    }

    public void Shake_ResetSlideerToZero()
    {
        sdShake.value = 0;
    }

    public void Shake_ResetSlideerToOne()
    {
        sdShake.value = 1;
    }

    public void OnClickChangePassword()
    {
        UIRegister mRegister = UIFormManager.OpenForm<UIRegister>(UILayerType.LATER_UP,
                                                                    UIForm.ShowHideDirection.none,
                                                                    UIForm.ShowHideDirection.none,
                                                                    UIAnchorType.CENTER,
                                                                    true,
                                                                    null,
                                                                    true,
                                                                    null);
        if (mRegister != null)
        {
            // Login type 1 opens the register form with its first flag true; every other login
            // type passes false.
            if (LoginMgr.iLoginType == 1)//用户
            {
                mRegister.InitUi(true , false);
            }
            else//QQ微信 游客
            {
                mRegister.InitUi( false , false);
            }
        }
    }

    public void OnClickClearBuffer()
    {
        // The confirmation box calls OnClear on this object by name with the user's answer.
        UIMessageBox.ShowMessage(   StringUtility.Localize(20000020, "提示") , 
                                    StringUtility.Localize(40010017, "是否清理头像缓存？"), 
                                    gameObject,
                                    "OnClear", 
                                    null);
    }

    public void OnClear( UIMessageBox.Message msg )
    {
        // Runs only when the answer is ok. Directory.GetFiles without a search option lists
        // top-level files only, so subfolders of the portrait and club roots are left in place; a
        // missing root is skipped.
        if( msg.result == UIMessageBox.eResult.ok )
        {
            if (System.IO.Directory.Exists(Singleton<PortraitManager>.Instance.GetRootPath()))
            {
                string[] files = System.IO.Directory.GetFiles(Singleton<PortraitManager>.Instance.GetRootPath());
                foreach (string file in files)
                {
                    System.IO.File.Delete(file);
                }
            }

            if (System.IO.Directory.Exists(AvatarUtility.GetClubRootPath()))
            {
                string[] files = System.IO.Directory.GetFiles(AvatarUtility.GetClubRootPath());
                foreach (string file in files)
                {
                    System.IO.File.Delete(file);
                }
            }

            // Clears the cached chat lists of each club in ClubManager's list, then sets every
            // club news entry's chat_num to 0.
            foreach (KeyValuePair<int, ClubBaseInfo> keyValuePair in ClubManager.Instance.GetClubList())
            {
                ChatManager.ChatMsgList mChatData = ChatManager.Instance().GetClubChatData(keyValuePair.Value.club_id);
                if (mChatData != null)
                {
                    mChatData.Clean_AllList();
                }
            }

            foreach (KeyValuePair<int, NewsMsg> keyValuePair in ClubManager.Instance.GetClubNewsList())
            {
                keyValuePair.Value.chat_num = 0;
            }

            HUDInfo.ShowErrorMsg(StringUtility.Localize(40010018, "清理成功。"));
        }
    }

    public void OnClickGoToAppStore()
    {
        Application.OpenURL("http://itunes.apple.com/app/idYOUR_APP_ID");
    }

    public void OnClickReport()
    {
        // Page switches go through the UIMe component on Target, which must carry one.
        UIMe mMe = Target.GetComponent<UIMe>();
        mMe._ReShowMeUI(UIMeTypeEnum.Report);
    }
    #endregion
}
