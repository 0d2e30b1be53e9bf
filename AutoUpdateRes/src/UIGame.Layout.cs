/*
 * Lays out the poker table UI for the current orientation, fits the UI root to the screen's aspect
 * ratio, builds one seat object per table position, cleans up on close, and counts down the room's
 * auto-dismiss time before the owner starts. DoRotate shows the landscape or portrait widget set
 * and places widgets from m_stPos or m_stPosV. It then calls PRI_OnRotate and ScreenAdaptation,
 * which computes nAdpW/nAdpH; DoAdaptationRecordView and DoAdaptationReview use those values to
 * stretch their panels. IntUI destroys the previous seats, clones the hidden templates once per
 * seat and ends with DoRotateWhenFirstOpen. InitBtnInfo starts TipsNotStart repeating once a
 * second until one of its stop conditions cancels it.
 */
using UnityEngine;

public partial class UIGame : UIForm, FriendMgr.Listener, PlayerMain.Listener, GameMgr.Listener, RoomMgr.Listener
{
    private void DoRotate()
	{
        isRendEnd = false;

		//屏幕旋转造成的表现
		if (s_bScreenH)
		{			
			txBG.gameObject.SetActive(true);
            txBGV.gameObject.SetActive(false);
			txTable.gameObject.SetActive(true);
			spBottomPan.gameObject.SetActive(true);
			spBottomPanV.gameObject.SetActive(false);
		}
		else
		{
			txBG.gameObject.SetActive(false);
            txBGV.gameObject.SetActive(true);
			txTable.gameObject.SetActive(false);
			spBottomPan.gameObject.SetActive(false);
			spBottomPanV.gameObject.SetActive(true);
		}

        //修改历史记录的横竖
        UISNGend end = UIFormManager.GetForm<UISNGend>();
        // The SNG end form is told the new orientation only when it exists and is showing; a
        // hidden form is left as is.
        if (end && end.IsShowed())
        {
            end.OnRotate(s_bScreenH);
        }

		if (s_bScreenH)
		{
			// Every landscape position comes from m_stPos with z forced to 0, so any z offset in
			// the scene is discarded on each rotation.
			goMainPlayer.transform.localPosition = new Vector3(m_stPos.vMainPlayer.x, m_stPos.vMainPlayer.y, 0);
			btnSound.transform.localPosition = new Vector3(m_stPos.vSpeaker.x, m_stPos.vSpeaker.y, 0);
			goRecord.transform.localPosition = new Vector3(m_stPos.vRecord.x, m_stPos.vRecord.y, 0);
		    // The SNG record button shares the record button's spot; IntUI activates only one of
		    // the two, depending on bSNG.
		    goBtnSNGRecord.transform.localPosition = goRecord.transform.localPosition;
			goExpression.transform.localPosition = new Vector3(m_stPos.vExpression.x, m_stPos.vExpression.y, 0);
			goStraddle.transform.localPosition = new Vector3(m_stPos.vStraddle.x, m_stPos.vStraddle.y, 0);
			goAddTime.transform.localPosition = new Vector3(m_stPos.vDelay.x, m_stPos.vDelay.y, 0);
			goPot.transform.localPosition = new Vector3(m_stPos.vPot.x, m_stPos.vPot.y, 0);
			goPot.pot1.transform.localPosition = new Vector3(m_stPos.vMainPot.x, m_stPos.vMainPot.y, 0);
			lbBasePot.transform.localPosition = new Vector3(m_stPos.vBasePot.x, m_stPos.vBasePot.y, 0);
			lbRoomNum.transform.localPosition = new Vector3(m_stPos.vDeskInfo.x, m_stPos.vDeskInfo.y, 0);
            lbRoomName.transform.localPosition = new Vector3(m_stPos.vRoomName.x, m_stPos.vRoomName.y, 0);
            spSngUpTimeBG.transform.parent.transform.localPosition = new Vector3(m_stPos.vSngTimeTips.x, m_stPos.vSngTimeTips.y, 0);

            if (bSNG)
            {
                lbCurMainRoleRankV.gameObject.SetActive(false);
                // The rank label appears only when GetMyTableID is not -1; otherwise it stays in
                // whatever state it already had, while the other orientation's label is always
                // hidden.
                if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
                {
                    lbCurMainRoleRankH.gameObject.SetActive(true);
                }
                tableTipsH.gameObject.SetActive(true);
                tableTips.gameObject.SetActive(false);
			}

			// Puts the lock icon just right of the room number. Example: label x 100, width 80,
			// lock width 20 gives x = 100 + 40 + 10 + 2 = 152, a 2 unit gap from the label's right
			// edge if both are centered; y is raised by 1.
			float fDeskInfo = lbRoomNum.width / 2;
			float fDisTat = lbRoomNum.transform.localPosition.x + fDeskInfo + goRoomLock.width / 2 + 2;
			float fLockPosY = lbRoomNum.transform.localPosition.y + 1;
			goRoomLock.transform.localPosition = new Vector3(fDisTat, fLockPosY, lbRoomNum.transform.localPosition.z);

			lbRoomSet.transform.localPosition = new Vector3(m_stPos.vBlindInfo.x, m_stPos.vBlindInfo.y, 0);
			lbInsurance.transform.localPosition = new Vector3(m_stPos.vInsurance.x, m_stPos.vInsurance.y, 0);
			mInsuranceStatus.gameObject.transform.localPosition = new Vector3(m_stPos.vIsTips.x, m_stPos.vIsTips.y, 0);

			goWhoWangCheck.transform.localPosition = new Vector3(m_stPos.vWhoWangCheck.x, m_stPos.vWhoWangCheck.y, 0);
			goPublicCard.transform.localPosition = new Vector3(m_stPos.vPublicCard.x, m_stPos.vPublicCard.y, 0);
			goPublicCard.transform.localScale = new Vector3(m_stPos.vPublicCardScale.x, m_stPos.vPublicCardScale.y, 1);

			goLogo.transform.localPosition = new Vector3(m_stPos.vLogo.x, m_stPos.vLogo.y, 0);
            // Logos are drawn at 0.75 alpha in landscape and restored to 1.0 in portrait; the
            // right SNG logo shows only in landscape.
            goLogo.alpha = 0.75f;
            spLogoSngLeft.transform.localPosition = new Vector3(m_stPos.vLogoLeft.x, m_stPos.vLogoLeft.y, 0);
            spLogoSngLeft.alpha = 0.75f;
            spLogoSngRight.alpha = 0.75f;
            spLogoSngLeft.gameObject.SetActive(bSNG);
            spLogoSngRight.gameObject.SetActive(bSNG);
			goMainPlayerChips.transform.localPosition = new Vector3(m_stPos.vMainPlayerChip.x, m_stPos.vMainPlayerChip.y, 0);
            goCheckNextPokers.transform.localPosition = new Vector3(m_stPos.vCheckNextPoker.x, m_stPos.vCheckNextPoker.y, 0);
			// Seat numbers run 1..mRoomNum and map to arrPlayerItem[i-1]; the false argument asks
			// for the landscape coordinate table, and this requires arrPlayerItem to hold at least
			// mRoomNum items, as built by IntUI.
			for (int i = 1; i <= mRoomNum; i++)
			{
				CfgDef.CFG_PlayerLocation loc = Singleton<ConfRoomCoordinates>.Instance.GetLocationConfByIdx(mRoomNum, i, false);
				arrPlayerItem[i-1].InitSeatLocation(loc, false);
			}
			// ReSetTableInfoPos runs only in this landscape branch; the portrait branch positions
			// the table info inline below.
			ReSetTableInfoPos();

            // The back-to-my-table group and the delay sign-in parent share one spot: y 43 in
            // landscape, y 120 in portrait.
            goBackToMyTable.transform.localPosition = new Vector3(0, 43, 0);
            btnDelaySignIn.transform.parent.transform.localPosition = goBackToMyTable.transform.localPosition;
		}
		else
		{
			// The portrait branch leaves btnSound, goExpression and goAddTime alone here;
			// ScreenAdaptation places them afterwards from the adapted width.
			goMainPlayer.transform.localPosition = new Vector3(m_stPosV.vMainPlayer.x, m_stPosV.vMainPlayer.y, 0);
			goRecord.transform.localPosition = new Vector3(m_stPosV.vRecord.x, m_stPosV.vRecord.y, 0);
            goBtnSNGRecord.transform.localPosition = goRecord.transform.localPosition;
			goStraddle.transform.localPosition = new Vector3(m_stPosV.vStraddle.x, m_stPosV.vStraddle.y, 0);
			goPot.transform.localPosition = new Vector3(m_stPosV.vPot.x, m_stPosV.vPot.y, 0);
			goPot.pot1.transform.localPosition = new Vector3(m_stPosV.vMainPot.x, m_stPosV.vMainPot.y, 0);
			lbBasePot.transform.localPosition = new Vector3(m_stPosV.vBasePot.x, m_stPosV.vBasePot.y, 0);
			lbRoomNum.transform.localPosition = new Vector3(m_stPosV.vDeskInfo.x, m_stPosV.vDeskInfo.y, 0);
            // In portrait the room name has no own entry and sits 25 units above the desk info
            // position.
            lbRoomName.transform.localPosition = new Vector3(m_stPosV.vDeskInfo.x, m_stPosV.vDeskInfo.y + 25, 0);

            if (bSNG)
            {
                lbCurMainRoleRankH.gameObject.SetActive(false);
                if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
                {
                    lbCurMainRoleRankV.gameObject.SetActive(true);
                }
                tableTipsH.gameObject.SetActive(false);
                tableTips.gameObject.SetActive(true);
			}

			float fDeskInfo = lbRoomNum.width / 2;
			float fDisTat = lbRoomNum.transform.localPosition.x + fDeskInfo + goRoomLock.width / 2 + 2;
			float fLockPosY = lbRoomNum.transform.localPosition.y + 1;
			goRoomLock.transform.localPosition = new Vector3(fDisTat, fLockPosY, lbRoomNum.transform.localPosition.z);

            if (bSNG)
            {
                // The SNG timer block goes under the desk info, lowered by half the timer
                // background height, half the room number height and 5 more.
                spSngUpTimeBG.transform.parent.transform.localPosition = new Vector3(m_stPosV.vDeskInfo.x, m_stPosV.vDeskInfo.y - spSngUpTimeBG.height / 2 - lbRoomNum.height / 2 - 5, 0);
                // The next lines lay out two centered rows, each a level background next to a
                // label with a 4 unit gap. Example: lbRoomSet width 200, spCurLevelBG width 100
                // gives _maxLength 152, the level background at x -102 and lbRoomSet at x 52,
                // leaving exactly 4 between them; both rows drop by the timer height plus 10.
                float _length = 4;
                float _lbWidth = lbInsurance.width;
                float _bgWidth = lbRoomSet.width;

                float _innerLbWidth = spCurLevelBG.width;
                float _innerBgWidth = spNextLevelBG.width;

                float _maxLength = (_bgWidth + _innerLbWidth + _length) / 2;

                spCurLevelBG.transform.localPosition = lbCurLevel.transform.localPosition = new Vector3(-_maxLength + _innerLbWidth / 2, m_stPosV.vBlindInfo.y - spSngUpTimeBG.height - 10);

                lbRoomSet.transform.localPosition = new Vector3(_maxLength - _bgWidth / 2, m_stPosV.vBlindInfo.y - spSngUpTimeBG.height - 10, 0);

                // The second row pairs spNextLevelBG with lbInsurance, so _maxLength is recomputed
                // from those two widths.
                _maxLength = (_lbWidth + _innerBgWidth + _length) / 2;

                spNextLevelBG.transform.localPosition = lbNextLevel.transform.localPosition = new Vector3(-_maxLength + _innerBgWidth / 2, m_stPosV.vInsurance.y - spSngUpTimeBG.height - 10);

                lbInsurance.transform.localPosition = new Vector3(_maxLength - _lbWidth / 2, m_stPosV.vInsurance.y - spSngUpTimeBG.height - 10, 0);
            }
            else
            {
			lbRoomSet.transform.localPosition = new Vector3(m_stPosV.vBlindInfo.x, m_stPosV.vBlindInfo.y, 0);
			lbInsurance.transform.localPosition = new Vector3(m_stPosV.vInsurance.x, m_stPosV.vInsurance.y, 0);
            }
            mInsuranceStatus.gameObject.transform.localPosition = new Vector3(m_stPosV.vIsTips.x, m_stPosV.vIsTips.y, 0);

			goLogo.alpha = 1.0f;
            // For 2, 6 and 7 seat rooms the public cards and logo keep their current positions and
            // the check marker uses the landscape entry raised by 5; other sizes take the portrait
            // config, with the logo at z -10.
            if (mRoomNum != 2 && mRoomNum != 6 && mRoomNum != 7)
			{
            goPublicCard.transform.localPosition = new Vector3(m_stPosV.vPublicCard.x, m_stPosV.vPublicCard.y, 0);
			goLogo.transform.localPosition = new Vector3(m_stPosV.vLogo.x, m_stPosV.vLogo.y, -10);
            goWhoWangCheck.transform.localPosition = new Vector3(m_stPosV.vWhoWangCheck.x, m_stPosV.vWhoWangCheck.y, 0);
			}
			else
			{
                goWhoWangCheck.transform.localPosition = new Vector3(m_stPos.vWhoWangCheck.x, m_stPos.vWhoWangCheck.y + 5, 0);
			}
            // The left SNG logo follows goLogo vertically by fLogoLeftChange, so it must be set
            // after goLogo has been placed above.
            spLogoSngLeft.transform.localPosition = new Vector3(goLogo.transform.localPosition.x, goLogo.transform.localPosition.y + fLogoLeftChange, 0);
            spLogoSngLeft.alpha = 1.0f;
            spLogoSngLeft.gameObject.SetActive(bSNG);
            spLogoSngRight.gameObject.SetActive(false);


			goPublicCard.transform.localScale = new Vector3(m_stPosV.vPublicCardScale.x, m_stPosV.vPublicCardScale.y, 1);
			goMainPlayerChips.transform.localPosition = new Vector3(m_stPosV.vMainPlayerChip.x, m_stPosV.vMainPlayerChip.y, 0);
			goCheckNextPokers.transform.localPosition = new Vector3(m_stPosV.vCheckNextPoker.x, m_stPosV.vCheckNextPoker.y, 0);
			// Same seat relayout as landscape, but true requests the portrait coordinate table.
			for (int i = 1; i <= mRoomNum; i++)
			{
				CfgDef.CFG_PlayerLocation loc = Singleton<ConfRoomCoordinates>.Instance.GetLocationConfByIdx(mRoomNum, i, true);
				arrPlayerItem[i-1].InitSeatLocation(loc , false);
			}

            goBackToMyTable.transform.localPosition = new Vector3(0, 120, 0);
            btnDelaySignIn.transform.parent.transform.localPosition = goBackToMyTable.transform.localPosition;
		}

        // ScreenAdaptation must come after the position block, because in portrait it overwrites
        // the speaker, expression and add-time positions set from config.
        PRI_OnRotate();

		ScreenAdaptation();
	}

	public void OnRotateScreen()
	{
	}

	private void ScreenAdaptation()
    {
        // The UI root is looked up by its scene name on every call.
        GameObject uiRoot = GameObject.Find("UI Root (2D)");
        UIRoot root = uiRoot.GetComponent<UIRoot>();
        if (root == null)
        {
            return;
        }

        // The root height is first set to the 640 or 1136 design height; the adapted height
        // computed below replaces it before the method returns.
        if (s_bScreenH)
        {
            root.minimumHeight = 640;
            root.maximumHeight = 640;
        }
        else
        {
            root.minimumHeight = 1136;
            root.maximumHeight = 1136;
        }

        nTrueW = Screen.width;
        nTrueH = Screen.height;
        nAdpW = Screen.width;
        nAdpH = Screen.height;
        // When the screen is locked to landscape but Screen still reports portrait dimensions,
        // width and height are swapped so the ratio is taken in landscape terms.
        if (s_bScreenLocked && s_bScreenH && Screen.width < Screen.height)
        {
            nTrueW = Screen.height;
            nTrueH = Screen.width;
        }
        float fNowWtH = nTrueW / nTrueH;
        float fADaptationWtH = 1.775f;
        // The 1.775 reference ratio decides which side is pinned: a screen narrower than the
        // reference pins the long side to 1136 and scales the other side, while a wider one pins
        // the short side to 640. The portrait branch does the same with the height over width
        // ratio.
        if (s_bScreenH)
        {
            if (fADaptationWtH > fNowWtH)
            {
                nAdpW = 1136;
                nAdpH = nAdpW / nTrueW * nTrueH;
            }
            else
            {
                nAdpH = 640;
                nAdpW = nAdpH / nTrueH * nTrueW;
            }

        }
        else
        {
            fNowWtH = nTrueH / nTrueW;
            if (fADaptationWtH > fNowWtH)
            {
                nAdpH = 1136;
                nAdpW = nAdpH / nTrueH * nTrueW;
            }
            else
            {
                nAdpW = 640;
                nAdpH = nAdpW / nTrueW * (int)nTrueH;
            }
        }


        root.minimumHeight = (int)nAdpH;
        root.maximumHeight = (int)nAdpH;

        // Particle size is 0.04 at an adapted height of 1136, growing as the height falls below
        // 1136 and shrinking as it rises above; both branches compute the same line.
        if (nAdpH >= 1136)
            TagDef.fParticleSize = 0.04f - ((nAdpH - 1136) / 1136) * 0.04f;
        else
            TagDef.fParticleSize = 0.04f + ((1136 - nAdpH) / 1136) * 0.04f;

        DoAdaptationRecordView();

        DoAdaptationReview();

        // In portrait the speaker sits 70 left of nAdpW and the expression button 110 further
        // left, using landscape y values. Example: nAdpW 640 puts them at x 570 and 460; add-time
        // takes the landscape record x and keeps its own y.
        if (!s_bScreenH)
        {
            float fTmp = nAdpW - 70;
            btnSound.transform.localPosition = new Vector3(fTmp, m_stPos.vSpeaker.y + 5, 0);

            fTmp -= 110;
            goExpression.transform.localPosition = new Vector3(fTmp, m_stPos.vExpression.y, 0);

            fTmp = m_stPos.vRecord.x;
            goAddTime.transform.localPosition = new Vector3(fTmp, goAddTime.transform.localPosition.y, 0);
        }

        //today max gameareplaypanel change region
        if (mSngRecordView != null && mSngRecordView.isOpen)
        {
            mSngRecordView.RushOnRoate(s_bScreenH);
        }

        //today max otherroleinfo change region
        if (mOtherRoleInfo != null)
        {
            mOtherRoleInfo.RushOnRoate(s_bScreenH);
        }
    }

    private void DoAdaptationRecordView()
    {
        // SNG games have no record view to stretch; only an open SNG table list is refreshed, then
        // the method returns.
        if (bSNG)
        {
            if (sngTables != null && sngTables.isOpen)
            {
                sngTables.RushPanel(false);
            }
            return;
        }

        // The stretch runs only when the record view, its background and clip panel, and the
        // review button group are all present.
        if (mRecordView && mRecordView.spBg && mRecordView.plInfo && mReview.goReviewBtnGroup)
        {
            UITexture spRecordViewBg = mRecordView.spBg;
            var spRecordViewInfo = mRecordView.plInfo;
            // The original layout is captured once into statics: background height minus clip
            // height, panel y and clip offset. Every later call rebuilds from these, so repeated
            // rotations don't accumulate changes. Example: background 1136 with clip height 900
            // stores 236.
            if (s_bFirstRecordView)
            {
                s_bFirstRecordView = false;
                s_fSliderHeightDiffer = spRecordViewBg.height - spRecordViewInfo.baseClipRegion.w;
                s_fSliderY = spRecordViewInfo.transform.localPosition.y;
                s_fSliderOffset = spRecordViewInfo.clipOffset;
            }

            // Background and collider take the full adapted height; the collider center sits at
            // -nAdpH/2, so the box extends downward from the origin.
            spRecordViewBg.height = (int)nAdpH;

            BoxCollider boxColli = spRecordViewBg.GetComponent<BoxCollider>();
            if (boxColli != null)
            {
                Vector3 vTemp = boxColli.size;
                vTemp.y = (int)nAdpH;
                boxColli.size = vTemp;
                boxColli.center = new Vector3(boxColli.center.x, -((int)nAdpH) / 2, 0);
            }

            float fX = spRecordViewInfo.baseClipRegion.x;
            float fZ = spRecordViewInfo.baseClipRegion.z;
            spRecordViewInfo.transform.localPosition = new Vector3(spRecordViewInfo.transform.localPosition.x, s_fSliderY, spRecordViewInfo.transform.localPosition.z);
            // Clip height is the adapted height minus the stored difference, centered at
            // -height/2, so the top edge stays put. Example: nAdpH 852 and difference 236 give
            // height 616 centered at y -308.
            float nHeight = nAdpH - s_fSliderHeightDiffer;
            spRecordViewInfo.baseClipRegion = new Vector4(fX, -nHeight / 2.0f, fZ, nHeight);
            spRecordViewInfo.clipOffset = s_fSliderOffset;

            // The record view refreshes its contents after its clip region has changed.
            mRecordView.UpdateRecordViewInfo();
        }
    }
    private void DoAdaptationReview()
    {
        if (mReview && mReview.spBG && mReview.plInfo)
        {
            UITexture spReviewBg = mReview.spBG;
            var spReviewInfo = mReview.plInfo;
            var goReviewBtnGroup = mReview.goReviewBtnGroup;

            // Captured once, like the record view; s_fBtnGroupY stores the button group's offset
            // from the background's bottom, the background height plus its y.
            if (s_bFirstReview)
            {
                s_bFirstReview = false;
                s_fSliderHeightDifferReview = spReviewBg.height - spReviewInfo.baseClipRegion.w;
                s_fSliderYReview = spReviewInfo.transform.localPosition.y;
                s_fBtnGroupY = spReviewBg.height + goReviewBtnGroup.transform.localPosition.y;
                s_vSliderOffset = spReviewInfo.clipOffset;
            }

            spReviewBg.height = (int)nAdpH;

            BoxCollider boxColli = spReviewBg.GetComponent<BoxCollider>();
            if (boxColli != null)
            {
                Vector3 vTemp = boxColli.size;
                vTemp.y = (int)nAdpH;
                boxColli.size = vTemp;
                boxColli.center = new Vector3(boxColli.center.x, -((int)nAdpH) / 2, 0);
            }

            float fX = spReviewInfo.baseClipRegion.x;
            float fZ = spReviewInfo.baseClipRegion.z;
            spReviewInfo.transform.localPosition = new Vector3(spReviewInfo.transform.localPosition.x, s_fSliderYReview, spReviewInfo.transform.localPosition.z);
            float nHeight = nAdpH - s_fSliderHeightDifferReview;
            spReviewInfo.baseClipRegion = new Vector4(fX, -nHeight / 2.0f, fZ, nHeight);
            spReviewInfo.clipOffset = s_vSliderOffset;

            // Keeps the button group the same distance above the bottom. Example: background 1136
            // with the group at -1036 stores 100; with nAdpH 852 the group moves to -752.
            goReviewBtnGroup.transform.localPosition = new Vector3(goReviewBtnGroup.transform.localPosition.x, -nAdpH + s_fBtnGroupY, goReviewBtnGroup.transform.localPosition.z);

            // The review content is rebuilt for the new panel size, passing bSNG and false.
            mReview.OnReviewDateSuccess(bSNG, false);
        }
    }

    /// <summary>
    /// Returns the adapted UI size without changing anything, judging orientation from Screen
    /// itself rather than s_bScreenH; without a UI root it returns the raw screen size.
    /// </summary>
    public static Vector2 GetScreenAdpWH()
    {
        float nWidth = Screen.width;
        float nHeight = Screen.height;
        float nAdpW = Screen.width;
        float nAdpH = Screen.height;

        float nRealW = Screen.width;
        float nRealH = Screen.height;

        float fNowWtH = nRealW / nRealH;
        float fADaptationWtH = 1.775f;

        GameObject uiRoot = GameObject.Find("UI Root (2D)");
        UIRoot root = uiRoot.GetComponent<UIRoot>();
        if (root == null)
        {
            return new Vector2(nAdpW, nAdpH);
        }


        // In landscape a root already set to height 1136 keeps 1136 as the pinned height.
        // Otherwise, example: 1024x768 (ratio 1.33) pins width 1136, giving height 852; 1920x1080
        // (ratio 1.78) pins height 640, giving width about 1138.
        if (nWidth > nHeight)
        {
            if (fADaptationWtH > fNowWtH)
            {
                if (root.minimumHeight == 1136)
                {
                    nAdpH = 1136;
                    nAdpW = nAdpH / nRealH * nRealW;
                }
                else
                {
                    nAdpW = 1136;
                    nAdpH = nAdpW / nRealW * nRealH;
                }
            }
            else
            {
                if (root.minimumHeight == 1136)
                {
                    nAdpH = 1136;
                    nAdpW = nAdpH / nRealH * nRealW;
                }
                else
                {
                    nAdpH = 640;
                    nAdpW = (nAdpH / nRealH) * nRealW;
                }
            }
        }
        else
        {
            // Portrait compares height over width. Example: 768x1024 (ratio 1.33) pins height
            // 1136, giving width 852; 750x1334 (ratio 1.779) pins width 640, giving height about
            // 1138.
            fNowWtH = nRealH / nRealW;
            if (fADaptationWtH > fNowWtH)
            {
                nAdpH = 1136;
                nAdpW = nAdpH / nRealH * nRealW;
            }
            else
            {
                nAdpW = 640;
                nAdpH = (nAdpW / nRealW) * ((int)nRealH);
            }
        }

        Vector2 v = new Vector2(nAdpW, nAdpH);
        return v;
    }

    public void OnCloseUi()
    {
       OnClose();
    }

    public override void OnClose()
    {
        // Room info is cleared only for non-SNG games; SNG keeps its state through RoomMgr
        // untouched.
        if (!bSNG)
        {
            Singleton<RoomMgr>.Instance.CleanRoomInfo();
        }

        AvatarUtility.StopGameAnmi(false);
        if (goIsChattingPanel)
        {
            goIsChattingPanel.SetActive(false);
        }

        // Recording, every pending Invoke (including the TipsNotStart countdown) and coroutines
        // are stopped, and sounds and GPS timing are ended, before the base form closes last.
        mAudioRecord.EndRecord();
        CancelInvoke();
        StopAllCoroutines();

        PubAudioPlayer.AllSoundClear();
        Singleton<GPSManager>.Instance.TimingUpdate = false;
        base.OnClose();
    }

    public void IntUI(bool isSNG, bool bInitUI = false)
    {
        // These five objects are templates cloned for every seat below, so the originals are kept
        // hidden.
        goDealer.SetActive(false);
        goSelfBet.SetActive(false);
        goPlayerPocker.SetActive(false);
        goPlayerInfo.SetActive(false);
        goPlayerRaise.SetActive(false);
        goPanel.SetActive(true);

        if (mPotItem)
        {
            mPotItem.InitPot();
        }

        // Pending coroutines and invokes are stopped before the seats they might touch are
        // destroyed.
        StopAllCoroutines();
        CancelInvoke();

        AvatarUtility.StopGameAnmi(false);
        if (arrPlayerItem != null)
        {
            foreach (var player in arrPlayerItem)
            {
                if (player != null)
                {
                    // Old seats are deactivated first because Unity's Destroy takes effect only at
                    // the end of the frame; this keeps them from showing until then.
                    player.gameObject.SetActive(false);
                    GameObject.Destroy(player.gameObject);
                }
            }
        }

        bSNG = isSNG;
        if (bSNG)
        {
            goRecord.SetActive(false);
            goBtnSNGRecord.SetActive(true);
            // Seat count comes from the SNG game options or from the room options; if the options
            // or the blind config are missing, the method returns before any seats are built.
            if (Singleton<GameMgr>.Instance.GetCurGameOptions == null)
            {
                return;
            }
            mRoomNum = Singleton<GameMgr>.Instance.GetCurGameOptions.seat_num;
        }
        else
        {
            goRecord.SetActive(true);
            goBtnSNGRecord.SetActive(false);
            mRoomOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
            if (mRoomOption == null)
            {
                return;
            }
            mRoomNum	 = mRoomOption.num;
            mconf = Singleton<ConfBlindSet>.Instance.GetConfByIDX( mRoomOption.para_id );
            if (mconf == null)
            {
                return;
            }
        }


        // The array is sized to mRoomNum, and seat i goes to slot i-1. Each seat is an empty
        // object under goPanel named with a two digit index, such as Player03, with an identity
        // local transform.
        arrPlayerItem = new PlayerItem[mRoomNum];
        for (int i=1; i<=mRoomNum; i++)
        {
            GameObject oPlayer = new GameObject();
            oPlayer.name = string.Format("Player{0:D2}", i);
            oPlayer.transform.parent = goPanel.transform;
            oPlayer.transform.localPosition = Vector3.zero;
            oPlayer.transform.localRotation = Quaternion.identity;
            oPlayer.transform.localScale = Vector3.one;
            oPlayer.SetActive(true);

            PlayerItem p = oPlayer.AddComponent<PlayerItem>();
            if (p == null)
            {
                return;
            }
            
            // Each template clone is parented under its seat and copies the template's local
            // transform; it is named with the same index, for example Dealer03.
            GameObject go1 = GameObject.Instantiate(goDealer) as GameObject;
            go1.transform.parent = oPlayer.transform;
            go1.transform.localPosition = goDealer.transform.localPosition;
            go1.transform.localRotation = goDealer.transform.localRotation;
            go1.transform.localScale = goDealer.transform.localScale;
            go1.SetActive(true);
            go1.name = string.Format("Dealer{0:D2}", i);
            p.goDealer = go1;
            
            GameObject go2 = GameObject.Instantiate(goSelfBet) as GameObject;
            go2.transform.parent = oPlayer.transform;
            go2.transform.localPosition = goSelfBet.transform.localPosition;
            go2.transform.localRotation = goSelfBet.transform.localRotation;
            go2.transform.localScale = goSelfBet.transform.localScale;
            go2.SetActive(true);
            go2.name = string.Format("SelfBet{0:D2}", i);
            p.goSelfBet = go2;

            GameObject go3 = GameObject.Instantiate(goPlayerPocker) as GameObject;
            go3.transform.parent = oPlayer.transform;
            go3.transform.localPosition = goPlayerPocker.transform.localPosition;
            go3.transform.localRotation = goPlayerPocker.transform.localRotation;
            go3.transform.localScale = goPlayerPocker.transform.localScale;
            go3.SetActive(true);
            go3.name = string.Format("PlayerPocker{0:D2}", i);
            // Uses the component the template already carries, adding one only when it is absent.
            PlayerHanderPocker mPocker = go3.GetComponent<PlayerHanderPocker>();
            if (mPocker == null)
            {
                mPocker = go3.AddComponent<PlayerHanderPocker>();
            }
            p.mPlayerPocker = mPocker;

            GameObject go4 = GameObject.Instantiate(goPlayerInfo) as GameObject;
            go4.transform.parent = oPlayer.transform;
            go4.transform.localPosition = goPlayerInfo.transform.localPosition;
            go4.transform.localRotation = goPlayerInfo.transform.localRotation;
            go4.transform.localScale = goPlayerInfo.transform.localScale;
            go4.SetActive(true);
            go4.name = string.Format("PlayerInfo{0:D2}", i);
            PlayerDeskInfo mInfo = go4.GetComponent<PlayerDeskInfo>();
            if (mInfo == null)
            {
                mInfo = go4.AddComponent<PlayerDeskInfo>();
            }
            p.mPlayerInfo = mInfo;

            p.mPlayerInfo.mPlayerDeskIdx = i;

            // !s_bScreenH requests the portrait coordinate table when the screen is not landscape.
            CfgDef.CFG_PlayerLocation loc = Singleton<ConfRoomCoordinates>.Instance.GetLocationConfByIdx(mRoomNum, i, !s_bScreenH);

            GameObject go5 = GameObject.Instantiate(goPlayerRaise) as GameObject;
            go5.transform.parent = oPlayer.transform;
            go5.transform.localPosition = goPlayerRaise.transform.localPosition;
            go5.transform.localRotation = goPlayerRaise.transform.localRotation;
            go5.transform.localScale = goPlayerRaise.transform.localScale;
            go5.SetActive(true);
            go5.name = string.Format("PlayerRaise{0:D2}", i);
            PlayerRaiseInfo mRaise = go5.GetComponent<PlayerRaiseInfo>();
            if (mRaise == null)
            {
                mRaise = go5.AddComponent<PlayerRaiseInfo>();
            }
            p.mPlayerRaise = mRaise;

            // A raise direction of 1 mirrors the bubble: the sprite turns 180 degrees around y,
            // and the label is reflected about the sprite's x. Example: sprite x 10 and label x 40
            // give label x -20; the label's z resets to 0.
            if (loc.m_RaiseDir == 1)
            {
                UISprite spTmp = go5.GetComponentInChildren<UISprite>();
                UILabel lbTmp = go5.GetComponentInChildren<UILabel>();
                if (spTmp != null && lbTmp != null)
                {
                    spTmp.transform.Rotate(0.0f, 180.0f, 0.0f);

                    float fLabelX = lbTmp.transform.localPosition.x;
                    float fLabelY = lbTmp.transform.localPosition.y;
                    float fSpriteX = spTmp.transform.localPosition.x;
                    float fResultX = fSpriteX - (fLabelX - fSpriteX);
                    lbTmp.transform.localPosition = new Vector3(fResultX, fLabelY);
                }
            }

            // The second argument is true here on first build, while DoRotate passes false when
            // relaying out existing seats.
            p.InitSeatLocation(loc, true);


            arrPlayerItem[i-1] = p;
        }

        // mMainRoleItem's cards and eye markers are hidden before InitUi runs.
        mMainRoleItem.mPlayerPocker.HideEyes();
        mMainRoleItem.mPlayerPocker.HideAllPokers();

        InitUi();

        // The slider's color is saved before OnRushUI runs.
        mInitColor = spBuySliderPic.color;
        OnRushUI(false, bInitUI);
        SetTableStyle();
        SetPokerStyle();

        // The first-open rotation runs last, after all seats exist, since the layout code indexes
        // arrPlayerItem.
        DoRotateWhenFirstOpen();
    }

    private void InitBtnInfo()
    {
        // The room's creator gets the working start button; everyone else sees the inactive sprite
        // with the localized waiting text.
        if (AvatarUtility.MainRoleIsCreater())
        {
            btnBegin.gameObject.SetActive(true);
            spBtnBegin.gameObject.SetActive(false);
        }
        else
        {
            btnBegin.gameObject.SetActive(false);
            spBtnBegin.gameObject.SetActive(true);
            lbBtnBegin.text = StringUtility.Localize(10000151, "等待房主开始");
        }

        // Any earlier schedule is cancelled first so only one repeating countdown exists. The
        // immediate call fills in the text without waiting the first second.
        CancelInvoke("TipsNotStart");
        InvokeRepeating("TipsNotStart", 1.0f, 1.0f);
        TipsNotStart();
    }

    public void TipsNotStart()
    {
        // The countdown stops and clears lbBasePot in three cases: no room info, a start time
        // above 0 (game started), or no time left.
        GameProtocol.RoomInfo roomInfo = Singleton<RoomMgr>.Instance.GetRoomInfoByRoomID(-1);
        if (roomInfo == null)
        {
            lbBasePot.text = string.Empty;
            CancelInvoke("TipsNotStart");
            return;
        }

        if (roomInfo.baseinfo.starttime > 0)
        {
            lbBasePot.text = string.Empty;
            CancelInvoke("TipsNotStart");
            return;
        }

        // The room is dismissed 30 minutes after buildtime. Example: buildtime 1000 and server
        // time 2000 leave 800 seconds, shown as 13:20.
        int nTimeRemain = roomInfo.baseinfo.buildtime + 30 * 60 - Singleton<ServerTime>.Instance.CurServerTime;
        if (nTimeRemain <= 0)
        {
            lbBasePot.text = string.Empty;
            CancelInvoke("TipsNotStart");
            return;
        }

        int nMin = nTimeRemain / 60;
        int nSec = nTimeRemain % 60;
        lbBasePot.text = StringUtility.Localize(20000221, "房主未开始牌局，房间即将自动解散：") + string.Format("{0:D2}:{1:D2}", nMin, nSec);
    }
}
