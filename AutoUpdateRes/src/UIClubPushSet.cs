/*
 * Runs one club's row in a push-notification settings list. The row holds four prompt toggles, all
 * packed into the int m_ClubSwitch. Init binds the club, and UpdateData loads its switch word from
 * the parent UIPushSet's m_ClubSwitchLst and sets the sliders. Every later change is written back
 * into that shared dictionary entry through UpdateSwitchOpenNum. btnClubPush expands or collapses
 * the settings panel with a frame-by-frame coroutine that changes the clip region and item
 * position. Each slider release snaps the slider to an end and sets the matching bit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIClubPushSet : MonoBehaviour
{
	public UIPushSet m_PushSet;
	public UITable ut_Push;

	public UILabel ul_ClubName;
	public UIPortraitComponent Portrait;

	public UIPanel panel_Club;
	public GameObject goClubItem_Base;

	private bool isClubOpen = false;
	/// <summary>
	/// Set while an open or close coroutine runs; btnClubPush does nothing until it clears.
	/// </summary>
	private bool isOpenOrCloseIng = false;

	public GameObject us_Pointer;
	public UILabel ul_ClubSwitchOpenNum;
	private GameProtocol.ClubBaseInfo mClubBaseInfo;
	/// <summary>
	/// Per bit index, a GetIntBit_N result of 0 means that prompt is on. Index 0 is begin, 1 is
	/// cap, 2 is big hand and 3 is custom game.
	/// </summary>
	private int m_ClubSwitch = 0;

	//开局提示开关
	public UISlider sd_BeginSwitch;
	public UISprite usBeginSwitchbg;
	//封顶提示开关
	public UISlider sd_OverSwitch;
	public UISprite usOverSwitchbg;
	//大牌提示开关
	public UISlider sd_BigSwitch;
	public UISprite usBigSwitchbg;
	//约局提示开关
	public UISlider sd_CustomSwitch;
	public UISprite usCustomSwitchbg;

	/// <summary>
	/// Targets for clip height, clip offset y and item base y, in that order, for the collapsed and
	/// expanded states.
	/// </summary>
	private int[] ClubPushPosClose = {0, 200, 545};
	private int[] ClubPushPosOpen = {400, 0, 148};

	/// <summary>
	/// Per-frame step for height and item position; the clip offset moves by m_Speed / 2 = 15.
	/// </summary>
	private int m_Speed = 30;

	public void Init(GameProtocol.ClubBaseInfo clubinfo)
	{
		mClubBaseInfo = clubinfo;
		if (Portrait) {
			Portrait.SetPortrait (clubinfo.club_icon, 0, true);
		}
		ul_ClubName.text = clubinfo.club_name;

		// The panel starts collapsed, which matches isClubOpen = false.
		panel_Club.gameObject.SetActive (false);
	}

	public void UpdateData()
	{
		// If the club has no entry, m_ClubSwitch keeps its current value, 0 on first use, and
		// every toggle shows as on.
		if (m_PushSet.m_ClubSwitchLst.ContainsKey (mClubBaseInfo.club_id)) {
			m_ClubSwitch = m_PushSet.m_ClubSwitchLst[mClubBaseInfo.club_id].club_game_switch;
		}

		// A 0 bit puts the slider at 1 (on). For example, if only indexes 0 and 2 read 1, Begin
		// and Big show off, Over and Custom show on, and the label reads "2/4".
		sd_BeginSwitch.value = FunctionUtility.GetIntBit_N (m_ClubSwitch, 0) == 0 ? 1 : 0;
		sd_OverSwitch.value = FunctionUtility.GetIntBit_N (m_ClubSwitch, 1) == 0 ? 1 : 0;
		sd_BigSwitch.value = FunctionUtility.GetIntBit_N (m_ClubSwitch, 2) == 0 ? 1 : 0;
		sd_CustomSwitch.value = FunctionUtility.GetIntBit_N (m_ClubSwitch, 3) == 0 ? 1 : 0;
		UpdateSwitchOpenNum ();
	}

	public void UpdateSwitchOpenNum()
	{
		// Writes back to the shared entry, so the parent UIPushSet sees each toggle change.
		if (m_PushSet.m_ClubSwitchLst.ContainsKey (mClubBaseInfo.club_id)) {
			m_PushSet.m_ClubSwitchLst[mClubBaseInfo.club_id].club_game_switch = m_ClubSwitch;
		}
		int opennum = 0;
		if (FunctionUtility.GetIntBit_N (m_ClubSwitch, 0) == 0) {
			opennum += 1;
		}
		if (FunctionUtility.GetIntBit_N (m_ClubSwitch, 1) == 0) {
			opennum += 1;
		}
		if (FunctionUtility.GetIntBit_N (m_ClubSwitch, 2) == 0) {
			opennum += 1;
		}
		if (FunctionUtility.GetIntBit_N (m_ClubSwitch, 3) == 0) {
			opennum += 1;
		}

		// All off and all on get words; mixed states show a count out of 4.
		if (opennum == 0) {
			ul_ClubSwitchOpenNum.text = StringUtility.Localize(40010080, "关闭");
		} else if (opennum == 4) {
			ul_ClubSwitchOpenNum.text = StringUtility.Localize(40010079, "开启");
		} else {
			ul_ClubSwitchOpenNum.text = string.Format ("{0}/4", opennum);
		}
	}

	public void btnClubPush()
	{
		if (isOpenOrCloseIng) {
			return;
		}
		StopCoroutine ("LogicClubOpenAnim");
		StopCoroutine ("LogicClubCloseAnim");
		if (!isClubOpen) {
			StartCoroutine (LogicClubOpenAnim ());
			// On open the panel is shown before the coroutine's first frame change. On close it is
			// hidden by the coroutine once the collapse ends.
			panel_Club.gameObject.SetActive (true);
			isClubOpen = true;
			Animation anim = gameObject.GetComponent<Animation> ();
			if (anim) {
				anim.Play ("PushPointerOpen");
			}
		} else {
			StartCoroutine (LogicClubCloseAnim ());
			isClubOpen = false;
			Animation anim = gameObject.GetComponent<Animation> ();
			if (anim) {
				anim.Play ("PushPointerClose");
			}
		}
	}

	/// <summary>
	/// Each frame it moves the clip height up toward 400 by at most 30, the clip offset y toward 0
	/// by at most 15, and the item y toward 148 by at most 30, then repositions the table. Starting
	/// from the closed values 0, 200 and 545, all three land exactly on target in frame 14. The
	/// last frame steps by 10, 5 and 7 because each step is capped at the remaining distance.
	/// </summary>
	IEnumerator LogicClubOpenAnim()
	{
		isOpenOrCloseIng = true;
		Vector4 finalClipRegion = panel_Club.finalClipRegion;
		Vector2 clipOffset = panel_Club.clipOffset;
		Vector3 ActivityItem_Base_Pos = goClubItem_Base.transform.localPosition;
		// The loop ends when the height reaches the target. The other two values only finish at
		// the same moment when they start from the closed values.
		while (finalClipRegion.w < ClubPushPosOpen [0]) {
			finalClipRegion = panel_Club.baseClipRegion;
			clipOffset = panel_Club.clipOffset;
			ActivityItem_Base_Pos = goClubItem_Base.transform.localPosition;

			if (finalClipRegion.w < ClubPushPosOpen [0]) {
				finalClipRegion.w += (ClubPushPosOpen [0] - finalClipRegion.w) < m_Speed ? (ClubPushPosOpen [0] - finalClipRegion.w) : m_Speed;
			}
			if (clipOffset.y > ClubPushPosOpen [1]) {
				clipOffset.y -= (clipOffset.y - ClubPushPosOpen [1]) < (m_Speed / 2) ? (clipOffset.y - ClubPushPosOpen [1]) : (m_Speed / 2);
			}

			if (ActivityItem_Base_Pos.y > ClubPushPosOpen [2]) {
				ActivityItem_Base_Pos.y -= (ActivityItem_Base_Pos.y - ClubPushPosOpen [2]) < m_Speed ? (ActivityItem_Base_Pos.y - ClubPushPosOpen [2]) : m_Speed;
			}

	
			panel_Club.baseClipRegion = finalClipRegion;
			panel_Club.clipOffset = clipOffset;
			goClubItem_Base.transform.localPosition = ActivityItem_Base_Pos;
			ut_Push.Reposition();
			yield return new WaitForEndOfFrame ();
		}

		finalClipRegion.w = ClubPushPosOpen [0];
		clipOffset.y = ClubPushPosOpen [1];
		ActivityItem_Base_Pos.y = ClubPushPosOpen [2];

		isOpenOrCloseIng = false;
		// Lets the parent redraw its filler entries after the list height has changed.
		m_PushSet.DrawNoneObj ();
	}

	/// <summary>
	/// Mirrors the open animation toward 0, 200 and 545, then hides the panel and asks the parent
	/// to redraw its filler entries.
	/// </summary>
	IEnumerator LogicClubCloseAnim()
	{
		isOpenOrCloseIng = true;
		Vector4 finalClipRegion = panel_Club.finalClipRegion;
		Vector2 clipOffset = panel_Club.clipOffset;
		Vector3 ActivityItem_Base_Pos = goClubItem_Base.transform.localPosition;

		while (finalClipRegion.w > ClubPushPosClose [0]) {
			finalClipRegion = panel_Club.baseClipRegion;
			clipOffset = panel_Club.clipOffset;
			ActivityItem_Base_Pos = goClubItem_Base.transform.localPosition;
			if (finalClipRegion.w > ClubPushPosClose [0]) {
				finalClipRegion.w -= (finalClipRegion.w - ClubPushPosClose [0]) < m_Speed ? (finalClipRegion.w - ClubPushPosClose [0]) : m_Speed;
			}
			if (clipOffset.y < ClubPushPosClose [1]) {
				clipOffset.y += (ClubPushPosClose [1] - clipOffset.y) < (m_Speed / 2) ? (ClubPushPosClose [1] - clipOffset.y) : (m_Speed / 2);
			}

			if (ActivityItem_Base_Pos.y < ClubPushPosClose [2]) {
				ActivityItem_Base_Pos.y += (ClubPushPosClose [2] - ActivityItem_Base_Pos.y) < m_Speed ? (ClubPushPosClose [2] - ActivityItem_Base_Pos.y) : m_Speed;
			}

			panel_Club.baseClipRegion = finalClipRegion;
			panel_Club.clipOffset = clipOffset;
			goClubItem_Base.transform.localPosition = ActivityItem_Base_Pos;
			ut_Push.Reposition();
			yield return new WaitForEndOfFrame ();
		}

		finalClipRegion.w = ClubPushPosClose [0];
		clipOffset.y = ClubPushPosClose [1];
		ActivityItem_Base_Pos.y = ClubPushPosClose [2];

		isOpenOrCloseIng = false;

		panel_Club.gameObject.SetActive (false);
		m_PushSet.DrawNoneObj ();
	}

	private void Update()
	{
	}

	/// <summary>
	/// Value-change handler that only swaps the background sprite; the bit is set on release.
	/// </summary>
	public void OnBeginSwitch()
	{
		if (sd_BeginSwitch.value >= 0.5f) {
			usBeginSwitchbg.spriteName = "switch_on";
		} else {
			usBeginSwitchbg.spriteName = "switch_off";
		}
	}

	/// <summary>
	/// A release exactly at an end sets bit 0 now. Slider at 0 sets the bit (off) and slider at 1
	/// clears it (on). From anywhere else, a call after 0.05 s snaps to the nearer end, and 0.5
	/// rounds up to on.
	/// </summary>
	public void OnBeginSwitchReleaseFg()
	{
		if (sd_BeginSwitch.value == 0.0f || sd_BeginSwitch.value == 1.0f) {
			if (sd_BeginSwitch.value == 0.0f) {
				m_ClubSwitch = FunctionUtility.SetIntBit_N_1 (m_ClubSwitch, 0);
			} else {
				m_ClubSwitch = FunctionUtility.SetIntBit_N_0 (m_ClubSwitch, 0);
			}
			UpdateSwitchOpenNum ();
			return;
		}
		if (sd_BeginSwitch.value >= 0.5f) {
			Invoke ("BeginSwitch_ResetSlideerToOne",0.05f);
		} else {
			Invoke ("BeginSwitch_ResetSlideerToZero",0.05f);
		}
	}

	/// <summary>
	/// Used by the delayed snap: sets the bit and the slider together, then refreshes the shared
	/// entry and label.
	/// </summary>
	public void BeginSwitch_ResetSlideerToZero()
	{
		m_ClubSwitch = FunctionUtility.SetIntBit_N_1 (m_ClubSwitch, 0);
		sd_BeginSwitch.value = 0.0f;
		UpdateSwitchOpenNum ();
	}

	public void BeginSwitch_ResetSlideerToOne()
	{
		m_ClubSwitch = FunctionUtility.SetIntBit_N_0 (m_ClubSwitch, 0);
		sd_BeginSwitch.value = 1.0f;
		UpdateSwitchOpenNum ();
	}

	public void OnOverSwitch()
	{
		if (sd_OverSwitch.value >= 0.5f) {
			usOverSwitchbg.spriteName = "switch_on";
		} else {
			usOverSwitchbg.spriteName = "switch_off";
		}
	}

	/// <summary>
	/// Same release rule as the begin switch, applied to bit 1.
	/// </summary>
	public void OnOverSwitchReleaseFg()
	{
		if (sd_OverSwitch.value == 0.0f || sd_OverSwitch.value == 1.0f) {
			if (sd_OverSwitch.value == 0.0f) {
				m_ClubSwitch = FunctionUtility.SetIntBit_N_1 (m_ClubSwitch, 1);
			} else {
				m_ClubSwitch = FunctionUtility.SetIntBit_N_0 (m_ClubSwitch, 1);
			}
			UpdateSwitchOpenNum ();
			return;
		}
		if (sd_OverSwitch.value >= 0.5f) {
			Invoke ("OverSwitch_ResetSlideerToOne",0.05f);
		} else {
			Invoke ("OverSwitch_ResetSlideerToZero",0.05f);
		}
	}

	public void OverSwitch_ResetSlideerToZero()
	{
		m_ClubSwitch = FunctionUtility.SetIntBit_N_1 (m_ClubSwitch, 1);
		sd_OverSwitch.value = 0.0f;
		UpdateSwitchOpenNum ();
	}

	public void OverSwitch_ResetSlideerToOne()
	{
		m_ClubSwitch = FunctionUtility.SetIntBit_N_0 (m_ClubSwitch, 1);
		sd_OverSwitch.value = 1.0f;
		UpdateSwitchOpenNum ();
	}

	public void OnBigSwitch()
	{
		if (sd_BigSwitch.value >= 0.5f) {
			usBigSwitchbg.spriteName = "switch_on";
		} else {
			usBigSwitchbg.spriteName = "switch_off";
		}
	}

	/// <summary>
	/// Same release rule, applied to bit 2.
	/// </summary>
	public void OnBigSwitchReleaseFg()
	{
		if (sd_BigSwitch.value == 0.0f || sd_BigSwitch.value == 1.0f) {
			if (sd_BigSwitch.value == 0.0f) {
				m_ClubSwitch = FunctionUtility.SetIntBit_N_1 (m_ClubSwitch, 2);
			} else {
				m_ClubSwitch = FunctionUtility.SetIntBit_N_0 (m_ClubSwitch, 2);
			}
			UpdateSwitchOpenNum ();
			return;
		}
		if (sd_BigSwitch.value >= 0.5f) {
			Invoke ("BigSwitch_ResetSlideerToOne",0.05f);
		} else {
			Invoke ("BigSwitch_ResetSlideerToZero",0.05f);
		}
	}

	public void BigSwitch_ResetSlideerToZero()
	{
		m_ClubSwitch = FunctionUtility.SetIntBit_N_1 (m_ClubSwitch, 2);
		sd_BigSwitch.value = 0.0f;
		UpdateSwitchOpenNum ();
	}

	public void BigSwitch_ResetSlideerToOne()
	{
		m_ClubSwitch = FunctionUtility.SetIntBit_N_0 (m_ClubSwitch, 2);
		sd_BigSwitch.value = 1.0f;
		UpdateSwitchOpenNum ();
	}

	public void OnCustomSwitch()
	{
		if (sd_CustomSwitch.value >= 0.5f) {
			usCustomSwitchbg.spriteName = "switch_on";
		} else {
			usCustomSwitchbg.spriteName = "switch_off";
		}
	}

	/// <summary>
	/// Same release rule, applied to bit 3.
	/// </summary>
	public void OnCustomSwitchReleaseFg()
	{
		if (sd_CustomSwitch.value == 0.0f || sd_CustomSwitch.value == 1.0f) {
			if (sd_CustomSwitch.value == 0.0f) {
				m_ClubSwitch = FunctionUtility.SetIntBit_N_1 (m_ClubSwitch, 3);
			} else {
				m_ClubSwitch = FunctionUtility.SetIntBit_N_0 (m_ClubSwitch, 3);
			}
			UpdateSwitchOpenNum ();
			return;
		}
		if (sd_CustomSwitch.value >= 0.5f) {
			Invoke ("CustomSwitch_ResetSlideerToOne",0.05f);
		} else {
			Invoke ("CustomSwitch_ResetSlideerToZero",0.05f);
		}
	}

	public void CustomSwitch_ResetSlideerToZero()
	{
		m_ClubSwitch = FunctionUtility.SetIntBit_N_1 (m_ClubSwitch, 3);
		sd_CustomSwitch.value = 0.0f;
		UpdateSwitchOpenNum ();
	}

	public void CustomSwitch_ResetSlideerToOne()
	{
		m_ClubSwitch = FunctionUtility.SetIntBit_N_0 (m_ClubSwitch, 3);
		sd_CustomSwitch.value = 1.0f;
		UpdateSwitchOpenNum ();
	}
}
