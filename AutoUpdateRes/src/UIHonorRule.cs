using UnityEngine;

/// <summary>
/// How the club's achievement points are counted, as the server last sent it: the blinds from which
/// hands count, points for every so many hands, and points for each title (shark, big fish, tyrant,
/// worker) and each hand made (four of a kind, straight flush, royal flush). The founder saves it.
/// </summary>
public class UIHonorRule : UIForm
{
    public UIInput ipSB;
    public UIInput ipBB;
    public UIInput ipHands;
    public UIInput ipHandAchi;
    public UIInput ipShark;
    public UIInput ipBigfish;
    public UIInput ipTyrant;
    public UIInput ipWorker;
    public UIInput ipFourKind;
    public UIInput ipStraight;
    public UIInput ipRoyal;

    GameProtocol.GetClubAchievementCalcFormula_Res mFormula;

    protected override void _OnShow()
    {
        base._OnShow();
        GameProtocol.GetClubAchievementCalcFormula_Req req = new GameProtocol.GetClubAchievementCalcFormula_Req();
        req.club_id = ClubUtility.SelectClubID;
        NetUtility.Send(req);
    }

    public void OnGetClubAchievementCalcFormula(GameProtocol.GetClubAchievementCalcFormula_Res res)
    {
        mFormula = res;
        GameProtocol.ClubAchievementCalcFormula f = res.formula;
        if (f == null)
            return;
        int[] values = { f.sb, f.bb, f.hands, f.hand_achievements, f.shark_achievements, f.bigfish_achievements, f.tyrant_achievements,
            f.worker_achievements, f.four_kind_achievements, f.straight_achievements, f.royal_achievements };
        UIInput[] inputs = Inputs();
        for (int i = 0; i < inputs.Length; i++)
        {
            inputs[i].value = values[i].ToString();
        }
    }

    UIInput[] Inputs()
    {
        return new UIInput[] { ipSB, ipBB, ipHands, ipHandAchi, ipShark, ipBigfish, ipTyrant, ipWorker, ipFourKind, ipStraight, ipRoyal };
    }

    /// <summary>
    /// Every box takes a whole number of 0 or more; the small blind and the hands counted together
    /// must be more than 0, and the big blind at least the small one.
    /// </summary>
    public void OnClickSave()
    {
        UIInput[] inputs = Inputs();
        int[] v = new int[inputs.Length];
        bool bRight = true;
        for (int i = 0; i < inputs.Length; i++)
        {
            bRight = int.TryParse(inputs[i].value, out v[i]) && v[i] >= 0 && bRight;
        }
        if (!bRight || v[0] <= 0 || v[1] < v[0] || v[2] <= 0)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30040053, "成就点计算方式有误！"));
            return;
        }
        GameProtocol.ModifyClubAchievementCalcFormula_Req req = new GameProtocol.ModifyClubAchievementCalcFormula_Req();
        req.club_id = ClubUtility.SelectClubID;
        req.formula = new GameProtocol.ClubAchievementCalcFormula
        {
            sb = v[0], bb = v[1], hands = v[2], hand_achievements = v[3], shark_achievements = v[4], bigfish_achievements = v[5],
            tyrant_achievements = v[6], worker_achievements = v[7], four_kind_achievements = v[8], straight_achievements = v[9], royal_achievements = v[10],
        };
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false);
        NetUtility.Send(req);
    }

    public void OnClickClose()
    {
        OnClose();
    }

    public override void OnClose()
    {
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
    }
}
