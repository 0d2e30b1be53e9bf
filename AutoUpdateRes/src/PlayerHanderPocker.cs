/*
 * Displays one player's hole cards on the table UI in one of two layouts: a two-card group under
 * goTexsa and a four-card group under goOmaha, with the methods here switching which one is
 * active. SetPockerInfo and SetOmahaPockerInfo deal cards either at once or by cloning GoFlyPoker
 * at goFold and moving the clone to a card slot. In the animated case the card id is parked in
 * mPoker1..mPoker4, and the matching On*End callback later paints the face and resets that field
 * to -1. ShowPlayerPoker and ShowOmahaPoker reveal known cards, optionally through an overturn
 * animation, and return a hand-type tip built from the given cards plus at least three public
 * cards. The remaining methods gray, hide or reset the cards, swap their atlas, or swap the
 * card-back sprite name for a table style.
 */
using UnityEngine;

public class PlayerHanderPocker : MonoBehaviour {
    public GameObject goTexsa;
    public GameObject goOmaha;
    public UISprite spPoker1;
    public UISprite spPoker2;
    public UISprite spOmahaPoker1;
    public UISprite spOmahaPoker2;
    public UISprite spOmahaPoker3;
    public UISprite spOmahaPoker4;
    public GameObject goFold;
    public UISprite GoFlyPoker;

    public UISprite spEye1;
    public UISprite spEye2;

    public UISprite spOmahaEye1;
    public UISprite spOmahaEye2;
    public UISprite spOmahaEye3;
    public UISprite spOmahaEye4;

	/// <summary>
	/// Pending card ids waiting for a deal animation's callback to paint them; -1 means nothing is
	/// pending. mPoker1 and mPoker2 are shared by the two-card and four-card layouts, so switching
	/// layouts mid-deal leaves the same fields in use.
	/// </summary>
	private int mPoker1 = -1;
	private int mPoker2 = -1;
	private int mPoker3 = -1;
	private int mPoker4 = -1;

    /// <summary>
    /// A value of -1 means "no card for this slot". Only one card is animated per call, pocker1 if
    /// given, otherwise pocker2. For example, SetPockerInfo(12, 30, true) flies a card to slot 1
    /// only, while 30 stays in mPoker2 until OnSecondEnd runs or a reset clears it.
    /// </summary>
    public void SetPockerInfo(int pocker1, int pocker2, bool isShowAnimtion = false, float fwait = -2.0f, GameObject goTemp = null) {
        // Switches to the two-card layout. goOmaha is null-checked here, so a seat with no
        // four-card group still works.
        if (!goTexsa.activeInHierarchy) {
            goTexsa.SetActive(true);
        }
        if (goOmaha) {
            goOmaha.SetActive(false);
        }
        // Restores white on any slot that receives a card, undoing an earlier SetColorToGray for
        // that slot.
        if (pocker1 != -1) {
            spPoker1.color = Color.white;
            mPoker1 = pocker1;
        }
        if (pocker2 != -1) {
            mPoker2 = pocker2;
            spPoker2.color = Color.white;
        }
        if (isShowAnimtion) {
            if (pocker1 != -1) {
                // The flying card is a clone of the GoFlyPoker template, placed under goFold's
                // parent at goFold's position and at half the template's scale.
                GameObject go = (GameObject)Instantiate(GoFlyPoker.gameObject);
                go.transform.parent = goFold.transform.parent.transform;
                go.transform.localPosition = goFold.transform.localPosition;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = GoFlyPoker.transform.localScale / 2f;
                go.SetActive(true);
                // The target is the sum of the local positions of the slot, the group, this seat
                // and the seat's parent. That sum matches a position in the outer space only while
                // those transforms carry no rotation or scale. For example, slot (-20,0,0) + group
                // (0,5,0) + seat (100,0,0) + parent (0,-50,0) gives (80,-45,0).
                Vector3 vEndPos = spPoker1.transform.localPosition + goTexsa.transform.localPosition + gameObject.transform.localPosition
                + gameObject.transform.parent.transform.localPosition;
                // OnFirstEnd is passed so that slot 1 gets its face from mPoker1 when UIAnim calls
                // back. fwait and the move time TagDef.fHandPokerMoveTime are handed through
                // unchanged.
                UIAnim.PlayChipMove(go, goFold, vEndPos, OnFirstEnd, TagDef.fHandPokerMoveTime, true, false, false, fwait, false, CfgDef.EnmSoundType.DEAL);
            }
            else if (pocker2 != -1) {
                GameObject go = (GameObject)Instantiate(GoFlyPoker.gameObject);
                go.transform.parent = goFold.transform.parent.transform;
                go.transform.localPosition = goFold.transform.localPosition;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = GoFlyPoker.transform.localScale / 2f;
                go.SetActive(true);
                Vector3 vEndPos = spPoker2.transform.localPosition + goTexsa.transform.localPosition + gameObject.transform.localPosition
                + gameObject.transform.parent.transform.localPosition;
                UIAnim.PlayChipMove(go, goFold, vEndPos, OnSecondEnd, TagDef.fHandPokerMoveTime, true, false, false, fwait, false, CfgDef.EnmSoundType.DEAL);
            }
        }
        else {
            // With no animation and fwait zero or more, only the first given card is painted.
            // mPoker stays set, so a later OnFirstEnd or OnSecondEnd would paint it again and
            // clear it.
            if (fwait >= 0f) {
                if (pocker1 != -1) {
                    spPoker1.spriteName = CardUtility.GetImageById(pocker1);
                    if (!spPoker1.gameObject.activeInHierarchy) {
						spPoker1.gameObject.SetActive(true);
                    }
                }
                else if (pocker2 != -1) {
                    spPoker2.spriteName = CardUtility.GetImageById(pocker2);
                    if (!spPoker2.gameObject.activeInHierarchy) {
                        spPoker2.gameObject.SetActive(true);
                    }
                }
            }
            else {
                // With the default negative fwait, both slots are set to their full state. An id
                // of 0 or more shows that card, and -1 hides the slot and clears its pending id.
                // Values below -1 leave the sprite as it is, although the earlier block has
                // already stored them in mPoker. For example, (-1, 7) hides slot 1 and shows card
                // 7 in slot 2.
                if (pocker1 >= 0) {
                    spPoker1.spriteName = CardUtility.GetImageById(pocker1);
                    if (!spPoker1.gameObject.activeInHierarchy) {
						spPoker1.gameObject.SetActive(true);
                    }
                }else if(pocker1 == -1)
				{
					mPoker1 = -1;
                        if (spPoker1.gameObject.activeInHierarchy) {
							spPoker1.gameObject.SetActive(false);
                        }
				}
                if (pocker2 >= 0) {
                    spPoker2.spriteName = CardUtility.GetImageById(pocker2);
                    if (!spPoker2.gameObject.activeInHierarchy) {
                        spPoker2.gameObject.SetActive(true);
                    }
                }else if(pocker2 == -1)
				{
					mPoker2 = -1;
                        if (spPoker2.gameObject.activeInHierarchy) {
							spPoker2.gameObject.SetActive(false);
                        }
				}
			}
		}
	}
	/// <summary>
	/// Deal callback for slot 1. "this == null" uses Unity's overloaded equality, so the call is
	/// skipped if this component was destroyed while the card was flying. Resetting mPoker1 to -1
	/// makes a repeated or late callback a no-op.
	/// </summary>
	public void OnFirstEnd()
	{
		if(this == null)
			return;
		if (mPoker1 >= 0 && spPoker1) {
			spPoker1.spriteName = CardUtility.GetImageById (mPoker1);
			if (!spPoker1.gameObject.activeInHierarchy) {
				spPoker1.gameObject.SetActive(true);
			}
			mPoker1 = -1;
		}
	}
	/// <summary>
	/// Same as OnFirstEnd, for slot 2 using mPoker2.
	/// </summary>
	public void OnSecondEnd()
	{
		if(this == null)
			return;
		if (mPoker2 >= 0 && spPoker2) {
			spPoker2.spriteName = CardUtility.GetImageById (mPoker2);
			if (!spPoker2.gameObject.activeInHierarchy) {
				spPoker2.gameObject.SetActive(true);
			}
			mPoker2 = -1;
		}
	}
    /// <summary>
    /// Grays every card sprite in both layouts that is assigned; eye sprites and GoFlyPoker are
    /// untouched. SetPockerInfo or SetOmahaPockerInfo turns a slot white again whenever it is given
    /// an id other than -1.
    /// </summary>
    public void SetColorToGray() {
        if (spPoker1) {
            spPoker1.color = Color.gray;
        }
        if (spPoker2) {
            spPoker2.color = Color.gray;
        }
        if (spOmahaPoker1) {
            spOmahaPoker1.color = Color.gray;
        }
        if (spOmahaPoker2) {
            spOmahaPoker2.color = Color.gray;
        }
        if (spOmahaPoker3) {
            spOmahaPoker3.color = Color.gray;
        }
        if (spOmahaPoker4) {
            spOmahaPoker4.color = Color.gray;
        }
    }

    /// <summary>
    /// Four-card counterpart of SetPockerInfo, with the same rules for -1, fwait and animation.
    /// Only the first of pocker1..pocker4 that is not -1 is animated. Unlike SetPockerInfo, goOmaha
    /// is used here without a null check.
    /// </summary>
    public void SetOmahaPockerInfo(int pocker1, int pocker2, int pocker3, int pocker4, bool isShowAnimtion = false, float fwait = -2.0f, GameObject goTemp = null) {
        if (goTexsa.activeInHierarchy) {
            goTexsa.SetActive(false);
        }
        if (!goOmaha.activeInHierarchy) {
            goOmaha.SetActive(true);
        }
        // Each slot given an id has it stored for the deal callback and is set back to white.
        if (pocker1 != -1) {
            mPoker1 = pocker1;
            spOmahaPoker1.color = Color.white;
        }
        if (pocker2 != -1) {
            mPoker2 = pocker2;
            spOmahaPoker2.color = Color.white;
        }
        if (pocker3 != -1) {
            mPoker3 = pocker3;
            spOmahaPoker3.color = Color.white;
        }
        if (pocker4 != -1) {
            mPoker4 = pocker4;
            spOmahaPoker4.color = Color.white;
        }
        if (isShowAnimtion) {
            if (pocker1 != -1) {
                GameObject go = (GameObject)Instantiate(GoFlyPoker.gameObject);
                go.transform.parent = goFold.transform.parent.transform;
                go.transform.localPosition = goFold.transform.localPosition;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = GoFlyPoker.transform.localScale / 2f;
                go.SetActive(true);
                // Same position sum as in SetPockerInfo, but through goOmaha's offset, so the
                // four-card slots are reached.
                Vector3 vEndPos = spOmahaPoker1.transform.localPosition + goOmaha.transform.localPosition + gameObject.transform.localPosition
                + gameObject.transform.parent.transform.localPosition;
                UIAnim.PlayChipMove(go, goFold, vEndPos, OnOmahaFirstEnd, TagDef.fHandPokerMoveTime, true, false, false, fwait, false, CfgDef.EnmSoundType.DEAL);
            }
            else if (pocker2 != -1) {
                GameObject go = (GameObject)Instantiate(GoFlyPoker.gameObject);
                go.transform.parent = goFold.transform.parent.transform;
                go.transform.localPosition = goFold.transform.localPosition;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = GoFlyPoker.transform.localScale / 2f;
                go.SetActive(true);
                Vector3 vEndPos = spOmahaPoker2.transform.localPosition + goOmaha.transform.localPosition + gameObject.transform.localPosition
                + gameObject.transform.parent.transform.localPosition;
                UIAnim.PlayChipMove(go, goFold, vEndPos, OnOmahaSecondEnd, TagDef.fHandPokerMoveTime, true, false, false, fwait, false, CfgDef.EnmSoundType.DEAL);
            }
            else if (pocker3 != -1) {
                GameObject go = (GameObject)Instantiate(GoFlyPoker.gameObject);
                go.transform.parent = goFold.transform.parent.transform;
                go.transform.localPosition = goFold.transform.localPosition;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = GoFlyPoker.transform.localScale / 2f;
                go.SetActive(true);
                Vector3 vEndPos = spOmahaPoker3.transform.localPosition + goOmaha.transform.localPosition + gameObject.transform.localPosition
                + gameObject.transform.parent.transform.localPosition;
                UIAnim.PlayChipMove(go, goFold, vEndPos, OnOmahaThirdEnd, TagDef.fHandPokerMoveTime, true, false, false, fwait, false, CfgDef.EnmSoundType.DEAL);
            }
            else if (pocker4 != -1) {
                GameObject go = (GameObject)Instantiate(GoFlyPoker.gameObject);
                go.transform.parent = goFold.transform.parent.transform;
                go.transform.localPosition = goFold.transform.localPosition;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = GoFlyPoker.transform.localScale / 2f;
                go.SetActive(true);
                Vector3 vEndPos = spOmahaPoker4.transform.localPosition + goOmaha.transform.localPosition + gameObject.transform.localPosition
                + gameObject.transform.parent.transform.localPosition;
                UIAnim.PlayChipMove(go, goFold, vEndPos, OnOmahaFourthEnd, TagDef.fHandPokerMoveTime, true, false, false, fwait, false, CfgDef.EnmSoundType.DEAL);
            }
        }
        else {
            // With fwait zero or more, only the first given card is painted and its pending id is
            // kept.
            if (fwait >= 0.0f) {
                if (pocker1 != -1) {
                    spOmahaPoker1.spriteName = CardUtility.GetImageById(pocker1);
                    if (!spOmahaPoker1.gameObject.activeInHierarchy) {
                        spOmahaPoker1.gameObject.SetActive(true);
                    }
                }
                else if (pocker2 != -1) {
                    spOmahaPoker2.spriteName = CardUtility.GetImageById(pocker2);
                    if (!spOmahaPoker2.gameObject.activeInHierarchy) {
                        spOmahaPoker2.gameObject.SetActive(true);
                    }
                }
                else if (pocker3 != -1) {
                    spOmahaPoker3.spriteName = CardUtility.GetImageById(pocker3);
                    if (!spOmahaPoker3.gameObject.activeInHierarchy) {
                        spOmahaPoker3.gameObject.SetActive(true);
                    }
                }
                else if (pocker4 != -1) {
                    spOmahaPoker4.spriteName = CardUtility.GetImageById(pocker4);
                    if (!spOmahaPoker4.gameObject.activeInHierarchy) {
                        spOmahaPoker4.gameObject.SetActive(true);
                    }
                }
            }
            else {
                // Per-slot full update: 0 or more shows the card, -1 hides the slot and clears the
                // pending id, and lower values change nothing. For example, (3, -1, -1, 8) shows
                // slots 1 and 4 and hides slots 2 and 3.
                if (pocker1 >= 0) {
                    spOmahaPoker1.spriteName = CardUtility.GetImageById(pocker1);
                    if (!spOmahaPoker1.gameObject.activeInHierarchy) {
                        spOmahaPoker1.gameObject.SetActive(true);
                    }
                }
                else if (pocker1 == -1) {
                    mPoker1 = -1;
                    if (spOmahaPoker1.gameObject.activeInHierarchy) {
                        spOmahaPoker1.gameObject.SetActive(false);
                    }
                }
                if (pocker2 >= 0) {
                    spOmahaPoker2.spriteName = CardUtility.GetImageById(pocker2);
                    if (!spOmahaPoker2.gameObject.activeInHierarchy) {
                        spOmahaPoker2.gameObject.SetActive(true);
                    }
                }
                else if (pocker2 == -1) {
                    mPoker2 = -1;
                    if (spOmahaPoker2.gameObject.activeInHierarchy) {
                        spOmahaPoker2.gameObject.SetActive(false);
                    }
                }
                if (pocker3 >= 0) {
                    spOmahaPoker3.spriteName = CardUtility.GetImageById(pocker3);
                    if (!spOmahaPoker3.gameObject.activeInHierarchy) {
                        spOmahaPoker3.gameObject.SetActive(true);
                    }
                }
                else if (pocker3 == -1) {
                    mPoker3 = -1;
                    if (spOmahaPoker3.gameObject.activeInHierarchy) {
                        spOmahaPoker3.gameObject.SetActive(false);
                    }
                }
                if (pocker4 >= 0) {
                    spOmahaPoker4.spriteName = CardUtility.GetImageById(pocker4);
                    if (!spOmahaPoker4.gameObject.activeInHierarchy) {
                        spOmahaPoker4.gameObject.SetActive(true);
                    }
                }
                else if (pocker4 == -1) {
                    mPoker4 = -1;
                    if (spOmahaPoker4.gameObject.activeInHierarchy) {
                        spOmahaPoker4.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Deal callback for the first four-card slot. It exits if the component was destroyed, paints
    /// mPoker1 if one is pending, then clears it so that repeats do nothing. The three callbacks
    /// below do the same for slots 2 to 4.
    /// </summary>
    public void OnOmahaFirstEnd() {
        if (this == null)
            return;
        if (mPoker1 >= 0 && spOmahaPoker1) {
            spOmahaPoker1.spriteName = CardUtility.GetImageById(mPoker1);
            if (!spOmahaPoker1.gameObject.activeInHierarchy) {
                spOmahaPoker1.gameObject.SetActive(true);
            }
            mPoker1 = -1;
        }
    }

    public void OnOmahaSecondEnd() {
        if (this == null)
            return;
        if (mPoker2 >= 0 && spOmahaPoker2) {
            spOmahaPoker2.spriteName = CardUtility.GetImageById(mPoker2);
            if (!spOmahaPoker2.gameObject.activeInHierarchy) {
                spOmahaPoker2.gameObject.SetActive(true);
            }
            mPoker2 = -1;
        }
    }

    public void OnOmahaThirdEnd() {
        if (this == null)
            return;
        if (mPoker3 >= 0 && spOmahaPoker3) {
            spOmahaPoker3.spriteName = CardUtility.GetImageById(mPoker3);
            if (!spOmahaPoker3.gameObject.activeInHierarchy) {
                spOmahaPoker3.gameObject.SetActive(true);
            }
            mPoker3 = -1;
        }
    }

    public void OnOmahaFourthEnd() {
        if (this == null)
            return;
        if (mPoker4 >= 0 && spOmahaPoker4) {
            spOmahaPoker4.spriteName = CardUtility.GetImageById(mPoker4);
            if (!spOmahaPoker4.gameObject.activeInHierarchy) {
                spOmahaPoker4.gameObject.SetActive(true);
            }
            mPoker4 = -1;
        }
    }

    /// <summary>
    /// A value of 0 in mhand1 or mhand2 leaves that slot alone; unlike the Set methods, -1 has no
    /// special meaning here. The sprite name is set first, so the overturn animation and the direct
    /// show both display the new card. The result is null unless both sprites exist, Card1 and
    /// Card2 are positive, and at least three public cards are available.
    /// </summary>
    public CfgDef.CardTypeTips ShowPlayerPoker(int mhand1, int mhand2, bool isShowAni,int Card1,int Card2,bool bInSng = false) {
        if (!goTexsa.activeInHierarchy) {
            goTexsa.SetActive(true);
        }
        if (goOmaha.activeInHierarchy) {
            goOmaha.SetActive(false);
        }
        CfgDef.CardTypeTips t = null;
        if (spPoker1 && spPoker2) {
            if (mhand1 != 0) {
                spPoker1.spriteName = CardUtility.GetImageById(mhand1);
                // The overturn animation runs only if the slot is hidden. OnShowPoker1Over
                // activates the slot afterwards, and an already visible slot just gets its new
                // sprite.
                if (isShowAni && !spPoker1.gameObject.activeInHierarchy) {
                    MyAnimationBase.ShowMyOverturnAni(spPoker1, mhand1,TagDef.fAniMtionTime, false, OnShowPoker1Over);
                }
                else if(!spPoker1.gameObject.activeInHierarchy){
                    spPoker1.gameObject.SetActive(true);
                }
            }
            if (mhand2 != 0) {
                spPoker2.spriteName = CardUtility.GetImageById(mhand2);
                if (isShowAni && !spPoker2.gameObject.activeInHierarchy) {
                    MyAnimationBase.ShowMyOverturnAni(spPoker2, mhand2, TagDef.fAniMtionTime, false, OnShowPoker2Over);
                }
                else if (!spPoker2.gameObject.activeInHierarchy)
                {
					spPoker2.gameObject.SetActive(true);
                }
            }
            // Only Card1 and Card2 feed the hand-type calculation; the mhand values affect only
            // what is drawn.
            if (Card1 > 0 && Card2 > 0)
            {
                System.Collections.Generic.List<int> temp = new System.Collections.Generic.List<int>();
                temp.Clear();
                temp.Add(Card1);
                temp.Add(Card2);
                // In the bInSng case the public cards come from GameMgr's current table; otherwise
                // they come from RoomMgr's current pot info. In both cases fewer than three cards,
                // or a missing list, returns null before any hand type is computed. For example,
                // two hole cards plus five board cards give a seven-card list.
                if (bInSng)
                {
                    if (Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.public_card == null || Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.public_card.Count < 3)
                        return t;
                    foreach (int pc in Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.public_card)
                    {
                        temp.Add(pc);
                    }
                }
                else
                {
                    GameProtocol.PotInfo p = Singleton<RoomMgr>.Instance.GetCurrentPotInfo();
                    if (p != null)
                    {
                        if (p.card == null || p.card.Count < 3)
                            return t;
                        foreach (int pc in p.card)
                        {
                            temp.Add(pc);
                        }
                    }
                    else
                        return t;
                }
                // The second argument is false here and true in ShowOmahaPoker; a null result
                // leaves t null.
                CfgDef.CardTypeTips ct = CardUtility.GetPokerType(temp, false);
                if (ct != null)
                {
                    t = ct;
                }
            }
        }
        return t;
    }

    /// <summary>
    /// Runs after slot 1's overturn animation and makes the slot visible, unless this component or
    /// the sprite was destroyed in the meantime.
    /// </summary>
    public void OnShowPoker1Over() {
        if (this == null)
            return;
        if (spPoker1) {
			spPoker1.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same as OnShowPoker1Over, for slot 2.
    /// </summary>
    public void OnShowPoker2Over() {
        if (this == null)
            return;
        if (spPoker2) {
            spPoker2.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Four-card counterpart of ShowPlayerPoker. Nothing is drawn and null is returned unless all
    /// four sprites are assigned, though the layout switch still happens.
    /// </summary>
    public CfgDef.CardTypeTips ShowOmahaPoker(int mhand1, int mhand2, int mhand3, int mhand4, bool isShowAni, int Card1,int Card2,int Card3,int Card4, bool bInSng = false) {
        if (goTexsa.activeInHierarchy) {
            goTexsa.SetActive(false);
        }
        if (!goOmaha.activeInHierarchy) {
            goOmaha.SetActive(true);
        }
        CfgDef.CardTypeTips t = null;
        if (spOmahaPoker1 && spOmahaPoker2 && spOmahaPoker3 && spOmahaPoker4) {
            if (mhand1 != 0) {
                spOmahaPoker1.spriteName = CardUtility.GetImageById(mhand1);
                if (isShowAni && !spOmahaPoker1.gameObject.activeInHierarchy) {
                    MyAnimationBase.ShowMyOverturnAni(spOmahaPoker1, mhand1, TagDef.fAniMtionTime, false, OnShowOmha1Over);
                }
                else if (!spOmahaPoker1.gameObject.activeInHierarchy)
                {
					spOmahaPoker1.gameObject.SetActive(true);
                }
            }
            if (mhand2 != 0) {
                spOmahaPoker2.spriteName = CardUtility.GetImageById(mhand2);
                if (isShowAni && !spOmahaPoker2.gameObject.activeInHierarchy) {
                    MyAnimationBase.ShowMyOverturnAni(spOmahaPoker2, mhand2, TagDef.fAniMtionTime, false, OnShowOmha2Over);
                }
                else if (!spOmahaPoker2.gameObject.activeInHierarchy)
                {
					spOmahaPoker2.gameObject.SetActive(true);
                }
            }
            if (mhand3 != 0) {
                spOmahaPoker3.spriteName = CardUtility.GetImageById(mhand3);
                if (isShowAni && !spOmahaPoker3.gameObject.activeInHierarchy) {
                    MyAnimationBase.ShowMyOverturnAni(spOmahaPoker3, mhand3, TagDef.fAniMtionTime, false, OnShowOmha3Over);
                }
                else if (!spOmahaPoker3.gameObject.activeInHierarchy)
                {
					spOmahaPoker3.gameObject.SetActive(true);
                }
            }
            if (mhand4 != 0) {
                spOmahaPoker4.spriteName = CardUtility.GetImageById(mhand4);
                if (isShowAni && !spOmahaPoker4.gameObject.activeInHierarchy) {
                    MyAnimationBase.ShowMyOverturnAni(spOmahaPoker4, mhand4, TagDef.fAniMtionTime, false, OnShowOmha4Over);
                }
                else if (!spOmahaPoker4.gameObject.activeInHierarchy)
                {
					spOmahaPoker4.gameObject.SetActive(true);
                }
            }
            // kk counts the positive Card values, and a hand type is computed once at least two
            // are present.
            int kk = 0;
            if (Card1 > 0)
                kk++;
            if (Card2 > 0)
                kk++;
            if (Card3 > 0)
                kk++;
            if (Card4 > 0)
                kk += 1;
            if(kk >= 2)
            {
                // All four Card values go into the list, including any of 0 or below. For example,
                // Card1=5, Card2=9, Card3=0, Card4=0 gives kk=2, and the list starts [5, 9, 0, 0]
                // before the board cards are added.
                System.Collections.Generic.List<int> temp = new System.Collections.Generic.List<int>();
                temp.Clear();
                temp.Add(Card1);
                temp.Add(Card2);
                temp.Add(Card3);
                temp.Add(Card4);
                if (bInSng)
                {
                    if (Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.public_card == null || Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.public_card.Count < 3)
                        return t;
                    foreach (int pc in Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.public_card)
                    {
                        temp.Add(pc);
                    }
                }
                else
                {
                    // A missing pot, a missing card list or fewer than three public cards all
                    // return null here.
                    GameProtocol.PotInfo p = Singleton<RoomMgr>.Instance.GetCurrentPotInfo();
                    if (p == null || p.card == null || p.card.Count < 3)
                        return t;
                    foreach (int pc in p.card)
                    {
                        temp.Add(pc);
                    }
                }
                CfgDef.CardTypeTips ct = CardUtility.GetPokerType(temp, true);
                if (ct != null)
                {
                    t = ct;
                }
            }
        }
        return t;
    }
    /// <summary>
    /// Runs after the first four-card overturn animation and shows the slot if this component and
    /// the sprite still exist. The next three callbacks do the same for slots 2 to 4.
    /// </summary>
    public void OnShowOmha1Over() {
        if (this == null)
            return;
        if (spOmahaPoker1) {
            spOmahaPoker1.gameObject.SetActive(true);
        }
    }
    public void OnShowOmha2Over() {
        if (this == null)
            return;
        if (spOmahaPoker2) {
            spOmahaPoker2.gameObject.SetActive(true);
        }
    }
    public void OnShowOmha3Over() {
        if (this == null)
            return;
        if (spOmahaPoker3) {
            spOmahaPoker3.gameObject.SetActive(true);
        }
    }
    public void OnShowOmha4Over() {
        if (this == null)
            return;
        if (spOmahaPoker4) {
            spOmahaPoker4.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides every eye sprite that is assigned, in both layouts. Card sprites and the pending ids
    /// are not changed.
    /// </summary>
    public void HideEyes() {
        if (spEye1) {
            spEye1.gameObject.SetActive(false);
        }
        if (spEye2) {
            spEye2.gameObject.SetActive(false);
        }
        if (spOmahaEye1)
        {
            spOmahaEye1.gameObject.SetActive(false);
        }
        if (spOmahaEye2)
        {
            spOmahaEye2.gameObject.SetActive(false);
        }
        if (spOmahaEye3)
        {
            spOmahaEye3.gameObject.SetActive(false);
        }
        if (spOmahaEye4)
        {
            spOmahaEye4.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Does nothing unless isFirst is true. Then it clears all four pending ids, so in-flight deal
    /// callbacks will skip painting. It also hides the chosen layout's card and eye sprites and
    /// activates only that layout's group. Sprites in the other layout keep their state.
    /// </summary>
    public void SetGameType(bool isTexsa, bool isFirst) {
        if (isFirst)
        {
            mPoker1 = -1;
            mPoker2 = -1;
            mPoker3 = -1;
            mPoker4 = -1;
        }
        if (isTexsa) {
            if (isFirst) {
                spPoker1.gameObject.SetActive(false);
                spPoker2.gameObject.SetActive(false);
                if (spEye1) {
                    spEye1.gameObject.SetActive(false);
                }
                if (spEye2) {
                    spEye2.gameObject.SetActive(false);
                }
                goTexsa.SetActive(true);
                goOmaha.SetActive(false);
            }
        }
        else {
            if (isFirst) {
                spOmahaPoker1.gameObject.SetActive(false);
                spOmahaPoker2.gameObject.SetActive(false);
                spOmahaPoker3.gameObject.SetActive(false);
                spOmahaPoker4.gameObject.SetActive(false);
                if (spOmahaEye1)
                {
                    spOmahaEye1.gameObject.SetActive(false);
                }
                if (spOmahaEye2)
                {
                    spOmahaEye2.gameObject.SetActive(false);
                }
                if (spOmahaEye3)
                {
                    spOmahaEye3.gameObject.SetActive(false);
                }
                if (spOmahaEye4)
                {
                    spOmahaEye4.gameObject.SetActive(false);
                }
                goTexsa.SetActive(false);
                goOmaha.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides all six card sprites, with no null checks. Pending ids and the active group are kept,
    /// so a deal callback that arrives later can still show its card.
    /// </summary>
    public void HideAllPokers() {
        spOmahaPoker1.gameObject.SetActive(false);
        spOmahaPoker2.gameObject.SetActive(false);
        spOmahaPoker3.gameObject.SetActive(false);
        spOmahaPoker4.gameObject.SetActive(false);

        spPoker1.gameObject.SetActive(false);
        spPoker2.gameObject.SetActive(false);
    }

    /// <summary>
    /// Assigns the same atlas to all six card sprites; GoFlyPoker and the eye sprites keep their
    /// own atlas.
    /// </summary>
    public void ChanrePokerStyle(UIAtlas atls) {
        spOmahaPoker1.atlas = atls;
        spOmahaPoker2.atlas = atls;
        spOmahaPoker3.atlas = atls;
        spOmahaPoker4.atlas = atls;

        spPoker1.atlas = atls;
        spPoker2.atlas = atls;
    }

    /// <summary>
    /// Only sprites currently showing one of the two back names are switched, so face-up cards keep
    /// their faces. blackStyle selects the plain back and greenStyle the "_Color" back; any other
    /// style changes nothing. GoFlyPoker is updated too, so later flying clones use the matching
    /// back.
    /// </summary>
    public void ChanrePokerBackStyle(CfgDef.eumTableStyle eunStyle) {
        if (eunStyle == CfgDef.eumTableStyle.blackStyle) {
            if (spOmahaPoker1.spriteName == "poker_none_Color") {
                spOmahaPoker1.spriteName = "poker_none";
            }
            if (spOmahaPoker2.spriteName == "poker_none_Color") {
                spOmahaPoker2.spriteName = "poker_none";
            }
            if (spOmahaPoker3.spriteName == "poker_none_Color") {
                spOmahaPoker3.spriteName = "poker_none";
            }
            if (spOmahaPoker4.spriteName == "poker_none_Color") {
                spOmahaPoker4.spriteName = "poker_none";
            }
            if (spPoker1.spriteName == "poker_none_Color") {
                spPoker1.spriteName = "poker_none";
            }
            if (spPoker2.spriteName == "poker_none_Color") {
                spPoker2.spriteName = "poker_none";
            }
            if (GoFlyPoker != null && GoFlyPoker.spriteName == "poker_none_Color") {
                GoFlyPoker.spriteName = "poker_none";
            }
        }
        else if (eunStyle == CfgDef.eumTableStyle.greenStyle) {
            if (spOmahaPoker1.spriteName == "poker_none") {
                spOmahaPoker1.spriteName = "poker_none_Color";
            }
            if (spOmahaPoker2.spriteName == "poker_none") {
                spOmahaPoker2.spriteName = "poker_none_Color";
            }
            if (spOmahaPoker3.spriteName == "poker_none") {
                spOmahaPoker3.spriteName = "poker_none_Color";
            }
            if (spOmahaPoker4.spriteName == "poker_none") {
                spOmahaPoker4.spriteName = "poker_none_Color";
            }
            if (spPoker1.spriteName == "poker_none") {
                spPoker1.spriteName = "poker_none_Color";
            }
            if (spPoker2.spriteName == "poker_none") {
                spPoker2.spriteName = "poker_none_Color";
            }
            if (GoFlyPoker != null && GoFlyPoker.spriteName == "poker_none") {
                GoFlyPoker.spriteName = "poker_none_Color";
            }
        }
    }

    /// <summary>
    /// Clears the pending ids without touching any sprite. A deal callback still in flight will
    /// then find -1 and leave its slot unpainted.
    /// </summary>
    public void cleanPokerDate()
    {
        mPoker1 = -1;
        mPoker2 = -1;
        mPoker3 = -1;
        mPoker4 = -1;
    }
}
