/*
 * Shows a player's playing-style statistics (VPIP, PFR, AF, 3-bet and C-bet) from a RoleExploits
 * record for either normal (MT_TD) or SNG games. SetAnalysisStyleData computes each percentage or
 * ratio, grades it with the static Analysis* methods, and uses the grade as an index into parallel
 * colour, hex-colour, description and localization-key arrays. Everything beyond VPIP is shown
 * only when the player's VIP value is above 201 or a peep flag on UIAnalysis is set. ClearData
 * resets the text before reuse. Update closes the form on the Android back key or a UISystem
 * gesture.
 */
using UnityEngine;
using GameProtocol;
using ProtoBuf;

public class UIAnalysisStyle : UIForm
{
	/// <summary>
	/// Rebuilt on every SetAnalysisStyleData call and indexed by the integer value of the matching
	/// grade enum, so length and order must follow that enum; index 0 is empty.
	/// </summary>
	private string []eVPIPDesc;

	private string []ePFRDesc;

	private string []eAFDesc;
	
	/// <summary>
	/// Last grades computed by SetAnalysisStyleData, read again when building the combined
	/// VPIP/PFR/AF line in the same call.
	/// </summary>
	private ANALYSIS_VPIP_TYPE m_typeVPIP;
	private ANALYSIS_PFR_TYPE m_typePFR;
	private ANALYSIS_AF_TYPE m_typeAF;

	public UIPortraitComponent Portrait;

	public UILabel lbCreater;

	public UILabel lbID;

	/// <summary>
	/// VPIP/PFR/AF label
	/// </summary>
	public UILabel lbVPIP_PFR_AF;

	/// <summary>
	/// VPIP label
	/// </summary>
	public UILabel lbVPIP;

	/// <summary>
	/// VPIP descript label
	/// </summary>
	public UILabel lbVPIPStyle;

	/// <summary>
	/// PFR label
	/// </summary>
	public UILabel lbPFR;

	/// <summary>
	/// PFR descript label
	/// </summary>
	public UILabel lbPFRStyle;

	/// <summary>
	/// VPIP/PFR label
	/// </summary>
	public UILabel lbVPIP_PFR;

	/// <summary>
	/// AF label
	/// </summary>
	public UILabel lbAF;

	/// <summary>
	/// AF descript label
	/// </summary>
	public UILabel lbAFStyle;

	/// <summary>
	/// 3Bet label
	/// </summary>
	public UILabel lb3Bet;

	/// <summary>
	/// CBet label
	/// </summary>
	public UILabel lbCBet;

	/// <summary>
	/// 3Bet descript label
	/// </summary>
	public UILabel lb3BetDis;

	/// <summary>
	/// CBet descript label
	/// </summary>
	public UILabel lbCBetDis;

	/// <summary>
	/// total cbet 3bet label
	/// </summary>
	public UILabel lbTotalStyle;

	/// <summary>
	/// Set to the game-type caption by SetAnalysisStyleData and not touched by ClearData.
	/// </summary>
	public UILabel ul_GameType;
	/// <summary>
	/// vpip colors.
	/// </summary>
	private string []eVPIPColorStr = new string[]
	{
		"808080",
		"00ccff",
		"00ff00",
		"ffb04b",
		"ff0000"
	};
	/// <summary>
	/// pfr colors.
	/// </summary>
	private string []ePFRColorStr = new string[]
	{
		"808080",
		"00ff00",
		"007090",
		"ff0000",
		"00ccff"
	};

	/// <summary>
	/// af colors.
	/// </summary>
	private string []eAFColorStr = new string[]
	{
		"808080",
		"00ccff",
		"00ff00",
		"ff0000"
	};

	/// <summary>
	/// Indexed by the cast grade; the hex arrays above mirror these entries for inline text
	/// colouring.
	/// </summary>
	public static Color[] eVPIPColor = new Color[]
	{
		Color.gray,
		new Color(0f, 0.8f, 1f),
		Color.green,
		new Color(1f, 0.6901961f, 0.29411766f, 1f),
		Color.red
	};
	/// <summary>
	/// pfr grades.
	/// </summary>
	public static Color[] ePFRColor = new Color[]
	{
		Color.gray,
		Color.green,
		new Color(0f, 0.4392157f, 0.5647059f, 1f),
		Color.red,
		new Color(0f, 0.8f, 1f)
	};
	/// <summary>
	/// af grades.
	/// </summary>
	public static Color[] eAFColor = new Color[]
	{
		Color.gray,
		new Color(0f, 0.8f, 1f),
		Color.green,
		Color.red
	};
	/// <summary>
	/// bit3bet grades.
	/// </summary>
	public static Color[] ThreeBetColor = new Color[]
	{
		new Color(0f, 0.8f, 1f), //00ccff low
		Color.green, //00ff00 medium
		new Color(1f, 0.6901961f, 0.29411766f, 1f), //ffb04b higher
		Color.red //ff0000 high
	};

	/// <summary>
	/// cbet grades
	/// </summary>
	public static Color[] CBetColor = new Color[]
	{
		new Color(0f, 0.8f, 1f), //00ccff low
		Color.green, //00ff00 medium
		Color.red //ff0000 high
	};

	/// <summary>
	/// Hex counterparts of ThreeBetColor, used only in the combined 3BET/CBET line and indexed by
	/// Analysis3Bet's 0–3 result.
	/// </summary>
	private string[] bit3BetColor = new string[]
	{
		"00ccff", //low
		"00ff00", //medium
		"ffb04b", //higher
		"ff0000"  //high
	};

	/// <summary>
	/// Hex counterparts of CBetColor, indexed by AnalysisCBet's 0–2 result.
	/// </summary>
	private string[] bitCBetColor = new string[]
	{
		"00ccff", //low
		"00ff00", //medium
		"ff0000"  //high
	};

	/// <summary>
	/// Localization keys for the 3-bet description, one per Analysis3Bet result, so the length must
	/// stay 4.
	/// </summary>
	public static int[] ar3BetDis = new int[]
	{
		30030176,
		30030177,
		30030178,
		30030179
	};

	/// <summary>
	/// Localization keys for the C-bet description, one per AnalysisCBet result, so the length must
	/// stay 3.
	/// </summary>
	public static int[] arCBetDis = new int[]
	{
		30030180,
		30030181,
		30030182
	};

    void Start()
    {
    }

	/// <summary>
	/// Restores the placeholder text only; label colours, ul_GameType and the portrait keep
	/// whatever the previous data set them to.
	/// </summary>
	public void ClearData()
    {
        lbCreater.text = string.Empty;
        lbID.text = string.Empty;
		lbVPIP_PFR_AF.text = string.Empty;
		lbVPIP.text = "-";
		lbVPIPStyle.text = string.Empty;
		lbPFR.text = "-";
		lbVPIP_PFR.text = string.Empty;
		lbPFRStyle.text = string.Empty;
		lbAF.text = "-";
		lbAFStyle.text = string.Empty;
		lb3Bet.text = "-";
		lbCBet.text = "-";
		lb3BetDis.text = string.Empty;
		lbCBetDis.text = string.Empty;
        lbTotalStyle.text = string.Empty;
	}

	/// <summary>
	/// Name, ID and portrait are filled before the null check, so a null record leaves the
	/// statistic labels as they were; a game type other than MT_TD or MT_SNG also changes nothing
	/// below the header.
	/// </summary>
	public void SetAnalysisStyleData(string name, int id, int icon, RoleExploits re, MatchType curGameType)
    {
        eVPIPDesc = null;
        eVPIPDesc = new string[5];
        eVPIPDesc[0] = string.Empty;
        eVPIPDesc[1] = StringUtility.Localize(30030124, "翻牌前玩的非常紧");
        eVPIPDesc[2] = StringUtility.Localize(30030125, "翻牌前玩的较紧");
        eVPIPDesc[3] = StringUtility.Localize(30030126, "翻牌前玩的较松");
        eVPIPDesc[4] = StringUtility.Localize(30030127, "翻牌前玩的非常松");

        ePFRDesc = null;
        ePFRDesc = new string[5];
		ePFRDesc[0] = string.Empty;
        ePFRDesc[1] = StringUtility.Localize(30030128, "紧凶型");
        ePFRDesc[2] = StringUtility.Localize(30030129, "玩的太紧，且不够凶");
        ePFRDesc[3] = StringUtility.Localize(30030130, "松凶型");
		ePFRDesc[4] = StringUtility.Localize(30030131, "玩的太松，且不够凶");

        eAFDesc = null;
        eAFDesc = new string[4];
        eAFDesc[0] = string.Empty;
        eAFDesc[1] = StringUtility.Localize(30030132, "翻牌后玩的过于被动");
        eAFDesc[2] = StringUtility.Localize(30030133, "翻牌后玩的相对平衡");
        eAFDesc[3] = StringUtility.Localize(30030134, "翻牌后玩的过于激进");

        lbCreater.text = name;
        lbID.text = "ID:" + id.ToString();
        if (Portrait) Portrait.SetPortrait(icon, id, true);
        if (re == null) return;

		if (curGameType == MatchType.MT_TD)
        {
            ul_GameType.text = StringUtility.Localize(10000195, "普通牌局");
            // Integer division truncates: vph 7 over th 30 gives 700/30 = 23, graded TIGHT by
            // AnalysisVPIP.
            int iVPIP = 0;
			if (re.hd.th > 0)
			{
				iVPIP = re.hd.vph * 100 / re.hd.th;
				m_typeVPIP = AnalysisVPIP(iVPIP);
				lbVPIP.text = string.Format("{0:d}%", iVPIP);
				lbVPIP.color = eVPIPColor[(int)m_typeVPIP];
				lbVPIPStyle.text = eVPIPDesc[(int)m_typeVPIP];
			}else{
				// With no hands the text keeps its previous value (the "-" from ClearData) and is
				// only whitened.
				lbVPIP.color = Color.white;
			}
			int iVip = AvatarUtility.GetPlayerVip();
			// The VIP threshold or the peep flag gates every statistic after VPIP; without either,
			// the else branch only whitens those labels.
			if(iVip>201 || UIAnalysis.bPeepHDdate)
			{
				int iPFR = 0;
				float fAF = 0;
				if (re.hd.th > 0 && re.hd.pbh > 0)
				{
					// Example: pbh 6 over th 30 gives 20; with iVPIP 23 the ratio 20/23 ≈ 0.87 is
					// above 0.5 and 23 is below 30, so the grade is TAG.
					iPFR = re.hd.pbh * 100 / re.hd.th;
					m_typePFR = AnalysisPFR(iPFR, iVPIP);
					lbPFR.text = string.Format("{0:d}%", iPFR);
					lbPFR.color = ePFRColor[(int)m_typePFR];
					lbVPIP_PFR.text = string.Format("VPIP/PFR   {0:d}/{1:d}", iVPIP, iPFR);
					lbVPIP_PFR.color = ePFRColor[(int)m_typePFR];
					lbPFRStyle.text = ePFRDesc[(int)m_typePFR];
				}else{
					lbPFR.color = Color.white;
				}

				if (re.hd.cn > 0 && re.hd.bn + re.hd.rn > 0)
				{
					// AF is bets plus raises over calls: bn 5, rn 2, cn 5 gives 1.4, which is not
					// below 1.4 and so is graded NORMAL and printed as "1.4".
					fAF = (float)(re.hd.bn + re.hd.rn) / (float)re.hd.cn;
					m_typeAF = AnalysisAF(fAF);
					lbAF.text = string.Format("{0:f1}", fAF);
					lbAF.color = eAFColor[(int)m_typeAF];
					lbAFStyle.text = eAFDesc[(int)m_typeAF];
				}else{
					lbAF.color = Color.white;
				}

				// The combined line is written only when all three values are positive, which also
				// guarantees all three grade fields were set during this call.
				if(iVPIP>0 && iPFR>0 && fAF>0)
				{
					lbVPIP_PFR_AF.text = string.Format("VPIP/PFR/AF ([{0}]{1}[-]/[{2}]{3}[-]/[{4}]{5:f1}[-])",eVPIPColorStr[(int)m_typeVPIP], iVPIP, ePFRColorStr[(int)m_typePFR], iPFR, eAFColorStr[(int)m_typeAF], fAF);
				}

				float bit3 = 0f;
				float cbet = 0f;
				// bit3 stays 0 when there are no eligible hands, which later suppresses the
				// combined 3BET/CBET line.
				if (re.hd.nth == 0)
	            {
	                lb3Bet.text = "-";
					lb3Bet.color = Color.white;
	            }
	            else
	            {
	                // Example: prbh 2 over nth 40 gives 5, so Analysis3Bet returns 1 (green) and
	                // description key ar3BetDis[1] is used.
	                bit3 = AvatarUtility.GetFloatKeepOneDecimals((float)(re.hd.prbh) * 100 / re.hd.nth);
	                if (bit3 <= 0)
	                {
	                    lb3Bet.text = "-";
						lb3Bet.color = Color.white;
	                }
	                else
	                {
	                    lb3Bet.text = bit3.ToString() + '%';
	                    lb3Bet.color = ThreeBetColor[Analysis3Bet(bit3)];
	                    lb3BetDis.text = StringUtility.Localize(UIAnalysisStyle.ar3BetDis[(int)UIAnalysisStyle.Analysis3Bet(bit3)], string.Empty);
	                }
	            }
	            if (re.hd.pfbh == 0)
	            {
	                lbCBet.text = "-";
					lbCBet.color = Color.white;
	            }
	            else
	            {
	                // Example: fcbh 6 over pfbh 10 gives 60, so AnalysisCBet returns 1 (green) and
	                // key arCBetDis[1] is used.
	                cbet = AvatarUtility.GetFloatKeepOneDecimals((float)(re.hd.fcbh) * 100 / re.hd.pfbh);
	                if (cbet <= 0)
	                {
	                    lbCBet.text = "-";
						lbCBet.color = Color.white;
	                }
	                else
	                {
	                    lbCBet.text = cbet.ToString() + '%';
	                    lbCBet.color = CBetColor[AnalysisCBet(cbet)];
	                    lbCBetDis.text = StringUtility.Localize(UIAnalysisStyle.arCBetDis[(int)UIAnalysisStyle.AnalysisCBet(cbet)], string.Empty);
	                }
	            }

	            // Both rates must be positive, because each index call below would otherwise grade
	            // a zero as the lowest band.
	            if (cbet > 0 && bit3 > 0)
	            {
	                lbTotalStyle.text = string.Format("3BET/CBET ([{0}]{1}[-]/[{2}]{3}[-])",
	                    bit3BetColor[UIAnalysisStyle.Analysis3Bet(bit3)],
	                    bit3,
	                    bitCBetColor[UIAnalysisStyle.AnalysisCBet(cbet)],
	                    cbet);
	            }
			}else{
				// Text in these labels is left as it was; only the colours are reset.
				lbAF.color = Color.white;
				lbPFR.color = Color.white;
				lb3Bet.color = Color.white;
				lbCBet.color = Color.white;
			}
            
		}
        else if (curGameType == MatchType.MT_SNG)
        {
            // Same steps as the MT_TD branch but reading re.sng and gated by bPeepSNGdate; the
            // caption is a literal rather than a localized string.
            ul_GameType.text = "SNG";
            int iVPIP = 0;
			if (re.sng.th > 0)
			{
                iVPIP = re.sng.vph * 100 / re.sng.th;
				m_typeVPIP = AnalysisVPIP(iVPIP);
				lbVPIP.text = string.Format("{0:d}%", iVPIP);
				lbVPIP.color = eVPIPColor[(int)m_typeVPIP];
				lbVPIPStyle.text = eVPIPDesc[(int)m_typeVPIP];
			}else{
				lbVPIP.color = Color.white;
			}

			
			int iVip = AvatarUtility.GetPlayerVip();
			if(iVip>201 || UIAnalysis.bPeepSNGdate)
			{
				int iPFR = 0;
				float fAF = 0;
				if (re.sng.th > 0 && re.sng.pbh > 0)
				{
                    iPFR = re.sng.pbh * 100 / re.sng.th;
					m_typePFR = AnalysisPFR(iPFR, iVPIP);
					lbPFR.text = string.Format("{0:d}%", iPFR);
					lbPFR.color = ePFRColor[(int)m_typePFR];
					lbVPIP_PFR.text = string.Format("VPIP/PFR   {0:d}/{1:d}", iVPIP, iPFR);
					lbVPIP_PFR.color = ePFRColor[(int)m_typePFR];
					lbPFRStyle.text = ePFRDesc[(int)m_typePFR];
				}else{
					lbPFR.color = Color.white;
				}

				if (re.sng.cn > 0 && re.sng.bn + re.sng.rn > 0)
				{
                    fAF = (float)(re.sng.bn + re.sng.rn) / (float)re.sng.cn;
					m_typeAF = AnalysisAF(fAF);
					lbAF.text = string.Format("{0:f1}", fAF);
					lbAF.color = eAFColor[(int)m_typeAF];
					lbAFStyle.text = eAFDesc[(int)m_typeAF];
				}else{
					lbAF.color = Color.white;
				}

				if(iVPIP>0 && iPFR>0 && fAF>0)
				{
					lbVPIP_PFR_AF.text = string.Format("VPIP/PFR/AF ([{0}]{1}[-]/[{2}]{3}[-]/[{4}]{5:f1}[-])",eVPIPColorStr[(int)m_typeVPIP], iVPIP, ePFRColorStr[(int)m_typePFR], iPFR, eAFColorStr[(int)m_typeAF], fAF);
				}

				float bit3 = 0f;
				float cbet = 0f;
	            // In this branch the 3-bet rate is prbh divided by th (total SNG hands), whereas
	            // the MT_TD branch divides by nth.
	            if (re.sng.th == 0)
	            {
	                lb3Bet.text = "-";
	                lb3Bet.color = Color.white;
	            }
	            else
	            {
	                bit3 = AvatarUtility.GetFloatKeepOneDecimals((float)(re.sng.prbh) * 100 / re.sng.th);
	                if (bit3 <= 0)
	                {
	                    lb3Bet.text = "-";
	                    lb3Bet.color = Color.white;
	                }
	                else
	                {
	                    lb3Bet.text = bit3.ToString() + '%';
	                    lb3Bet.color = ThreeBetColor[Analysis3Bet(bit3)];
	                    lb3BetDis.text = StringUtility.Localize(UIAnalysisStyle.ar3BetDis[(int)UIAnalysisStyle.Analysis3Bet(bit3)], string.Empty);
	                }
	            }
                if (re.sng.pfbh == 0)
	            {
	                lbCBet.text = "-";
	                lbCBet.color = Color.white;
	            }
	            else
	            {
                    cbet = AvatarUtility.GetFloatKeepOneDecimals((float)(re.sng.fcbh) * 100 / re.sng.pfbh);
	                if (cbet <= 0)
	                {
	                    lbCBet.text = "-";
	                    lbCBet.color = Color.white;
	                }
	                else
	                {
	                    lbCBet.text = cbet.ToString() + '%';
                        lbCBet.color = CBetColor[AnalysisCBet(cbet)];
                        lbCBetDis.text = StringUtility.Localize(UIAnalysisStyle.arCBetDis[(int)UIAnalysisStyle.AnalysisCBet(cbet)], string.Empty);
	                }
	            }
                if (cbet > 0 && bit3 > 0)
                {
                    lbTotalStyle.text = string.Format("3BET/CBET ([{0}]{1}[-]/[{2}]{3}[-])",
                        bit3BetColor[UIAnalysisStyle.Analysis3Bet(bit3)],
                        bit3,
                        bitCBetColor[UIAnalysisStyle.AnalysisCBet(cbet)],
                        cbet);
                }
			}else{
				lbAF.color = Color.white;
				lbPFR.color = Color.white;
				lb3Bet.color = Color.white;
				lbCBet.color = Color.white;
			}
        }
	}
	
	/// <summary>
	/// 评价VPIP
	/// </summary>
	/// <returns>The vPIP.</returns>
	/// <param name="vpip">Vpip.</param>
	public static ANALYSIS_VPIP_TYPE AnalysisVPIP(int vpip)
	{
		// Bands: 0 is NONE, 1–14 VERY_TIGHT, 15–29 TIGHT, 30–44 LOOSE, 45 and above VERY_LOSSE; a
		// negative value falls into VERY_TIGHT.
		if (vpip == 0) return ANALYSIS_VPIP_TYPE.NONE;
		if (vpip < 15) return ANALYSIS_VPIP_TYPE.VERY_TIGHT;
		if (vpip < 30) return ANALYSIS_VPIP_TYPE.TIGHT;
		if (vpip < 45) return ANALYSIS_VPIP_TYPE.LOOSE;
		return ANALYSIS_VPIP_TYPE.VERY_LOSSE;
	}

	/// <summary>
	/// 评价PFR
	/// </summary>
	/// <returns>The PF.</returns>
	/// <param name="pfr">PFR.</param>
	/// <param name="vpip">VPIP.</param>
	public static ANALYSIS_PFR_TYPE AnalysisPFR(int pfr, int vpip)
	{
		// Aggression is PFR over VPIP above 0.5 and tightness is VPIP below 30, giving four
		// grades: vpip 40 with pfr 15 has ratio 0.375 and is LW, and vpip 20 with pfr 10 has
		// exactly 0.5, so it is not aggressive and is TW.
		bool bTight = false, bAggressive = false;
		float rt = (float)pfr / (float)vpip;
		if (rt > 0.5f)
		{
			bAggressive = true;
		}
		if (vpip < 30)
		{
			bTight = true;
		}

		if (bTight)
		{
			//tight
			if (bAggressive)
			{
				return ANALYSIS_PFR_TYPE.TAG;
			}
			else
			{
				return ANALYSIS_PFR_TYPE.TW;
			}
		}
		else
		{
			//loose
			if (bAggressive)
			{
				return ANALYSIS_PFR_TYPE.LAG;
			}
			else
			{
				return ANALYSIS_PFR_TYPE.LW;
			}
		}
	}

	/// <summary>
	/// 评价AF
	/// </summary>
	/// <returns>The AF.</returns>
	/// <param name="af">Af.</param>
	public static ANALYSIS_AF_TYPE AnalysisAF(float af)
	{
		// Thresholds: below 1.4 is WEAK, 1.4 up to below 4 is NORMAL, 4 or more is AGGRESSIVE.
		if (af < 1.4f) return ANALYSIS_AF_TYPE.WEAK;
		if (af < 4f) return ANALYSIS_AF_TYPE.NORMAL;
		return ANALYSIS_AF_TYPE.AGGRESSIVE;
	}

	void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                OnBack();
            }
        }
        // The gesture flag is reset before OnBack so a single gesture closes the form only once.
        UISystem ui = (UISystem)GameObject.FindObjectOfType(typeof(UISystem));
        if (ui)
        {
            if (ui.isGesture)
            {
                ui.isGesture = false;
                OnBack();
            }
        }
    }

    public override void OnBack()
    {
        // Direction and destroy flag are set before OnClose so the close uses the right-out
        // transition and then destroys the form.
        base.mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        OnClose();
    }

    /// <summary>
    /// 3bet倾向类型
    /// </summary>
    /// <param name="i3bet"></param>
    /// <returns></returns>
    public static int Analysis3Bet(float i3bet)
    {
        // Bands: below 3 gives 0, below 6 gives 1, below 9 gives 2, otherwise 3, which indexes
        // ThreeBetColor, bit3BetColor and ar3BetDis.
        if (i3bet < 3) return 0;
        if (i3bet < 6) return 1;
        if (i3bet < 9) return 2;
        return 3;
    }

    /// <summary>
    /// C-Bet倾向
    /// </summary>
    /// <param name="fcbet"></param>
    /// <returns></returns>
    public static int AnalysisCBet(float fcbet)
    {
        // Bands: below 50 gives 0, below 80 gives 1, otherwise 2, which indexes CBetColor,
        // bitCBetColor and arCBetDis.
        if (fcbet < 50) return 0;
        if (fcbet < 80) return 1;
        return 2;
    }
}
