/*
 * One row of the saved-account list. SetItemDate binds an account entry and the edit flag. The
 * click handlers either start a switch to that account or ask before deleting it through the
 * owning list. The player's own account is never clickable, so it can be neither switched to nor
 * deleted.
 */
using UnityEngine;

public class PlayerAccountListItem : MonoBehaviour {
    public UIPortraitComponent Portrait;
    public UILabel lbPlayerName;
    public UILabel lbDis;                       //来至游客登陆，或者Facebook登陆....。
    public GameObject goCurTips;                 //当前账号标记
    public GameObject goDelete;                  //删除按钮
    public GameObject goCurChoose;               //当前账号选择标记（需要放置Choose标记坐标）

    public PlayerAccountList lst;

    private bool bEditer = false;

    private bool bCanClick = false;        //当前是否可点击

    private CfgDef.PlayerAccountDate curDate = null;          //当前账号信息

    public void SetItemDate(CfgDef.PlayerAccountDate date, bool bEdit) {
        bEditer = bEdit;
        curDate = date;
        // The row's player id is compared with the logged-in player's. The own row gets a white
        // name and the others a grey one (120 of 255).
        if (date.iPlayerId == AvatarUtility.GetPlayerID()) {//自己的账号   
            bCanClick = false;
            lbPlayerName.color = Color.white;
        }
        else {//非自己的账号   
            bCanClick = true;
            lbPlayerName.color = new Color(120 / 255f, 120 / 255f, 120 / 255f);
        }

        // In edit mode, other accounts show the delete button and the own account shows the
        // current-account mark. Outside edit mode, only the own account shows the chosen mark.
        if (bEdit) {
            if (bCanClick) {
                goDelete.SetActive(true);
                goCurTips.SetActive(false);
                goCurChoose.SetActive(false);
            }
            else {
                goDelete.SetActive(false);
                goCurTips.SetActive(true);
                goCurChoose.SetActive(false);
            }
        }
        else {
            if (bCanClick) {
                goDelete.SetActive(false);
                goCurTips.SetActive(false);
                goCurChoose.SetActive(false);
            }
            else {
                goDelete.SetActive(false);
                goCurTips.SetActive(false);
                goCurChoose.SetActive(true);
            }
        }
        
        
        // Icon 0 means no custom portrait.
        if (date.iPlayeIcon == 0) {
            Portrait.setDefault();
        }
        else {
            Portrait.SetPortrait(date.iPlayeIcon, date.iPlayerId, true);
        }
        lbPlayerName.text = date.strPlayerName;           
        // Two login types show a localized source text instead of the account string.
        if (date.iLoginType == (int)MELVARIOLoginType.MODE_GAMECENTER)
        {
            lbDis.text = StringUtility.Localize(20001178, "来至游客登陆");
        }
        else if (date.iLoginType == (int)MELVARIOLoginType.MODE_FACEBOOK)
        {
            lbDis.text = StringUtility.Localize(20001179, "来至facebook登陆");
        }
        else
        {
            lbDis.text = date.strPlayerAccount;
        }
        
    }

    //点击账号
    public void OnClickItem() {
        if (bCanClick == true) {
            if (bEditer == false)
            {
                // bChangeAccount blocks a second switch while one is running. It is set before
                // anything else and is later read by LoginMgr's login paths.
                if (Singleton<GameSystem>.Instance.bChangeAccount)
                {
                    return;
                }
                //切换账号
                Singleton<GameSystem>.Instance.bChangeAccount = true;

                //定义切换账号用的类型、账号和密码
                Singleton<GameSystem>.Instance.iLoginType = curDate.iLoginType;
                Singleton<GameSystem>.Instance.strNewUserID = curDate.strPlayerAccount;
                Singleton<GameSystem>.Instance.strNewPassWord = StringUtility.Decrypt(curDate.strPlayerPassword);
                Singleton<GameSystem>.Instance.strNewArea = curDate.strAreaCode;

                //断线停止发送心跳包
                string FWName = "GameFramework";
                GameObject goFW = GameObject.Find(FWName);
                if (goFW != null)
                {
                    EngineFramework mFW = goFW.GetComponent<EngineFramework>();
                    if (mFW != null)
                    {
                        mFW.StopHeartBeat();
                    }
                }

                // The 60-second wait block covers the logout and the login after it.
                UIWaitBlock.ShowUI(StringUtility.Localize(20001183, "切换账号中..."), 60, true, true, true);
                // 退登陆
                MELVARIO.Instance.MELVARIOLogout();
            }
        }
    }

    //点击删除
    public void OnClickDelete() {
        if (bCanClick == false) {
            return;
        }
        // The message box calls back by method name on this object, so OnSureDeleteAccount must
        // keep its name.
        UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20001182, "不在保存此账号？"), gameObject, "OnSureDeleteAccount");
    }

    //确认删除账号
    public void OnSureDeleteAccount(UIMessageBox.Message msg) {
        // Any answer other than ok cancels.
        if (msg.result != UIMessageBox.eResult.ok) {
            return;
        }
        if (lst) {
            lst.OnDeleteAccountDate(curDate);
        }
    }
}
