/*
 * Static helpers that read the main player's data from Singleton<PlayerMain>, and room and bet
 * figures from Singleton<RoomMgr> or, for SNG calls, from Singleton<GameMgr>. They also manage
 * per-player text files and compress byte data. Player getters fall back to 0 or null when no main
 * role exists, so such a result may mean no player is loaded rather than a real value. File access
 * is layered: the public Read/Write/IsExist/Delete wrappers pick a folder type, GetFullPath joins
 * it to GetRootPath, and private helpers do the disk work and swallow read and write errors.
 * Compression offers GZip and an LZMA layout with a 13-byte header.
 */
using UnityEngine;

using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.IO.Compression;
using SevenZip.Compression;

/// <summary>
/// All members are static and the only shared state is strDataRoot. The player ID inside file paths
/// is read fresh on every call, so paths change when the main role changes or is cleared.
/// </summary>
public class AvatarUtility
{
    /// <summary>
    /// --路径
    /// </summary>
    private static string strDataRoot = string.Empty;

    #region PlayerData
    
    /// <summary>
    /// 获取玩家NAME
    /// </summary>
    /// <returns></returns>
    public static string GetPlayerName()
    {
        string _Name = string.Empty;
        // Every getter in this region follows this pattern: with no main role it returns its
        // default (empty name, 0 or null) instead of throwing.
        if(Singleton<PlayerMain>.Instance.MainRole != null)
        {
            _Name = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.name;
        }
        return _Name;
    }
    /// <summary>
    /// 获取玩家创建的时间
    /// </summary>
    /// <returns></returns>
    public static int GetPlayerCreateTime()
    {
        int time = 0;
        if (Singleton<PlayerMain>.Instance.MainRole != null)
        {
            time = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.build_t;
        }
        return time;
    }

    /// <summary>
    /// 获取手机匿名状态
    /// 0 未进行匿名设置
    /// 1 是匿名
    /// 2 非匿名
    /// 3 未使用匿名功能
    /// </summary>
    /// <returns></returns>
    public static int GetPlayerMobilePrivacy()
    {
        int status = 0;
        if (Singleton<PlayerMain>.Instance.MainRole != null)
        {
            status = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.mobile_privacy_status;
        }
        return status;
    }

    /// <summary>
    /// 设置手机匿名状态
    /// </summary>
    /// <returns></returns>
    public static void SetPlayerMobilePrivacy(int status)
    {
        if (Singleton<PlayerMain>.Instance.MainRole != null)
        {
            // Writes straight into the cached rolebaseinfo; with no main role the value is dropped
            // without notice.
            Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.mobile_privacy_status = status;
        }
    }

    /// <summary>
    /// 获取玩家的id
    /// </summary>
    /// <returns></returns>
    public static int GetPlayerID()
    {
        int roleid = 0;
        if (Singleton<PlayerMain>.Instance.MainRole != null)
        {
            roleid = Singleton<PlayerMain>.Instance.MainRole.roleid;
        }
        return roleid;
    }

    /// <summary>
    /// 判断当前id对应的玩家是不是自己
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public static bool IsSelf(int _id)
    {
        bool flag = false;
        if(Singleton<PlayerMain>.Instance.MainRole != null)
        {
            // With no main role this is false for every id, including 0.
            flag = _id == Singleton<PlayerMain>.Instance.MainRole.roleid;
        }
        return flag;
    }

    /// <summary>
    /// 获取玩家的基础信息
    /// </summary>
    /// <returns></returns>
    public static GameProtocol.RoleBaseInfo GetPlayBaseInfo()
    {
        GameProtocol.RoleBaseInfo rolebaseinfo = null;
        if (Singleton<PlayerMain>.Instance.MainRole != null)
        {
            // Returns the rolebaseinfo object held by MainRole itself, so changes made through it
            // by the caller affect the player's data.
            rolebaseinfo = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo;
        }
        return rolebaseinfo;
    }

    /// <summary>
    /// 获取玩家的成就
    /// </summary>
    /// <returns></returns>
    public static GameProtocol.RoleExploits GetPlayExplotis()
    {
        GameProtocol.RoleExploits exploits = null;
        if (Singleton<PlayerMain>.Instance.MainRole != null)
        {
            exploits = Singleton<PlayerMain>.Instance.MainRole.roleexploits;
        }
        return exploits;
    }

    /// <summary>
    /// 获取玩家的德州币的数量
    /// </summary>
    /// <returns></returns>
    public static int GetPlayerGold()
    {
        int gold = 0;
        if (Singleton<PlayerMain>.Instance.MainRole != null)
        {
            gold = Singleton<PlayerMain>.Instance.MainRole.roletreasure.gold;
        }
        return gold;
    }

    /// <summary>
    /// 获取玩家的俱乐部积分，根据不同的俱乐部ID来拉取值
    /// </summary>
    /// <param name="iClubID"></param>
    /// <returns></returns>
    public static int GetPlayerClubIntegralByClubID(int iClubID)
    {
        return 0;
    }

    /// <summary>
    /// 获取玩家的宝石，真实的货币
    /// </summary>
    /// <returns></returns>
    public static int GetPlayerJewel()
    {
        int Jewel = 0;
        if (Singleton<PlayerMain>.Instance.MainRole != null)
        {
            Jewel =Singleton<PlayerMain>.Instance.MainRole.roletreasure.diamond;
        }
        return Jewel;
    }

    /// <summary>
    /// 获取玩家VIP等级
    /// </summary>
    /// <returns></returns>
    public static int GetPlayerVip()
    {
        int iVip = 0;
        if (Singleton<PlayerMain>.Instance.MainRole != null && Singleton<PlayerMain>.Instance.MainRole.roletreasure != null)
        {
            iVip = Singleton<PlayerMain>.Instance.MainRole.roletreasure.vip;
        }
        return iVip;
    }

    /// <summary>
    /// 计算玩家VIP等级对应的临时索引
    /// </summary>
    /// <returns></returns>
    public static int PlayerVipChange()
    {
        int nRet = 0;
        
        // Maps VIP levels to a one-based index: any level up to 200 gives 1, and higher levels
        // count on from 200, e.g. VIP 203 gives 3 and VIP 201 gives 1.
        if (GetPlayerVip() < 201)
        {
            nRet = 1;
        }
        else
        {
            nRet = GetPlayerVip() - 200;
        }
        return nRet;
    }

    /// <summary>
    /// 获取玩家VIP过期日期
    /// </summary>
    /// <returns></returns>
    public static int GetPlayerVip_Data()
    {
        int iRet = 0;
        if(Singleton<PlayerMain>.Instance.MainRole != null)
        {
            iRet = Singleton<PlayerMain>.Instance.MainRole.roletreasure.vip_date;
        }        
        return iRet;
    }

    /// <summary>
    /// 获取还可以带入的筹码
    /// </summary>
    /// <returns></returns>
    public static int GetPlayerCanBuyInRoom(int roomid)
    {
        int iRet = 0;
        // Reads the current room's options from RoomMgr and looks up the blind config by para_id.
        GameProtocol.RoomOptions roomOptions = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
        CfgDef.CFG_BetSet conf = Singleton<ConfBlindSet>.Instance.GetConfByIDX(roomOptions.para_id);
        // A max_carry of -1 is returned as -1 unchanged, so callers must check for -1 before using
        // the result as an amount.
        if (roomOptions.max_carry == -1)
        {
            return -1;
        }
        else
        {
            // Otherwise the cap is max_carry times the config's minimum total blind, minus the
            // chips the player already holds. For example, max_carry 100, m_MinTotalBlind 4 and
            // jetton 150 give 250. The result goes negative if jetton exceeds the cap.
            iRet = roomOptions.max_carry * conf.m_MinTotalBlind - Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.jetton;
        }        
        return iRet;
    }

    /// <summary>
    /// 获取还可以带入的筹码
    /// </summary>
    /// <returns></returns>
    public static int GetHowMuchToMaxBuy(int roomid)
    {
        int iRet = 0;
        int playerMaxBuyNum = Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.maxbuy;
        // A maxbuy of -1 is passed through as -1. Otherwise the remaining allowance is maxbuy
        // minus the total bought so far, e.g. 2000 - 800 = 1200, with total cast to int before
        // subtracting.
        if (playerMaxBuyNum == -1)
        {
            iRet = -1;
        }
        else
        {
            iRet = playerMaxBuyNum - (int)Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.total;
        }        
        return iRet;
    }

    /// <summary>
    /// 获取该玩家当前round下所加的筹码，用其已下的盲注-投注的下注值就是本Round该玩家下的大盲注
    /// </summary>
    /// <returns></returns>
    public static int GetCurrentAddRaiseNum(int roomid)
    {
        int iRet = 0;

        // Looks up the seat info for the main role's position; with no entry for that seat the
        // result stays 0.
        GameProtocol.PosInfo posinfo = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.position, -1);
        if(posinfo != null)
        {
            iRet = posinfo.num;
        }        
        return iRet;
    }

    /// <summary>
    /// 获取玩家所剩筹码
    /// </summary>
    /// <returns></returns>
    public static int GetPlayerRemainingChips(int roomid)
    {
        return Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.jetton;
    }

    /// <summary>
    /// 获取最小加注筹码
    /// </summary>
    /// <returns></returns>
    public static int GetPlayerMinRaiseNum(int roomid)
    {
        int iRet = 0;
        // The minimum raise target is the current valid bet plus the last raise size, but never
        // below the big blind. For example, valid bet 40 and last raise 20 give 60, which is
        // raised to 100 when the big blind is 100.
        iRet = Singleton<RoomMgr>.Instance.m_ValidBetNum + Singleton<RoomMgr>.Instance.m_LasetRaiseNum;
        int roomBigBlind = Singleton<RoomMgr>.Instance.GetRoomBigBlind();
        if (iRet < roomBigBlind)
        {
            iRet = roomBigBlind;
        }
        return iRet;
    }

    /// <summary>
    /// 获取必须跟注的额度(已下的大盲，小盲不算在其中)
    /// </summary>
    /// <returns></returns>
    public static int GetPlayerMustRaiseNum(bool bSng = false)
    {
        // bSng selects GameMgr for SNG tables over RoomMgr. Both branches use the same formula but
        // take the player's own contribution from different sources.
        if(bSng)
        {
            // While m_HeightBlind is 0 the full big blind is due.
            if (Singleton<GameMgr>.Instance.m_HeightBlind == 0)
            {
                return Singleton<GameMgr>.Instance.GetCurTableInfo.bb;
            }
            // Amount to call = valid bet + last raise - what the main role has already put in this
            // round, e.g. 200 + 100 - 50 = 250.
            return Singleton<GameMgr>.Instance.m_ValidBetNum + Singleton<GameMgr>.Instance.m_LasetRaiseNum - Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
        }
        else
        {
            if (Singleton<RoomMgr>.Instance.m_HeightBlind == 0)
            {
                return Singleton<RoomMgr>.Instance.GetRoomBigBlind();
            }
            // In the room case the player's own contribution comes from GetCurrentAddRaiseNum for
            // the current room instead of a round_bet field.
            return Singleton<RoomMgr>.Instance.m_ValidBetNum + Singleton<RoomMgr>.Instance.m_LasetRaiseNum - GetCurrentAddRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
        }
    }

    /// <summary>
    /// 获取主角下的中注
    /// </summary>
    /// <returns></returns>
    public static int GetMainRoleCheckNum(int roomid)   
    {
        int iCheck = 0;

        // The gap between m_HeightBlind and the main role's own contribution this round; it is 0
        // or less once the player has matched it.
        iCheck = Singleton<RoomMgr>.Instance.m_HeightBlind - GetCurrentAddRaiseNum(roomid);
        return iCheck;
    }
    #endregion PlayerData

    #region OtherData

    /// <summary>
    /// 判断是不是房主
    /// </summary>
    /// <returns></returns>
    public static bool MainRoleIsCreater()
    {
        bool flag = false;
        // Compares the room creator ID with GetPlayerID. Since that returns 0 with no main role, a
        // creator ID of 0 would also match.
        if (Singleton<RoomMgr>.Instance.GetCreateID() == GetPlayerID())
        {
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// 获取公共的底池数量
    /// </summary>
    /// <returns></returns>
    public static int GetCurrentAllPotNum(bool bSng = false)
    {
        int iAllNum  = 0;
        if(!bSng)
        {
            iAllNum = Singleton<RoomMgr>.Instance.GetAddRaisePotNum();
        }
        else
        {
            iAllNum = Singleton<GameMgr>.Instance.GetAddRaisePotNum();
        }
        return iAllNum;
    }

    /// <summary>
    /// 获取底注总和
    /// </summary>
    /// <param name="iAnte"></param>
    /// <param name="bSng"></param>
    /// <returns></returns>
    public static int GetAntePots(int iAnte,bool bSng = false)
    {
        int iAllAntePot = 0;
        if(!bSng)
        {
            // In normal rooms the ante is multiplied by the number of players in the current hand,
            // e.g. ante 10 with 6 players gives 60. SNG hands the whole calculation to GameMgr.
            iAllAntePot = iAnte * (Singleton<RoomMgr>.Instance.GetOnGameIngPlayerNum());
        }
        else
        {
            iAllAntePot = Singleton<GameMgr>.Instance.GetSngAntePost(iAnte);
        }
        return iAllAntePot;
    }

    /// <summary>
    /// 获取房间的最小数值
    /// </summary>
    /// <returns></returns>
    public static int GetCurrentRoomMinCarry()
    {
        int iMinCarry = -1;

        iMinCarry = Singleton<RoomMgr>.Instance.GetMinCarry();
        return iMinCarry;
    }

    /// <summary>
    /// 停止所有动画
    /// </summary>
    public static void StopGameAnmi(bool bDoCallBack = true)
    {
        Singleton<MyAnimationMgr>.Instance.ClearData(bDoCallBack);
    }

    /// <summary>
    /// 获取当前系统的时间
    /// </summary>
    /// <returns></returns>
    public static long CurSystemTimeMilli()
    {
        // Converts the Unix epoch to local time so that subtracting it from local DateTime.Now
        // yields milliseconds since the epoch.
        DateTime datetimetemp = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long timestamp = (long)(DateTime.Now - datetimetemp).TotalMilliseconds;
        return timestamp;
    }

    /// <summary>
    /// 判断主角是不是SNG的创建者
    /// </summary>
    /// <returns></returns>
    public static bool MainRoleIsSNGCreater()
    {
        bool flag = false;
        // The null checks come first, so a missing base info or creator info yields false instead
        // of throwing.
        if (Singleton<GameMgr>.Instance.GetCurGameBaseInfo != null && (Singleton<GameMgr>.Instance.GetCurGameBaseInfo.createor_info!=null && Singleton<GameMgr>.Instance.GetCurGameBaseInfo.createor_info.role_id == GetPlayerID()))
        {
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// 获取玩家当前的状态，只适用于SangoPanel,不然会有很多种状态
    /// </summary>
    /// <returns></returns>
    public static CfgDef.CurPlayerStatus GetMainRoleCurStatus()
    {
        CfgDef.CurPlayerStatus iPlayerStatus = CfgDef.CurPlayerStatus.NOT_SIGNIN;
        GameProtocol.GameStatus_Match gameStatus = Singleton<GameMgr>.Instance.GetCurGameStatus;
        GameProtocol.PlayerStatus roleStatus = Singleton<GameMgr>.Instance.GetMainRoleStatus;
        // The game status, cast to int, chooses the mapping: 2 or higher uses this first switch,
        // below 2 uses the second.
        if ((int)gameStatus >= 2)
        {
            // PS_LOOKER maps to START here but to NOT_SIGNIN in the other branch. Any status not
            // listed keeps the NOT_SIGNIN default.
            switch (roleStatus)
            {
                case GameProtocol.PlayerStatus.PS_LOOKER:
                    iPlayerStatus = CfgDef.CurPlayerStatus.START;
                    break;
                case GameProtocol.PlayerStatus.PS_FAILURE:
                    iPlayerStatus = CfgDef.CurPlayerStatus.FAILURE;
                    break;
                case GameProtocol.PlayerStatus.PS_IN_THE_GAME:
                    iPlayerStatus = CfgDef.CurPlayerStatus.GOBACK;
                    break;
                case GameProtocol.PlayerStatus.PS_APPLY:
                case GameProtocol.PlayerStatus.PS_VERIFY:
                case GameProtocol.PlayerStatus.SMALL_BLIND_AGREE:
                case GameProtocol.PlayerStatus.PS_AGREE:
                case GameProtocol.PlayerStatus.PS_REFUSE:
                case GameProtocol.PlayerStatus.BIG_BLIND_DISAGREE:
                    iPlayerStatus = CfgDef.CurPlayerStatus.WAIT_AGREE;
                    break;
                
                default:
                    break;
            }
        }
        else 
        {
            switch (roleStatus)
            {
                case GameProtocol.PlayerStatus.PS_LOOKER:
                    iPlayerStatus = CfgDef.CurPlayerStatus.NOT_SIGNIN;
                    break;
                case GameProtocol.PlayerStatus.PS_APPLY:
                case GameProtocol.PlayerStatus.PS_VERIFY:
                case GameProtocol.PlayerStatus.SMALL_BLIND_AGREE:
                case GameProtocol.PlayerStatus.PS_AGREE:
                case GameProtocol.PlayerStatus.PS_REFUSE:
                case GameProtocol.PlayerStatus.BIG_BLIND_DISAGREE:
                    iPlayerStatus = CfgDef.CurPlayerStatus.WAIT_AGREE;
                    break;
                // PS_SIGN_UP is mapped only in this branch; in the other branch it falls to the
                // NOT_SIGNIN default.
                case GameProtocol.PlayerStatus.PS_SIGN_UP:
                    iPlayerStatus = CfgDef.CurPlayerStatus.SIGNIN;
                    break;
                default:
                    break;
            }
        }        
        return iPlayerStatus;
    }

    /// <summary>
    /// 判断主角是不是SNG的创建者
    /// </summary>
    /// <returns></returns>
    public static bool MainRoleIsSngCreater()
    {
        bool flag = false;
        // Unlike MainRoleIsSNGCreater, this compares against GameMgr.GetCreateID rather than the
        // creator info in the game base info.
        if (Singleton<GameMgr>.Instance.GetCreateID() == GetPlayerID())
        {
            flag = true;
        }
        return flag;
    }
    #endregion OtherData

    #region PublicFuncs

    /// <summary>
    /// 获取保留一位小数的浮点数
    /// </summary>
    /// <param name="fValue"></param>
    /// <returns></returns>
    public static float GetFloatKeepOneDecimals(float fValue)
    {
        float fRet = 0;

        // Rounds to one decimal using only the hundredths digit: m is the integer part, n the
        // hundredths digit and n2 the tenths digit. For example, 4.75 gives m 4, n 5 and n2 7,
        // which becomes 8, so the result is 4.8. Digits past the hundredths are ignored.
        int m = (int)fValue;
        int n = (int)(fValue * 100) % 10;
        int n2 = (int)(fValue * 10) % 10;

        if (n >= 5)
        {
            n2 += 1;
        }

        if(n2 == 10)
        {
            // n2 reaching 10 means the round-up carried into the integer part. For example,
            // 1.96875 gives n 6 and n2 9, which becomes 10, so the result is 2.
            fRet = m = m + 1;
        }
        else if(n2 == 0)
        {
            fRet = m;
        }
        else
        {
            fRet = m + n2 / 10f;
        }
        return fRet;
    }

    #endregion PublicFuncs

    #region 获取各个文件夹路径

    /// <summary>
    /// 获取文件存储的根路径
    /// </summary>
    /// <returns></returns>
    public static string GetRootPath(AvatarFolderType Type = AvatarFolderType.Root)
    {
        // The persistent data root is fetched once and cached in strDataRoot; later calls reuse
        // it.
        if (strDataRoot.Length == 0)
        {
            strDataRoot = UnityPlatformUtils.GetPersistPath();
        }
        // With player ID 1234 and Type Setting the path is <root>/MyData/1234/Setting/. With no
        // main role the ID segment is 0.
        string strFullPath = string.Format("{0}/MyData/{1}/", strDataRoot, GetPlayerID().ToString());
        if (Type != AvatarFolderType.Root)
        {
            strFullPath += Type.ToString() + "/";
        }
        return strFullPath;
    }

    /// <summary>
    /// 获取设置文件存储的根路径
    /// </summary>
    /// <returns></returns>
    public static string GetSettingRootPath()
    {
        return GetRootPath(AvatarFolderType.Setting);
    }


    /// <summary>
    /// 获取俱乐部临时文件夹的根路径
    /// </summary>
    /// <returns></returns>
    public static string GetClubRootPath()
    {
        return GetRootPath(AvatarFolderType.Club);
    }

    /// <summary>
    /// 获取Poker资源存储的根路径
    /// </summary>
    /// <returns></returns>
    public static string GetPokerRootPath()
    {
        return GetRootPath(AvatarFolderType.Poker);
    }

    #endregion 获取各个文件夹路径

    #region 获取本地文件

    /// <summary>
    /// 获取完整路径
    /// </summary>
    /// <param name="RelativePath"></param>
    public static string GetFullPath(string RelativePath, AvatarFolderType Type = AvatarFolderType.Root)
    {
        // The root always ends with '/', so RelativePath is appended directly without a separator.
        return GetRootPath(Type) + RelativePath;
    }

    /// <summary>
    /// 判断文件是否存在
    /// </summary>
    /// <param name="RelativePath"></param>
    public static bool IsExistFile(string RelativePath, AvatarFolderType Type = AvatarFolderType.Root)
    {
        return IsExistTextFile(GetFullPath(RelativePath, Type));
    }

    /// <summary>
    /// 判断设置文件是否存在
    /// </summary>
    /// <param name="RelativePath"></param>
    public static bool IsExistSettingFile(string RelativePath)
    {
        return IsExistFile(RelativePath, AvatarFolderType.Setting);
    }

    /// <summary>
    /// 判断俱乐部文件是否存在
    /// </summary>
    /// <param name="RelativePath"></param>
    public static bool IsExistClubFile(string RelativePath)
    {
        return IsExistFile(RelativePath, AvatarFolderType.Club);
    }

    /// <summary>
    /// 判断Poker资源文件是否存在
    /// </summary>
    /// <param name="RelativePath"></param>
    public static bool IsExistPokerFile(string RelativePath)
    {
        return IsExistFile(RelativePath, AvatarFolderType.Poker);
    }

    /// <summary>
    /// 读取本地文本文件
    /// </summary>
    /// <param name="RelativePath"></param>
    public static string ReadText(string RelativePath, AvatarFolderType Type = AvatarFolderType.Root)
    {
        // Returns an empty string when the file is missing or cannot be read.
        return ReadTextFile(GetFullPath(RelativePath, Type));
    }

    /// <summary>
    /// 读取本地设置文件
    /// </summary>
    /// <param name="RelativePath"></param>
    public static string ReadSettingText(string RelativePath)
    {
        return ReadText(RelativePath, AvatarFolderType.Setting);
    }

    /// <summary>
    /// 读取本地俱乐部文件
    /// </summary>
    /// <param name="RelativePath"></param>
    public static string ReadClubText(string RelativePath)
    {
        return ReadText(RelativePath, AvatarFolderType.Club);
    }

    /// <summary>
    /// 读取本地Poker文件
    /// </summary>
    /// <param name="RelativePath"></param>
    public static string ReadPokerText(string RelativePath)
    {
        return ReadText(RelativePath, AvatarFolderType.Poker);
    }

    /// <summary>
    /// 写入文本文件
    /// </summary>
    /// <param name="RelativePath"></param>
    /// <param name="Content"></param>
    /// <param name="Append"></param>
    public static bool WriteText(string RelativePath, string Content, bool Append = false, AvatarFolderType Type = AvatarFolderType.Root)
    {
        // Creates the target folder if needed, and returns false when the write throws.
        return WriteTextFile(GetFullPath(RelativePath, Type), Content, Append);
    }

    /// <summary>
    /// 写入文本设置文件
    /// </summary>
    /// <param name="RelativePath"></param>
    /// <param name="Content"></param>
    /// <param name="Append"></param>
    public static bool WriteSettingText(string RelativePath, string Content, bool Append = false)
    {
        return WriteText(RelativePath, Content, Append, AvatarFolderType.Setting);
    }

    /// <summary>
    /// 写入文本俱乐部文件
    /// </summary>
    /// <param name="RelativePath"></param>
    /// <param name="Content"></param>
    /// <param name="Append"></param>
    public static bool WriteClubText(string RelativePath, string Content, bool Append = false)
    {
        return WriteText(RelativePath, Content, Append, AvatarFolderType.Club);
    }

    /// <summary>
    /// 写入文本Poker文件
    /// </summary>
    /// <param name="RelativePath"></param>
    /// <param name="Content"></param>
    /// <param name="Append"></param>
    public static bool WritePokerText(string RelativePath, string Content, bool Append = false)
    {
        return WriteText(RelativePath, Content, Append, AvatarFolderType.Poker);
    }

    /// <summary>
    /// 删除文件
    /// </summary>
    /// <param name="RelativePath"></param>
    /// <param name="Type"></param>
    public static void DeleteFile(string RelativePath, AvatarFolderType Type = AvatarFolderType.Root)
    {
        // Missing files are ignored.
        DeleteTextFile(GetFullPath(RelativePath, Type));
    }

    #endregion 获取本地文件

    #region 文件操作函数

    /// <summary>
    /// 判断文件文件夹是否存在
    /// </summary>
    /// <param name="FullPath"></param>
    private static bool IsExistFolder(string FullPath, bool Create = true)
    {
        bool flag = false;
        if (FullPath != null && FullPath.Length > 0)
        {
            // Works on the directory part of the path, so callers pass a file path. With Create
            // true a missing directory is made and true is returned.
            string path_d = Path.GetDirectoryName(FullPath);
            flag = Directory.Exists(path_d);
            if (!flag && Create)
            {
                Directory.CreateDirectory(path_d);
                flag = true;
            }
        }
        return flag;
    }

    /// <summary>
    /// 判断文本文件是否存在
    /// </summary>
    /// <param name="FullPath"></param>
    private static bool IsExistTextFile(string FullPath)
    {
        bool flag = false;
        if (FullPath != null && FullPath.Length > 0)
        {
            flag = File.Exists(FullPath);
        }
        return flag;
    }

    /// <summary>
    /// 读取文本文件
    /// </summary>
    /// <param name="FullPath"></param>
    /// <returns></returns>
    private static string ReadTextFile(string FullPath)
    {
        string result = string.Empty;
        if (IsExistTextFile(FullPath))
        {
            try
            {
                // Any exception from reading is logged and swallowed, leaving the empty string, so
                // a missing file and an unreadable file look the same to callers.
                result = File.ReadAllText(FullPath, Encoding.UTF8);
            }
            catch
            {
                Debug.Log("Read Error: " + FullPath);
            }
        }
        return result;
    }

    /// <summary>
    /// 写入文本文件
    /// </summary>
    /// <param name="FullPath"></param>
    /// <param name="Content"></param>
    /// <param name="Append"></param>
    private static bool WriteTextFile(string FullPath, string Content, bool Append = false)
    {
        bool result = false;
        if (IsExistFolder(FullPath, true))
        {
            try
            {
                // Append only takes effect for an existing file; otherwise the file is created or
                // overwritten with Content.
                if (!Append || !File.Exists(FullPath))
                {
                    File.WriteAllText(FullPath, Content, Encoding.UTF8);
                }
                else
                {
                    File.AppendAllText(FullPath, Content, Encoding.UTF8);
                }
                // Set only after the write succeeds; exceptions are logged and turn into a false
                // result.
                result = true;
            }
            catch
            {
                Debug.Log("Write Error: " + FullPath);
            }
        }
        return result;
    }

    /// <summary>
    /// 删除文本文件
    /// </summary>
    /// <param name="FullPath"></param>
    private static void DeleteTextFile(string FullPath)
    {
        if (IsExistTextFile(FullPath))
        {
            // File.Delete is not wrapped in try/catch, so its exceptions reach the caller.
            File.Delete(FullPath);
        }
    }

    #endregion 文件操作函数

    #region 压缩解压
    // 压缩解压使用
    public static byte[] Compress(byte[] data)
    {
        MemoryStream mStream = new MemoryStream();
        GZipStream zipStream = new GZipStream(mStream, CompressionMode.Compress);
        zipStream.Write(data, 0, data.Length);
        // Closing the GZip stream writes the final compressed block, so mStream is complete only
        // after this. ToArray still works on the closed MemoryStream.
        zipStream.Close();
        return mStream.ToArray();
    }
    public static byte[] Decompress(byte[] data)
    {
        MemoryStream mStream = new MemoryStream();
        GZipStream zipStream = new GZipStream(new MemoryStream(data), CompressionMode.Decompress);
        // The decompressed size is unknown, so data is read in 1 MB chunks until Read returns 0.
        byte[] buffer = new byte[1024*1024];
        int n;
        while ((n = zipStream.Read(buffer, 0, buffer.Length)) != 0)
        {
            mStream.Write(buffer, 0, n);
        }
        zipStream.Close();
        return mStream.ToArray();
    }
    

    /// <summary>
    /// Writes the LZMA layout shared by every method in this region: 5 encoder property bytes, then
    /// the uncompressed length as 8 bytes from BitConverter in the machine's byte order, then the
    /// compressed data.
    /// </summary>
    private static void CompressFileLZMA(string inFile, string outFile)
    {
        SevenZip.Compression.LZMA.Encoder coder = new SevenZip.Compression.LZMA.Encoder();
        FileStream input = new FileStream(inFile, FileMode.Open);
        FileStream output = new FileStream(outFile, FileMode.Create);

        // Write the encoder properties
        coder.WriteCoderProperties(output);

        // Write the decompressed file size.
        output.Write(BitConverter.GetBytes(input.Length), 0, 8);

        // Encode the file.
        coder.Code(input, output, input.Length, -1, null);
        output.Flush();
        output.Close();
        input.Close();
    }

    /// <summary>
    /// Reads back the layout written by CompressFileLZMA: properties first, then the length, which
    /// tells the decoder how many bytes to produce.
    /// </summary>
    private static void DecompressFileLZMA(string inFile, string outFile)
    {
        SevenZip.Compression.LZMA.Decoder coder = new SevenZip.Compression.LZMA.Decoder();
        FileStream input = new FileStream(inFile, FileMode.Open);
        FileStream output = new FileStream(outFile, FileMode.Create);

        // Read the decoder properties
        byte[] properties = new byte[5];
        // Order matters: the 5 property bytes must be consumed before the 8 length bytes. That
        // leaves the stream positioned at the compressed data for Code.
        input.Read(properties, 0, 5);

        // Read in the decompress file size.
        byte[] fileLengthBytes = new byte[8];
        input.Read(fileLengthBytes, 0, 8);
        long fileLength = BitConverter.ToInt64(fileLengthBytes, 0);

        coder.SetDecoderProperties(properties);
        coder.Code(input, output, input.Length, fileLength, null);
        output.Flush();
        output.Close();
        input.Close();
    }

    /// <summary>
    /// In-memory twin of the file version. Its output has the same header, so DecompressFileLZMA
    /// can read it, including after it is written to a file.
    /// </summary>
    public static byte[] CompressFileLZMA(byte[] bytes)
    {
        SevenZip.Compression.LZMA.Encoder coder = new SevenZip.Compression.LZMA.Encoder();
        MemoryStream input = new MemoryStream(bytes);
        MemoryStream output = new MemoryStream();
        coder.WriteCoderProperties(output);
        output.Write(BitConverter.GetBytes(input.Length), 0, 8);
        coder.Code(input, output, input.Length, -1, null);
        byte[] newBytes = output.ToArray();
        output.Flush();
        output.Close();
        input.Close();
        return newBytes;
    }

    /// <summary>
    /// Expects the same 13-byte header as the other LZMA methods. Data with a different header is
    /// decoded with the wrong properties or length.
    /// </summary>
    public static byte[] DecompressFileLZMA(byte[] bytes)
    {
        SevenZip.Compression.LZMA.Decoder coder = new SevenZip.Compression.LZMA.Decoder();
        MemoryStream input = new MemoryStream(bytes);
        MemoryStream output = new MemoryStream();
        // Read the decoder properties
        byte[] properties = new byte[5];
        input.Read(properties, 0, 5);
        // Read in the decompress file size.
        byte[] fileLengthBytes = new byte[8];
        input.Read(fileLengthBytes, 0, 8);
        long fileLength = BitConverter.ToInt64(fileLengthBytes, 0);

        coder.SetDecoderProperties(properties);

        coder.Code(input, output, input.Length, fileLength, null);

        byte[] newBytes = output.ToArray();
        output.Flush();
        output.Close();
        input.Close();
        return newBytes;
    }
    #endregion 压缩解压
}
