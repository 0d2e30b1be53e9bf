/*
 * Displays one role's statistics in two blocks, "hd" (shown under the MT_TD tab) and "sng", filled
 * from a GameProtocol.RoleInfo passed to SetAnalysisData, directly or through OnShowOtherRoleInfo.
 * SetAnalysisData caches the name, id, icon, city, sex and the RoleExploits record in fields, so
 * it must run before the career list, the base-info panel, the style form or a paid reveal can use
 * them. Players with VIP above 201 see every figure at once; others see a priced peep button that
 * sends a ConsumeProp_Req, and OnConsumePropRes later fills the hidden labels from the cached
 * record. A slider switches the game type and snaps to fixed positions through delayed Invoke
 * calls. The form is registered as a FriendMgr listener only while it is shown.
 */
using System;
using System.IO;
using UnityEngine;

using System.Collections.Generic;
using CfgDef;

/// <summary>
/// Registered with FriendMgr in _OnShow and removed in _OnHide, or in OnBack if it is still
/// registered.
/// </summary>
public class UIAnalysis : UIForm, FriendMgr.Listener
{   
    public UIPortraitComponent Portrait;
    public UILabel lbCreater;
    public UILabel lbID;
    public UILabel lbTG;
    public UILabel lbTH;
    public UILabel lbVPIP;
    public UILabel lbWR;
    public UISprite spWR;
    public UILabel lbWG ;
    public UILabel lbR100;
    public UILabel lbTB ;
    public UILabel lbAB;
    public UILabel lbTR;
    public UILabel lbAR;
    public UILabel lbPFR;
    public UILabel lbAF;
    public UILabel lb3Bet;
    public UILabel lbCBet;
    public GameObject goPeep;
    public UISprite spCost;
    public UIButton btnPeep;
    public UILabel lbPeepPrice;
    public GameObject goMT_TD;
    public GameObject goMT_SNG;

    /// <summary>
    /// cComplete colours the state text of reached career rows and the percentage of the row in
    /// progress; cDoing colours the state text of rows not yet started.
    /// </summary>
    Color cDoing = new Color(129 / 255.0f, 131 / 255.0f, 137 / 255.0f);
    Color cComplete = new Color(83 / 255.0f, 191 / 255.0f, 226 / 255.0f);
    /// <summary>
    /// Only the first show forces the hd panel on and the sng panel off; later shows keep whichever
    /// panel was last active.
    /// </summary>
    bool isFrist = true;

    public UILabel lbTG_sng;
    public UILabel lbTH_sng;
    public UILabel lbVPIP_sng;
    public UILabel lbWR_sng;
    public UISprite spWR_sng;
    public UISprite spWG_sng;
    public UILabel lbWG_sng;
    public UILabel lbR100_sng;
    public UILabel lbTB_sng;
    public UILabel lbAB_sng;
    public UILabel lbTR_sng;
    public UILabel lbAR_sng;
    public UILabel lbPFR_sng;
    public UILabel lbAF_sng;
    public UILabel lb3Bet_sng;
    public UILabel lbCBet_sng;
    public GameObject goPeepSNG;
    public UISprite spCostSNG;
    public UIButton btnPeepSNG;
    public UILabel lbPeepPriceSNG;

    public GameObject uiCareerItem;
    public GameObject NoneInfo;
    public UIGrid tbItem;
    public GameObject goDetail;
    public GameObject goCareer;
    public UILabel lbCareer;
    public UISprite spCareer;
    public UILabel lbCheck;

    /// <summary>
    /// Set by ClearData; SetAnalysisData calls ClearData only while this is false, so labels are
    /// reset to "-" once per instance, and labels a later call does not reach keep the text they
    /// had before.
    /// </summary>
    bool isInit=false;
    /// <summary>
    /// Set by OnShowCareer and reset by ClearData; while true, OnClickCheckCareer does not rebuild
    /// the career list or the base-info panel.
    /// </summary>
    bool isShowCarrer = false;
    public GameObject goShowSreenShot;
    public UISprite spBg;
    public GameObject goBackBtn;

    /// <summary>
    /// Seconds the count-up coroutines aim for; each frame adds target / (AnimTime *
    /// Application.targetFrameRate), so with a target of 30 and 30 fps the count rises by 1 per
    /// frame.
    /// </summary>
    float AnimTime = 1.0f;
    /// <summary>
    /// Career rows instantiated by OnShowCareer; they are destroyed and the list is cleared at the
    /// start of every rebuild, and the count is passed to UIAnim.
    /// </summary>
    List<GameObject> lstGo = new List<GameObject>();

    /// <summary>
    /// m_name to iCity and isMan are copies of the last SetAnalysisData input, read later by
    /// ShowBaseInfo, OnShowCareer, OnClickAnalysisStyle and OnConsumePropRes.
    /// </summary>
    string m_name;
    int m_id;
    int m_icon;
    GameProtocol.RoleExploits m_roleinfo;
    private int iCity;
    private bool isMan;
    string strCarrerName;

    /// <summary>
    /// The listener is added before base._OnShow runs, so friend callbacks can arrive as soon as
    /// the form is shown.
    /// </summary>
    protected override void _OnShow()
    {
        if(isFrist)
        {
            goMT_TD.SetActive(true);
            goMT_SNG.SetActive(false);
            isFrist = false;
        }
        
        Singleton<FriendMgr>.Instance.AddListener(this);
        base._OnShow();
    }


    protected override void _OnHide()
    {
        Singleton<FriendMgr>.Instance.RemoveListener(this);

        base._OnHide();
    }


    public void ChanagePlayerRemark(GameProtocol.Remarks tRemarks)
    {
        
    }


    /// <summary>
    /// Callback that routes another role's info straight into SetAnalysisData.
    /// </summary>
    public void OnShowOtherRoleInfo(GameProtocol.RoleInfo mrole)
    {
        SetAnalysisData(mrole);
    }

    /// <summary>
    /// Returns the form to the detail view with the career view and check label hidden, and writes
    /// "-" into the stat labels of both blocks; the labels handled without a null check must be
    /// assigned in the prefab.
    /// </summary>
    public void ClearData()
    {
        if (null != goDetail)
            goDetail.SetActive(true);

        if (null != goCareer)
            goCareer.SetActive(false);

        if(null != lbCheck)
            lbCheck.gameObject.SetActive(false);

        if (null != lbCareer)
            lbCareer.text = string.Empty;

        if (null != spCareer)
            spCareer.gameObject.SetActive(false);

        lbCreater.text = string.Empty;
        lbID.text = string.Empty;
        lbTG.text = "-";
        lbTH.text = "-";
        lbVPIP.text = "-";
        lbWR.text = "-";
        lbWG.text = "-";
        lbR100.text = "-";
        lbTB.text = "-";
        lbAB.text = "-";
        lbAR.text = "-";
        lbTR.text = "-";
        lbPFR.text = "-";
        lbAF.text = "-";
        lbTG_sng.text = "-";
        lbTH_sng.text = "-";
        lbVPIP_sng.text = "-";
        lbWR_sng.text = "-";
        lbWG_sng.text = "-";
        lbR100_sng.text = "-";
        lbTB_sng.text = "-";
        lbAB_sng.text = "-";
        lbAR_sng.text = "-";
        lbTR_sng.text = "-";
        lbPFR_sng.text = "-";
        lbAF_sng.text = "-";

        // Marks the labels as reset so SetAnalysisData skips this on later calls, and re-arms the
        // career button.
        isInit = true;
        isShowCarrer = false;
    }


    /// <summary>
    /// Maps a signed score to a colour: positive is red (230,81,81), negative is green (88,214,141)
    /// and zero is grey, so n = 5 is red and n = -3 is green.
    /// </summary>
    public static Color GetScoreNumDisplayColor(int n)
    {
        if (n > 0)
        {
            return new Color(230 / 255.0f, 81 / 255.0f, 81 / 255.0f);
        }
        else if (n < 0)
        {
            return new Color(88 / 255.0f, 214 / 255.0f, 141 / 255.0f);
        }
        return Color.grey;
    }


    /// <summary>
    /// Fills the header, the portrait and then both stat blocks; with a null roleexploits it stops
    /// after the header and portrait, leaving the stat labels as they were.
    /// </summary>
    public void SetAnalysisData(GameProtocol.RoleInfo mrole)
    {
        if (false == isInit)
            ClearData();

        // These static flags record paid reveals; clearing them lets RusnVipInfo fill both blocks
        // again for the newly shown role.
        bPeepHDdate = false;
        bPeepSNGdate = false;

        string strName = mrole.rolebaseinfo.name;        
        // Only other players are shown by the remark name they have in the friend list; a null
        // remark keeps the base name, and the viewer's own entry always keeps it.
        if (mrole.roleid != AvatarUtility.GetPlayerID())
        {
            string strRemarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(mrole.roleid);
            if (strRemarkName != null)
                strName = strRemarkName;
        }


        int nPlayerID = (int)mrole.roleid;
        int nIcon = mrole.rolebaseinfo.icon;
        
        GameProtocol.RoleExploits roleinfo = mrole.roleexploits;

        m_name = strName;
        m_id = nPlayerID;
        m_icon = nIcon;
        m_roleinfo = roleinfo;
        iCity = mrole.rolebaseinfo.city;
        isMan = mrole.rolebaseinfo.sex;
        
        lbCreater.text = strName;
        lbID.text = "ID:" + nPlayerID;        

        // Unity's overloaded bool check skips the portrait when the component is missing or
        // destroyed.
        if (Portrait)
        {
            Portrait.SetPortrait(nIcon, m_id);
        }

        if (roleinfo == null)
            return;

        lbTG.text = roleinfo.hd.tg.ToString();
        lbTH.text = roleinfo.hd.th.ToString();
        
        // The career name is stored in strCarrerName for ShowBaseInfo, and the backing sprite is
        // made 8 units wider than the text.
        lbCareer.text = strCarrerName = Singleton<ConfCareer>.Instance.GetCarreName(roleinfo.hd.th);
        spCareer.width = (int)lbCareer.width + 8;


        if (!lbCareer.gameObject.activeInHierarchy)
            lbCareer.gameObject.SetActive(true);

        if (!spCareer.gameObject.activeInHierarchy)
            spCareer.gameObject.SetActive(true);

        // Places lbCheck to the right of the career sprite: with spCareer at x 100 and width 60
        // and lbCheck 40 wide, x = 100 + 60 + 20 = 180.
        lbCheck.transform.localPosition = new Vector3(spCareer.transform.localPosition.x + spCareer.width + lbCheck.width / 2, lbCheck.transform.localPosition.y, lbCheck.transform.localPosition.z);

        if(!lbCheck.gameObject.activeInHierarchy)
            lbCheck.gameObject.SetActive(true);


        // 计算vpip  
        if (roleinfo.hd.th > 0)
        {
            // Integer percentage that truncates: vph 37 and th 120 give 3700 / 120 = 30. The th >
            // 0 guard avoids dividing by zero, and the coroutine is started by name so it animates
            // the label up to this value.
            int nVPIP = roleinfo.hd.vph * 100 / roleinfo.hd.th;
            StartCoroutine("lbVPLogic", nVPIP);
        }

        // 计算MWR
        if (roleinfo.hd.vph > 0)
        {
            // Ratio of won hands to voluntary hands as a fraction, e.g. wh 12 and vph 40 give 0.3;
            // it drives both the ring fill and the percentage text.
            float ftemp = roleinfo.hd.wh / (float)roleinfo.hd.vph;

            spWR.gameObject.SetActive(true);

            StartCoroutine("spWRRotationLogic", ftemp);
        }
        else
        {
            spWR.gameObject.SetActive(false);
            // With no voluntary hands the ring is hidden and its fill is reset to full, ready for
            // the next role.
            spWR.fillAmount = 1.0f;
        }
        
        int nPlayerVip = AvatarUtility.GetPlayerVip();
        // The same VIP test gates the sng block below and RusnVipInfo; at 201 or lower the figures
        // stay behind the peep panel until a reveal or a VIP change.
        if (nPlayerVip > 201)
        {
            goPeep.SetActive(false);

            lbWG.text = roleinfo.hd.wg.ToString();

            // Per-100-hands result, shown only once th reaches 100; integer maths truncates toward
            // zero, so tr -250 over th 400 gives -25000 / 400 = -62. The colour comes from tr
            // itself, so tr 5 over th 1000 shows "+0" in red.
            if (roleinfo.hd.th >= 100)
            {                
                lbR100.text = (roleinfo.hd.tr > 0 ? "+" : string.Empty) + (roleinfo.hd.tr * 100 / roleinfo.hd.th).ToString();
                lbR100.color = GetScoreNumDisplayColor(roleinfo.hd.tr);
            }

            lbTB.text = roleinfo.hd.tb.ToString();

            if (roleinfo.hd.tg > 0)
            {
                // Integer average of tb per game; the tg > 0 guard prevents division by zero, and
                // the label keeps "-" when there are no games.
                lbAB.text = (roleinfo.hd.tb / roleinfo.hd.tg).ToString();
            }

            lbTR.text = (roleinfo.hd.tr > 0 ? "+" : string.Empty) + roleinfo.hd.tr.ToString();
            lbTR.color = GetScoreNumDisplayColor(roleinfo.hd.tr);

            if (roleinfo.hd.tg > 0)
            {
                // Unlike lbTR, both the sign and the colour come from the truncated quotient, so
                // tr 5 over tg 10 shows "0" in grey.
                lbAR.text = ((roleinfo.hd.tr / roleinfo.hd.tg) > 0 ? "+" : string.Empty) + (roleinfo.hd.tr / roleinfo.hd.tg).ToString();
                lbAR.color = GetScoreNumDisplayColor(roleinfo.hd.tr / roleinfo.hd.tg);
            }
            
            if (roleinfo.hd.th > 0)
            {
                // nvpip is worked out here only so AnalysisPFR can classify npfr against it; both
                // are truncated integer percentages of th.
                int nvpip = roleinfo.hd.vph * 100 / roleinfo.hd.th;
                int npfr = roleinfo.hd.pbh * 100 / roleinfo.hd.th;

                lbPFR.text = string.Format("{0}%", npfr);
                lbPFR.color = UIAnalysisStyle.ePFRColor[((int)UIAnalysisStyle.AnalysisPFR(npfr, nvpip))];
            }

            if (roleinfo.hd.cn > 0)
            {
                // Bets plus raises per call with one decimal: bn 30, rn 12 and cn 20 give 42 / 20
                // = 2.1; the cn > 0 guard prevents division by zero.
                float fafvalue = (roleinfo.hd.bn + roleinfo.hd.rn) / (float)roleinfo.hd.cn;
                lbAF.text = string.Format("{0:f1}", fafvalue);
                lbAF.color = UIAnalysisStyle.eAFColor[((int)UIAnalysisStyle.AnalysisAF(fafvalue))];
            }

            // The hd 3-bet rate uses nth as its denominator, which is tested first; a result that
            // rounds to zero or below shows "-" and keeps the previous colour. For example prbh 7
            // over nth 90 gives 7.77…, which the helper cuts to one decimal.
            if (roleinfo.hd.nth == 0)
            {
                lb3Bet.text = "-";
            }
            else
            {
                float f3bet = AvatarUtility.GetFloatKeepOneDecimals(roleinfo.hd.prbh * 100.0f / ((float)roleinfo.hd.nth));
                if (f3bet <= 0)
                {
                    lb3Bet.text = "-";
                }
                else
                {
                    lb3Bet.text = f3bet.ToString() + "%";
                    lb3Bet.color = UIAnalysisStyle.ThreeBetColor[((int)UIAnalysisStyle.Analysis3Bet(f3bet))];
                }
            }

            // The c-bet rate is fcbh as a percentage of pfbh, handled the same way: a zero
            // denominator or a non-positive result shows "-".
            if (roleinfo.hd.pfbh == 0)
            {
                lbCBet.text = "-";
            }
            else
            {
                float fcbet = AvatarUtility.GetFloatKeepOneDecimals(roleinfo.hd.fcbh * 100.0f / ((float)roleinfo.hd.pfbh));
                if (fcbet <= 0)
                {
                    lbCBet.text = "-";
                }
                else
                {
                    lbCBet.text = fcbet.ToString() + "%";
                    lbCBet.color = UIAnalysisStyle.CBetColor[(int)UIAnalysisStyle.AnalysisCBet(fcbet)];
                }
            }
        }
        else
        {
            // For non-VIP players the price comes from fee config entry 2; cost type 100001 shows
            // the gold sprite and checks gold, 100002 shows the diamond sprite and checks jewels,
            // and any other type leaves the sprite as it was and the button enabled.
            goPeep.SetActive(true);
            bool btrue = true;

            CFG_Fee cfg = Singleton<ConfFee>.Instance.GetCfgByID(2);
            if (cfg.iCostType == 100001)
            {
                spCost.spriteName = "gold";
                if (cfg.iNum > AvatarUtility.GetPlayerGold())
                    btrue = false;
            }
            else if (cfg.iCostType == 100002)
            {
                spCost.spriteName = "diamond";
                if (cfg.iNum > AvatarUtility.GetPlayerJewel())
                    btrue = false;
            }

            lbPeepPrice.text = cfg.iNum.ToString();
            // The peep button is disabled when the price is higher than the player's balance of
            // the chosen currency.
            btnPeep.isEnabled = btrue;
        }


        // sng
        lbTG_sng.text = roleinfo.sng.tg.ToString();
        // The sng block runs whenever roleexploits is non-null, whatever the state of the hd
        // block, and follows the same pattern with the sng counters.
        lbTH_sng.text = roleinfo.sng.th.ToString();

        // 计算vpip  
        if (roleinfo.sng.th > 0)
        {
            // Truncated integer percentage, as in the hd block, animated on the sng label.
            int nVPIP = roleinfo.sng.vph * 100 / roleinfo.sng.th;
            StartCoroutine("lbVPLogic_sng", nVPIP);
        }

        // 计算MWR
        if (roleinfo.sng.vph > 0)
        {
            float ftemp = roleinfo.sng.wh / (float)roleinfo.sng.vph;

            spWR_sng.gameObject.SetActive(true);

            StartCoroutine("spWRRotationLogic_sng", ftemp);
        }
        else
        {
            spWR_sng.gameObject.SetActive(false);
            spWR_sng.fillAmount = 1.0f;
        }
        
        // The VIP test is repeated for the sng block so that both peep panels follow the same
        // rule.
        if (nPlayerVip > 201)
        {
            goPeepSNG.SetActive(false);
            
            // The sng WG label shows tb, and the icon beside it is moved to 5 units left of the
            // label's left edge: a label at x 200 that is 80 wide puts the icon at 200 - 40 - 5 =
            // 155.
            lbWG_sng.text = roleinfo.sng.tb.ToString();
            
            spWG_sng.gameObject.transform.localPosition = new Vector3(lbWG_sng.gameObject.transform.localPosition.x - lbWG_sng.width / 2 - 5,
                spWG_sng.gameObject.transform.localPosition.y, spWG_sng.gameObject.transform.localPosition.z);

            // The R100 slot shows the first, second and third counts joined by slashes, e.g.
            // "3/1/0".
            lbR100_sng.text = roleinfo.sng.first  + "/" + roleinfo.sng.second + "/" + roleinfo.sng.third;
            
            if (roleinfo.sng.tg > 0)
            {
                // In the sng block lbAB_sng shows the integer average tr per game and lbAR_sng
                // shows ft; the "+" prefix follows tr while the colour follows the quotient.
                lbAB_sng.text = (roleinfo.sng.tr > 0 ? "+" : string.Empty) + (roleinfo.sng.tr / roleinfo.sng.tg).ToString();
                lbAB_sng.color = GetScoreNumDisplayColor(roleinfo.sng.tr / roleinfo.sng.tg);
            }
            
            lbAR_sng.text = roleinfo.sng.ft.ToString();
            
            if (roleinfo.sng.th > 0)
            {
                int nvpip = roleinfo.sng.vph * 100 / roleinfo.sng.th;
                int npfr = roleinfo.sng.pbh * 100 / roleinfo.sng.th;

                lbPFR_sng.text = string.Format("{0}%", npfr);
                lbPFR_sng.color = UIAnalysisStyle.ePFRColor[((int)UIAnalysisStyle.AnalysisPFR(npfr, nvpip))];
            }
            
            if (roleinfo.sng.cn > 0)
            {
                float fafvalue = (roleinfo.sng.bn + roleinfo.sng.rn) / (float)roleinfo.sng.cn;
                lbAF_sng.text = string.Format("{0:f1}", fafvalue);
                lbAF_sng.color = UIAnalysisStyle.eAFColor[((int)UIAnalysisStyle.AnalysisAF(fafvalue))];
            }
            
            // Here the 3-bet denominator is th, the total sng hands, which is tested for zero
            // first.
            if (roleinfo.sng.th == 0)
            {
                lb3Bet_sng.text = "-";
            }
            else
            {
                float f3bet = AvatarUtility.GetFloatKeepOneDecimals(roleinfo.sng.prbh * 100.0f / ((float)roleinfo.sng.th));
                if (f3bet <= 0)
                {
                    lb3Bet_sng.text = "-";
                }
                else
                {
                    lb3Bet_sng.text = f3bet.ToString() + "%";
                    lb3Bet_sng.color = UIAnalysisStyle.ThreeBetColor[((int)UIAnalysisStyle.Analysis3Bet(f3bet))];
                }
            }
            
            if (roleinfo.sng.pfbh == 0)
            {
                lbCBet_sng.text = "-";
            }
            else
            {
                float fcbet = AvatarUtility.GetFloatKeepOneDecimals(roleinfo.sng.fcbh * 100.0f / ((float)roleinfo.sng.pfbh));
                if (fcbet <= 0)
                {
                    lbCBet_sng.text = "-";
                }
                else
                {
                    lbCBet_sng.text = fcbet.ToString() + "%";
                    lbCBet_sng.color = UIAnalysisStyle.CBetColor[(int)UIAnalysisStyle.AnalysisCBet(fcbet)];
                }
            }
        }
        else
        {
            goPeepSNG.SetActive(true);
            bool btrue = true;

            // The sng peep uses the same fee entry 2 and the same currency checks as the hd peep.
            CFG_Fee cfg = Singleton<ConfFee>.Instance.GetCfgByID(2);
            if (cfg.iCostType == 100001)
            {
                spCostSNG.spriteName = "gold";
                if (cfg.iNum > AvatarUtility.GetPlayerGold())
                    btrue = false;
            }
            else if (cfg.iCostType == 100002)
            {
                spCostSNG.spriteName = "diamond";
                if (cfg.iNum > AvatarUtility.GetPlayerJewel())
                    btrue = false;
            }

            lbPeepPriceSNG.text = cfg.iNum.ToString();
            btnPeepSNG.isEnabled = btrue;
        }
    }


    /// <summary>
    /// Counts the label up from 0 to vpip in equal per-frame steps. A step of zero or less, from
    /// vpip 0 or a targetFrameRate of -1, writes the final value at once and stops.
    /// </summary>
    System.Collections.IEnumerator lbVPLogic(int vpip)
    {
        float fnum = 0.0f;
        float fspeed =  vpip / (AnimTime * Application.targetFrameRate);
        if (fspeed <= 0)
        {
            lbVPIP.text = string.Format("{0}%", vpip);
            yield break;
        }

        while (fnum < vpip)
        {
            // Clamping the last step makes the final frame show exactly vpip rather than
            // overshooting it.
            if (fnum + fspeed >= vpip)
                fnum = vpip;
            else
            {
                fnum += fspeed;
            }
            lbVPIP.text = string.Format("{0}%", (int)fnum);
            // Yields once per frame, so the label changes at most once each frame.
            yield return new WaitForEndOfFrame();
        }
    }


    /// <summary>
    /// Animates the ratio from 0 to ftemp while mapping it onto the ring: fill = 0.08 + ratio *
    /// 0.84, so ratios 0 to 1 cover fills 0.08 to 0.92, and ftemp 0.5 gives fill 0.5 and "50%". The
    /// instant path for a non-positive step sets fill and text but leaves the rotation as it was.
    /// </summary>
    System.Collections.IEnumerator spWRRotationLogic(float ftemp)
    {
        float angle = 0.0f;

        float fspeed = ftemp / (AnimTime * Application.targetFrameRate);
        float fill = 0.0f;
        float fZ = 0.0f;

        if (fspeed <= 0)
        {
            fill = 0.08f + ftemp * 0.84f;
            lbWR.text = string.Format("{0:f0}%", ftemp * 100.0f);
            spWR.fillAmount = fill;

            yield break;
        }

        while (angle < ftemp)
        {
            if (angle + fspeed >= ftemp)
                angle = ftemp;
            else
            {
                angle += fspeed;
            }

            fill = 0.08f + angle * 0.84f;
            lbWR.text = string.Format("{0:f0}%", angle * 100.0f);

            spWR.fillAmount = fill;

            // Rotates the ring together with its fill: for fill 0.5, (100 - 50 - 13 + 3) * 3.6 =
            // 144, and -(180 - 144) gives fZ = -36.
            fZ = -(180.0f - (100 - fill * 100 - 13 + (0.06f) * fill * 100) * 3.6f);

            spWR.gameObject.transform.localRotation = Quaternion.Euler(spWR.gameObject.transform.localRotation.x, spWR.gameObject.transform.localRotation.y, fZ);

            yield return new WaitForEndOfFrame();
        }
    }


    /// <summary>
    /// Same count-up as lbVPLogic, writing to the sng label.
    /// </summary>
    System.Collections.IEnumerator lbVPLogic_sng(int vpip)
    {
        float fnum = 0.0f;
        float fspeed = vpip / (AnimTime * Application.targetFrameRate);
        if (fspeed <= 0)
        {
            lbVPIP_sng.text = string.Format("{0}%", vpip);
            yield break;
        }

        while (fnum < vpip)
        {
            if (fnum + fspeed >= vpip)
                fnum = vpip;
            else
            {
                fnum += fspeed;
            }
            lbVPIP_sng.text = string.Format("{0}%", (int)fnum);
            yield return new WaitForEndOfFrame();
        }
    }


    /// <summary>
    /// Same ring animation and formulas as spWRRotationLogic, applied to the sng ring and label.
    /// </summary>
    System.Collections.IEnumerator spWRRotationLogic_sng(float ftemp)
    {
        float angle = 0.0f;

        float fspeed = ftemp / (AnimTime * Application.targetFrameRate);
        float fill = 0.0f;
        float fZ = 0.0f;

        if (fspeed <= 0)
        {
            fill = 0.08f + ftemp * 0.84f;
            lbWR_sng.text = string.Format("{0:f0}%", ftemp * 100.0f);
            spWR_sng.fillAmount = fill;

            yield break;
        }

        while (angle < ftemp)
        {
            if (angle + fspeed >= ftemp)
                angle = ftemp;
            else
            {
                angle += fspeed;
            }

            fill = 0.08f + angle * 0.84f;
            lbWR_sng.text = string.Format("{0:f0}%", angle * 100.0f);

            spWR_sng.fillAmount = fill;

            fZ = -(180.0f - (100 - fill * 100 - 13 + (0.06f) * fill * 100) * 3.6f);

            spWR_sng.gameObject.transform.localRotation = Quaternion.Euler(spWR_sng.gameObject.transform.localRotation.x, 
                spWR_sng.gameObject.transform.localRotation.y, fZ);

            yield return new WaitForEndOfFrame();
        }
    }


    /// <summary>
    /// Builds the career list and base-info panel only once per loaded role; ClearData re-arms
    /// this.
    /// </summary>
    public void OnClickCheckCareer()
    {
        if (isShowCarrer == false)
        {
            OnShowCareer();
            ShowBaseInfo();
        }
    }


    /// <summary>
    /// Reads only cached fields, so it shows whatever role SetAnalysisData loaded last.
    /// </summary>
    void ShowBaseInfo()
    {
        if (PortraitTwo)
        {
            PortraitTwo.SetPortrait(m_icon, m_id);
        }

        lbRoleName.text = m_name;
        lbRoleID.text = "ID:" + m_id.ToString();
        lbCarrerTips.text = strCarrerName;
        spCarrerTips.width = (int)lbCarrerTips.width + 8;

        // 城市获取
        lbCity.text = Singleton<ConfCity>.Instance.GetCityName(iCity);

        // When TagDef.isLimit is set and isTestInLimit is not, the sex icon is hidden and not
        // placed.
        if (TagDef.isLimit && !TagDef.isTestInLimit)
        {
            spSex.gameObject.SetActive(false);
        }
        else
        {
            spSex.gameObject.SetActive(true);
            // 性别获取
            bool bman = isMan;
            if (bman)
            {
                spSex.spriteName = "male";
            }
            else
            {
                spSex.spriteName = "female";
            }

            float fwidth = lbRoleName.width;
            // Places the sex icon right of the name: name x + half the name width + the icon
            // width.
            spSex.transform.localPosition = new Vector3(lbRoleName.transform.localPosition.x + fwidth / 2 + spSex.width, spSex.transform.localPosition.y, spSex.transform.localPosition.z);
        }
    }


    /// <summary>
    /// Rebuilds the career rows from ConfCareer and compares each threshold with the hd hand count
    /// th. Every reached threshold gets a "reached" row; the first unreached one gets a progress
    /// bar, and the loop then breaks, so later thresholds get no row. Progress is measured from the
    /// previous threshold: with thresholds 100 and 500 and th 300, the second row shows (300 - 100)
    /// / (500 - 100) = 50%.
    /// </summary>
    void OnShowCareer()
    {
        if (goCareer)
            goCareer.SetActive(true);

        if (uiCareerItem)
            uiCareerItem.SetActive(false);

        // clear old
        foreach (GameObject lst in lstGo)
        {
            // Unity's null check also skips rows that were already destroyed elsewhere.
            if (null != lst)
                Destroy(lst);
        }
        lstGo.Clear();

        // add new
        int nOldValue = 0;
        List<CFG_Career> lstCareer = Singleton<ConfCareer>.Instance.GetCareerConf();
        if (null == lstCareer)
            return;

        bool bDoing = false;
        for (int i = 0; i < lstCareer.Count; ++i)
        {
            CFG_Career cfg = lstCareer[i];
            if (null == cfg)
                continue;

            GameObject newUIObj = GameObject.Instantiate(uiCareerItem) as GameObject;
            // The four-digit index prefix gives names that sort in config order, e.g. index 3
            // becomes "0003" followed by the template name.
            newUIObj.name = string.Format("{0:D4}", i) + newUIObj.name;

            // After reparenting under the grid, the local transform is reset so each copy starts
            // at the grid origin at unit scale until Reposition lays it out.
            newUIObj.transform.parent = tbItem.transform;
            newUIObj.transform.localPosition = Vector3.zero;
            newUIObj.transform.localRotation = Quaternion.identity;
            newUIObj.transform.localScale = Vector3.one;
            newUIObj.SetActive(true);

            UIAnalysisCareer_Item controller = newUIObj.GetComponent<UIAnalysisCareer_Item>();

            if (controller != null)
            {
                controller.lbTitle.text = cfg.m_title;
                controller.lbHands.text = cfg.m_desc;

                if (cfg.m_gold > 0)
                {
                    controller.goGold.SetActive(true);
                    controller.lbGold.text = cfg.m_gold.ToString();
                }
                else
                    controller.goGold.SetActive(false);


                if (cfg.m_diamond > 0)
                {
                    controller.goDiamond.SetActive(true);
                    controller.lbDiamond.text = cfg.m_diamond.ToString();
                }
                else
                    controller.goDiamond.SetActive(false);

                if (cfg.m_Vip > 0)
                {
                    controller.goVip.SetActive(true);

                    CFG_Shop table = Singleton<ConfStore>.Instance.GetShopItem(cfg.m_Vip);
                    if (table != null)
                    {
                        controller.usVip.spriteName = table.m_Icon;
                    }
                    controller.lbVip.text = cfg.m_Vip_Time + " " + StringUtility.Localize(20000080, "天");
                }
                else
                    controller.goVip.SetActive(false);

                // Reached rows hide the progress widgets and tips and show the localized "reached"
                // text in cComplete.
                if (m_roleinfo.hd.th >= cfg.m_hands)
                {
                    controller.goDoing.SetActive(false);
                    controller.lbState.gameObject.SetActive(true);
                    controller.lbState.text = StringUtility.Localize(40010055, "已达成!");
                    controller.lbState.color = cComplete;
                    controller.goTips.SetActive(false);

                    lstGo.Add(newUIObj);
                }
                else
                {
                    if (false == bDoing)
                    {
                        controller.goDoing.SetActive(true);
                        controller.lbState.gameObject.SetActive(false);

                        // The ratio is the progress between the previous threshold (nOldValue) and
                        // this one, so it also sets the bar's fillAmount in the 0 to 1 range.
                        float fvalue = (float)(m_roleinfo.hd.th - nOldValue) / (float)(cfg.m_hands - nOldValue);

                        controller.lbDoing.text = string.Format("{0:F0}", fvalue * 100) + "%";
                        controller.lbDoing.color = cComplete;
                        controller.spDoing.fillAmount = fvalue;
                        controller.goTips.SetActive(true);
                        bDoing = true;
                        
                        lstGo.Add(newUIObj);
                        break;
                    }
                    else
                    {
                        controller.goDoing.SetActive(false);
                        controller.lbState.gameObject.SetActive(true);
                        controller.lbState.text = StringUtility.Localize(40010056, "进行中!");
                        controller.lbState.color = cDoing;
                        controller.goTips.SetActive(false);

                        lstGo.Add(newUIObj);
                    }
                }
            }
            
            // Entries skipped as null do not update nOldValue, so the next row measures its
            // progress from the last non-null threshold.
            nOldValue = cfg.m_hands;
        }

        // The GameFramework object is looked up by name, and its UIAnim receives the row count,
        // the grid and the NoneInfo object.
        GameObject uiManager = GameObject.Find("GameFramework");
        UIAnim uiAnim = uiManager.GetComponent<UIAnim>();
        uiAnim.UpdateNoneObj(lstGo.Count, tbItem, NoneInfo);

        // Reposition runs after every row is added, so the grid lays out the whole list in one
        // pass.
        tbItem.Reposition();

        isShowCarrer = true;
    }


    /// <summary>
    /// Opens the style form and hands it the cached role data and the current game type, so it
    /// follows the slider position.
    /// </summary>
    public void OnClickAnalysisStyle()
    {
        UIAnalysisStyle style = UIFormManager.OpenForm<UIAnalysisStyle>(UILayerType.LATER_UP
             , ShowHideDirection.right_in
             , ShowHideDirection.none, UIAnchorType.CENTER, true);
        if (style != null)
        {
            style.ClearData();
            style.SetAnalysisStyleData(m_name, m_id, m_icon, m_roleinfo, curGameType);
        }
    }

    /// <summary>
    /// Widgets of the base-info panel, filled by ShowBaseInfo.
    /// </summary>
    public UIPortraitComponent PortraitTwo;
    public UILabel lbCarrerTips;
    public UISprite spCarrerTips;
    public UILabel lbRoleName;
    public UISprite spSex;
    public UILabel lbRoleID;
    public UILabel lbCity;

    public UISlider sdGameType;
    public UILabel lbNormal;
    public UILabel lbSNG;
    public UILabel lbMTT;
    public GameObject goTips1;
    public GameObject goTips2;

    /// <summary>
    /// Decide whether the SNG and MTT slider positions can be chosen; as set here SNG is open and
    /// MTT is not, so releasing at the MTT end snaps back to SNG.
    /// </summary>
    bool bOpenMTT = false;
    bool bOpenSNG = true;

    /// <summary>
    /// Label colours for the chosen tab, a selectable tab and a closed tab.
    /// </summary>
    Color cChoose = new Color(83 / 255.0f, 191 / 255.0f, 226 / 255.0f);
    Color cNotChoose = new Color(154 / 255.0f, 154 / 255.0f, 154 / 255.0f);
    Color cNotOpen = new Color(80 / 255.0f, 80 / 255.0f, 80 / 255.0f);

    /// <summary>
    /// The game type shown at the moment; the Reset methods read it to pick an animation before
    /// they overwrite it.
    /// </summary>
    GameProtocol.MatchType curGameType = GameProtocol.MatchType.MT_TD;
    /// <summary>
    /// Slider bands: below 0.25 is normal, below 0.75 is SNG and anything higher is MTT; 0.5 is
    /// SNG's rest position and the point where the tips switch.
    /// </summary>
    float fsdValue1 = 0.25f;
    float fsdValue2 = 0.75f;
    float fsdValueSNG = 0.5f;

    /// <summary>
    /// Set to false by the Reset methods before they write sdGameType.value, so the next
    /// OnChooseGameType call returns early once and re-arms the flag.
    /// </summary>
    bool bChangeGameTypeSlider = true;
    /// <summary>
    /// On Android the Escape key acts as back unless the share window is open. A gesture flag on
    /// UISystem is used up as a back action only while the slider is not pressed, and the flag is
    /// cleared first so it triggers once.
    /// </summary>
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if(Input.GetKeyDown(KeyCode.Escape))
            {
                if (!UIShare.IsOpened())
                {
                    OnBack();
                }
            }
        }

        if (!UICamera.IsPressed(sdGameType.gameObject))
        {
            UISystem uis = UnityEngine.Object.FindObjectOfType<UISystem>();
            if (uis && uis.isGesture)
            {
                uis.isGesture = false;
                OnBack();
            }
        }
    }

    /// <summary>
    /// Static, so they are shared by every UIAnalysis instance; set when a block is revealed and
    /// cleared by SetAnalysisData.
    /// </summary>
    public static bool bPeepHDdate = false;
    public static bool bPeepSNGdate = false;
    /// <summary>
    /// When goCareer's local x is below 600, back is sent to goBackBtn's OnClick instead; otherwise
    /// the form closes sliding right and is marked for destruction.
    /// </summary>
    public override void OnBack()
    {
        if (goCareer.transform.localPosition.x < 600)
        {
            if (goBackBtn)
                goBackBtn.SendMessage("OnClick");
        }
        else
        {
            mDirection = ShowHideDirection.right_out;
            isDestroy = true;
            OnClose();
            // Guarded because _OnHide may already have removed the listener.
            if (Singleton<FriendMgr>.Instance.IsHaveListener(this))
                Singleton<FriendMgr>.Instance.RemoveListener(this);
        }
    }

    // 分享截图
    public void OnClickShare()
    {
        // 截图
        ScreenShotUtility.ScreenShotToBytes1(goShowSreenShot, new ScreenShotUtility.GetBytesCallBack(GetBytesCallBack), spBg.height, spBg.transform.localPosition.y, 640);
    }


    /// <summary>
    /// Receives the screenshot bytes and opens the share window as a picture share with a localized
    /// title.
    /// </summary>
    public void GetBytesCallBack(byte[] btyes)
    {
        // 分享
        UIShare.OpenShareWnd(SHARE_TYPE.ST_PIC, StringUtility.Localize(50070020, "德友圈-数据分析"), string.Empty, "http://www.share.example", btyes, "UIAnalysis");
    }


    /// <summary>
    /// Highlights the tab under the current slider value while dragging; a closed SNG or MTT band
    /// returns before any colour changes, leaving the previous highlight. The tips then follow the
    /// value: below 0.5 shows goTips2, above shows goTips1, and exactly 0.5 shows neither.
    /// </summary>
    public void OnChooseGameType()
    {
        if (!bChangeGameTypeSlider)
        {
            bChangeGameTypeSlider = true;
            return;
        }
        if(sdGameType.value < fsdValue1)
        {
            lbNormal.color = cChoose;
            lbSNG.color = bOpenSNG ? cNotChoose : cNotOpen;
            lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
            lbNormal.effectStyle = UILabel.Effect.Outline8;
            lbSNG.effectStyle = UILabel.Effect.None;
            lbMTT.effectStyle = UILabel.Effect.None;
        }
        else if (sdGameType.value < fsdValue2)
        {
            if (!bOpenSNG)
                return;
            lbNormal.color = cNotChoose;
            lbSNG.color = cChoose;
            lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
            lbNormal.effectStyle = UILabel.Effect.None;
            lbSNG.effectStyle = UILabel.Effect.Outline8;
            lbMTT.effectStyle = UILabel.Effect.None;
        }
        else
        {
            if (!bOpenMTT)
                return;
            lbNormal.color = cNotChoose;
            lbSNG.color = cNotChoose;
            lbMTT.color = cChoose;
            lbNormal.effectStyle = UILabel.Effect.None;
            lbSNG.effectStyle = UILabel.Effect.None;
            lbMTT.effectStyle = UILabel.Effect.Outline8;
        }

        if(sdGameType.value < fsdValueSNG)
        {
            goTips1.SetActive(false);
            goTips2.SetActive(true);
        }
        else if (sdGameType.value > fsdValueSNG)
        {
            goTips1.SetActive(true);
            goTips2.SetActive(false);
        }
        else
        {
            goTips1.SetActive(false);
            goTips2.SetActive(false);
        }
    }


    public void OnEndGameTypeChoose()
    {
        // On release the slider snaps to a rest position: an exact 0 resets at once, and every
        // other case resets through Invoke after 0.05 s. A closed MTT band falls back to SNG, and
        // to 0 if SNG is closed too.
        if(sdGameType.value == 0.0f)
        {
            // 普通场，回弹到0
            ResetGameTypeSlideerToZero();
        }
        else if(sdGameType.value < fsdValue1)
        {
            // 回弹到0
            Invoke("ResetGameTypeSlideerToZero", 0.05f);
        }
        else if (sdGameType.value < fsdValue2)
        {
            // 回弹到SNG
            if(!bOpenSNG)
                Invoke("ResetGameTypeSlideerToZero", 0.05f);
            else
                Invoke("ResetGameTypeSlideerToSNG", 0.05f);
        }
        else if(sdGameType.value <= 1.0f)
        {
            // 回弹到1
            if(!bOpenMTT)
            {
                // 回弹到SNG，SNG关闭的话， 回到0
                if(!bOpenSNG)
                    Invoke("ResetGameTypeSlideerToZero", 0.05f);
                else
                    Invoke("ResetGameTypeSlideerToSNG", 0.05f);
            }
            else
            {
                // 锦标赛打开的话，回弹到1
                Invoke("ResetGameTypeSlideerToOne", 0.05f);
            }
        }
    }


    /// <summary>
    /// The flag is cleared before the value is written so the change handler is skipped.
    /// Anim_Analysis2 plays only when leaving SNG, which is why curGameType is updated last.
    /// </summary>
    private void ResetGameTypeSlideerToZero()
    {
        bChangeGameTypeSlider = false;
        sdGameType.value = 0.0f;

        // 播放动画
        if(curGameType == GameProtocol.MatchType.MT_SNG)
        {
            Animation anim = goShowSreenShot.GetComponent<Animation>();
            if (anim)
            {
                anim.Play("Anim_Analysis2");
            }
        }

        curGameType = GameProtocol.MatchType.MT_TD;
    }


    /// <summary>
    /// Sets the label styles directly because the OnChooseGameType call that follows is skipped.
    /// Anim_Analysis1 plays only when coming from MT_TD, so moving from MTT to SNG plays no
    /// animation.
    /// </summary>
    private void ResetGameTypeSlideerToSNG()
    {
        lbNormal.color = cNotChoose;
        lbSNG.color = cChoose;
        lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
        lbNormal.effectStyle = UILabel.Effect.None;
        lbSNG.effectStyle = UILabel.Effect.Outline8;
        lbMTT.effectStyle = UILabel.Effect.None;

        bChangeGameTypeSlider = false;
        sdGameType.value = fsdValueSNG;

        // 播放动画
        if (curGameType == GameProtocol.MatchType.MT_TD)
        {
            Animation anim = goShowSreenShot.GetComponent<Animation>();
            if (anim)
            {
                anim.Play("Anim_Analysis1");
            }
        }

        curGameType = GameProtocol.MatchType.MT_SNG;
    }

    /// <summary>
    /// Moves the slider to MTT without changing labels or playing an animation.
    /// </summary>
    private void ResetGameTypeSlideerToOne()
    {
        bChangeGameTypeSlider = false;
        sdGameType.value = 1.0f;
        curGameType = GameProtocol.MatchType.MT_MTT;
    }


    /// <summary>
    /// Shows a wait block, then sends the hd reveal request; the labels are filled only when
    /// OnConsumePropRes is called with the matching type.
    /// </summary>
    public void OnClickPeepHdGame()
    {
        UIWaitBlock.ShowUI("...", 8);

        GameProtocol.ConsumeProp_Req req = new GameProtocol.ConsumeProp_Req();
        req.type = GameProtocol.ConsumeWealthType.COOMMO_NDATA_COUNTS_TAKE_A_LOOK_TYPE;
        NetUtility.Send(req);        
    }

    public void OnClickPeepSngGame()
    {
        UIWaitBlock.ShowUI("...", 8);

        GameProtocol.ConsumeProp_Req req = new GameProtocol.ConsumeProp_Req();
        req.type = GameProtocol.ConsumeWealthType.SNG_NDATA_COUNTS_TAKE_A_LOOK_TYPE;
        NetUtility.Send(req);
    }

    /// <summary>
    /// Fills the labels of one block from the cached m_roleinfo with the same maths as the VIP
    /// branch of SetAnalysisData, and sets that block's static reveal flag. It needs an earlier
    /// SetAnalysisData with a non-null roleexploits.
    /// </summary>
    public void OnConsumePropRes(GameProtocol.ConsumeWealthType ctype)
    {
        GameProtocol.RoleExploits roleinfo = m_roleinfo;

        if(ctype == GameProtocol.ConsumeWealthType.SNG_NDATA_COUNTS_TAKE_A_LOOK_TYPE)
        {
            bPeepSNGdate = true;
            goPeepSNG.SetActive(false);

            lbWG_sng.text = roleinfo.sng.tb.ToString();

            spWG_sng.gameObject.transform.localPosition = new Vector3(lbWG_sng.gameObject.transform.localPosition.x - lbWG_sng.width / 2 - 5,
                spWG_sng.gameObject.transform.localPosition.y, spWG_sng.gameObject.transform.localPosition.z);

            lbR100_sng.text = roleinfo.sng.first + "/" + roleinfo.sng.second + "/" + roleinfo.sng.third;

            if (roleinfo.sng.tg > 0)
            {
                lbAB_sng.text = (roleinfo.sng.tr > 0 ? "+" : string.Empty) + (roleinfo.sng.tr / roleinfo.sng.tg).ToString();
                lbAB_sng.color = GetScoreNumDisplayColor(roleinfo.sng.tr / roleinfo.sng.tg);
            }

            lbAR_sng.text = roleinfo.sng.ft.ToString();

            if (roleinfo.sng.th > 0)
            {
                int nvpip = roleinfo.sng.vph * 100 / roleinfo.sng.th;
                int npfr = roleinfo.sng.pbh * 100 / roleinfo.sng.th;

                lbPFR_sng.text = string.Format("{0}%", npfr);
                lbPFR_sng.color = UIAnalysisStyle.ePFRColor[((int)UIAnalysisStyle.AnalysisPFR(npfr, nvpip))];
            }

            if (roleinfo.sng.cn > 0)
            {
                float fafvalue = (roleinfo.sng.bn + roleinfo.sng.rn) / (float)roleinfo.sng.cn;
                lbAF_sng.text = string.Format("{0:f1}", fafvalue);
                lbAF_sng.color = UIAnalysisStyle.eAFColor[((int)UIAnalysisStyle.AnalysisAF(fafvalue))];
            }

            if (roleinfo.sng.th == 0)
            {
                lb3Bet_sng.text = "-";
            }
            else
            {
                float f3bet = AvatarUtility.GetFloatKeepOneDecimals(roleinfo.sng.prbh * 100.0f / ((float)roleinfo.sng.th));
                if (f3bet <= 0)
                {
                    lb3Bet_sng.text = "-";
                }
                else
                {
                    lb3Bet_sng.text = f3bet.ToString() + "%";
                    lb3Bet_sng.color = UIAnalysisStyle.ThreeBetColor[((int)UIAnalysisStyle.Analysis3Bet(f3bet))];
                }
            }

            if (roleinfo.sng.pfbh == 0)
            {
                lbCBet_sng.text = "-";
            }
            else
            {
                float fcbet = AvatarUtility.GetFloatKeepOneDecimals(roleinfo.sng.fcbh * 100.0f / ((float)roleinfo.sng.pfbh));
                if (fcbet <= 0)
                {
                    lbCBet_sng.text = "-";
                }
                else
                {
                    lbCBet_sng.text = fcbet.ToString() + "%";
                    lbCBet_sng.color = UIAnalysisStyle.CBetColor[(int)UIAnalysisStyle.AnalysisCBet(fcbet)];
                }
            }
        }
        else if(ctype == GameProtocol.ConsumeWealthType.COOMMO_NDATA_COUNTS_TAKE_A_LOOK_TYPE)
        {
            // The hd reveal hides the peep panel and writes the same figures, guards and colours
            // as the VIP path of SetAnalysisData.
            goPeep.SetActive(false);
            lbWG.text = roleinfo.hd.wg.ToString();
            bPeepHDdate = true;
            if (roleinfo.hd.th >= 100)
            {
                lbR100.text = (roleinfo.hd.tr > 0 ? "+" : string.Empty) + (roleinfo.hd.tr * 100 / roleinfo.hd.th).ToString();
                lbR100.color = GetScoreNumDisplayColor(roleinfo.hd.tr);
            }

            lbTB.text = roleinfo.hd.tb.ToString();

            if (roleinfo.hd.tg > 0)
            {
                lbAB.text = (roleinfo.hd.tb / roleinfo.hd.tg).ToString();
            }

            lbTR.text = (roleinfo.hd.tr > 0 ? "+" : string.Empty) + roleinfo.hd.tr.ToString();
            lbTR.color = GetScoreNumDisplayColor(roleinfo.hd.tr);

            if (roleinfo.hd.tg > 0)
            {
                lbAR.text = ((roleinfo.hd.tr / roleinfo.hd.tg) > 0 ? "+" : string.Empty) + (roleinfo.hd.tr / roleinfo.hd.tg).ToString();
                lbAR.color = GetScoreNumDisplayColor(roleinfo.hd.tr / roleinfo.hd.tg);
            }

            if (roleinfo.hd.th > 0)
            {
                int nvpip = roleinfo.hd.vph * 100 / roleinfo.hd.th;
                int npfr = roleinfo.hd.pbh * 100 / roleinfo.hd.th;

                lbPFR.text = string.Format("{0}%", npfr);
                lbPFR.color = UIAnalysisStyle.ePFRColor[((int)UIAnalysisStyle.AnalysisPFR(npfr, nvpip))];
            }

            if (roleinfo.hd.cn > 0)
            {
                float fafvalue = (roleinfo.hd.bn + roleinfo.hd.rn) / (float)roleinfo.hd.cn;
                lbAF.text = string.Format("{0:f1}", fafvalue);
                lbAF.color = UIAnalysisStyle.eAFColor[((int)UIAnalysisStyle.AnalysisAF(fafvalue))];
            }

            if (roleinfo.hd.nth == 0)
            {
                lb3Bet.text = "-";
            }
            else
            {
                float f3bet = AvatarUtility.GetFloatKeepOneDecimals(roleinfo.hd.prbh * 100.0f / ((float)roleinfo.hd.nth));
                if (f3bet <= 0)
                {
                    lb3Bet.text = "-";
                }
                else
                {
                    lb3Bet.text = f3bet.ToString() + "%";
                    lb3Bet.color = UIAnalysisStyle.ThreeBetColor[((int)UIAnalysisStyle.Analysis3Bet(f3bet))];
                }
            }

            if (roleinfo.hd.pfbh == 0)
            {
                lbCBet.text = "-";
            }
            else
            {
                float fcbet = AvatarUtility.GetFloatKeepOneDecimals(roleinfo.hd.fcbh * 100.0f / ((float)roleinfo.hd.pfbh));
                if (fcbet <= 0)
                {
                    lbCBet.text = "-";
                }
                else
                {
                    lbCBet.text = fcbet.ToString() + "%";
                    lbCBet.color = UIAnalysisStyle.CBetColor[(int)UIAnalysisStyle.AnalysisCBet(fcbet)];
                }
            }
        }
    }

    /// <summary>
    /// Opens the shop in the upper layer, sliding in from the right, e.g. so the player can afford
    /// a reveal.
    /// </summary>
    public void OnClickOpenShop()
    {
        UIFormManager.OpenForm<UIShop>(UILayerType.LATER_UP, ShowHideDirection.right_in
             , ShowHideDirection.none, UIAnchorType.CENTER, true);
    }


    // 玩家VIP信息发生变更
    public void RusnVipInfo()
    {
        // Once the VIP level is above 201, fills each block not yet revealed by reusing
        // OnConsumePropRes without sending a request; the static flags stop a block from being
        // filled twice.
        if(AvatarUtility.GetPlayerVip() > 201)
        {
            // vip 大于201的时候，自动打开详细分析信息界面

            // sng
            if (!bPeepSNGdate)
                OnConsumePropRes(GameProtocol.ConsumeWealthType.SNG_NDATA_COUNTS_TAKE_A_LOOK_TYPE);

            // 普通场
            if(!bPeepHDdate)
                OnConsumePropRes(GameProtocol.ConsumeWealthType.COOMMO_NDATA_COUNTS_TAKE_A_LOOK_TYPE);
        }
    }
}
