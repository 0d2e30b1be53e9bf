/*
 * Drives what one seat at the card table shows: the dealer marker, the chip amount in front of the
 * seat, the hole cards, the player panel (mPlayerInfo), and the prompts for going back to the
 * seat. It serves both cash rooms and match games. Cash rooms read PosInfo and RoleInfoInRoom from
 * RoomMgr; match games read PosInfo_Match from GameMgr. The isSngGame flag picks which source is
 * read, and each entry point clears the other mode's fields on mPlayerInfo. Bet amounts pass
 * through mTempAddNum: an operation or blind stores the amount, ShowAnimation(1) flies a copy of
 * the chip, and OnBetAntmationEnd then puts the amount on mPlayerRaise and sets it back to zero.
 * The sit-down methods set mSeatState and isMainRole, and the reset methods clear them; these two
 * fields decide which prompts, card requests and hand-type labels this seat may show.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//玩家座位的显示控制
public class PlayerItem : MonoBehaviour
{

    /// <summary>
    /// Dealer marker. InitSeatLocation places it, and it is shown only when this seat's position id
    /// equals the dealer position reported by RoomMgr or GameMgr.
    /// </summary>
    public GameObject goDealer;
    /// <summary>
    /// InitSeatLocation places this at the configured blind location, but every method here that
    /// touches it only hides it.
    /// </summary>
    public GameObject goSelfBet;

    /// <summary>
    /// Sprite name that ShowSitDownBtn puts on the panel's status sprite while the seat is held.
    /// </summary>
    public static string cKeepPos = "ps-hold";
    public static string cStraddle = "ps-straddle";
    public static string cRaise = "ps-raise";
    public static string cCheck = "ps-check";
    public static string cCall = "ps-call";
    public static string cAllIn = "ps-allin";
    public static string cFlod = "ps-flod";
    public static string cAddTime = "ps-delay";
    public static string cCoverage = "ps-join";


    /// <summary>
    /// Card group drawn at the seat. In cash and match modes alike it shows real values for the
    /// main player and backs (-1) for other players.
    /// </summary>
    public PlayerHanderPocker mPlayerPocker;
    /// <summary>
    /// Player panel. Its mPos/mPlayer fields (cash) and mSngPosInfo/mSngPlayerIndo fields (match)
    /// are filled by whichever entry point ran last. Later calls such as UpdatePokerType, GetSBlind
    /// and the show-card clicks read them back.
    /// </summary>
    public PlayerDeskInfo mPlayerInfo;
    /// <summary>
    /// Chip amount in front of the seat. It is shown with a nonzero amount and hidden when there is
    /// nothing to show.
    /// </summary>
    public PlayerRaiseInfo mPlayerRaise;


    /// <summary>
    /// Set to nopeople by the reset paths and HideGameObject, and to sitdown by the sit-down
    /// methods. EveryTurnInit sets it from whether role or position data is present.
    /// OnClickPlayerHead and ChangeOnGamePlayerHead stop early while it is nopeople.
    /// </summary>
    public CfgDef.SeatInRoomState mSeatState;


    /// <summary>
    /// True only after a sit-down call that passes bMainRole true, which MainRoleSitDown does.
    /// Every reset path sets it back to false. It gates the show-card requests, the back-to-seat
    /// button, and whether the hand type goes to lbTipsPoker or to the bet label.
    /// </summary>
    public bool isMainRole;

    //自己亮牌背景
    public GameObject goShowPocker;
    //自己座位保留管理
    public GameObject goBackToSit;
    //SNG自己是否处理站起的还是等待下一局的状态
    public GameObject goBackToSitInSng;
    /// <summary>
    /// Optional label for the main player's hand-type text. Every write checks it first, so a seat
    /// without it simply shows no tip.
    /// </summary>
    public UILabel lbTipsPoker;

    /// <summary>
    /// Bet amount waiting to be shown on mPlayerRaise. Zero means nothing is pending, and
    /// OnBetAntmationEnd hides the chip display in that case.
    /// </summary>
    private int mTempAddNum = 0;

    //亮牌牌是否显示 
    public bool isShowPoker1 = false;
    /// <summary>
    /// The shown-card flags work per card: when EveryTurnInit starts a new hand it lowers each
    /// flagged card sprite by 10 units and clears its flag, so a card raised to show it returns to
    /// its resting place.
    /// </summary>
    public bool isShowPoker2 = false;
    //奥马哈亮牌牌显示情况
    public bool isShowOmhaPoler1 = false;
    /// <summary>
    /// Omaha versions of the shown-card flags, one per card sprite. EveryTurnInit lowers and clears
    /// them in the same way.
    /// </summary>
    public bool isShowOmhaPoler2 = false;
    public bool isShowOmhaPoler3 = false;
    public bool isShowOmhaPoler4 = false;

    public float mPokerHeight = 0f;

    //弃牌动画速度
    private float mFlodSpeed = 0.4f;

    //处理UI界面
    public UIGame uigame;


    /// 身份Omaha普通场


    public bool isOmahaGame = false;

    //是否是比赛场
    public bool isSngGame = false;

    /// <summary>
    /// Sets the pending bet amount back to zero. OnBetAntmationEnd calls this once it has moved the
    /// amount onto mPlayerRaise, so the same amount is not shown twice.
    /// </summary>
    public void CleanTempDate()
    {
        mTempAddNum = 0;
    }

    //初始化座位布局
    public void InitSeatLocation(CfgDef.CFG_PlayerLocation mconf,bool isInit=false)
    {    
        // Copies the layout's x/y positions onto each child and keeps each child's own z. With
        // isInit set, the card groups are also emptied for a vacant seat. The mPlayerInfo lines
        // further down are not null-checked, so mPlayerInfo must be assigned before this is
        // called.
        if (goDealer)
        {
            goDealer.transform.localPosition = new Vector3(mconf.m_DealerLocation.x,mconf.m_DealerLocation.y, goDealer.transform.localPosition.z);
            
        }
        if (goSelfBet)
        {
            goSelfBet.transform.localPosition = new Vector3(mconf.m_HanderDlind.x, mconf.m_HanderDlind.y, goSelfBet.transform.localPosition.z);
        }
        if (mPlayerPocker)
        {
            mPlayerPocker.gameObject.transform.localPosition = new Vector3(mconf.m_HanderPockerLocation.x, mconf.m_HanderPockerLocation.y, mPlayerPocker.transform.localPosition.z);
            if (isInit)
            {
                //没有人的情况初始化
                mPlayerPocker.HideEyes();
                mPlayerPocker.HideAllPokers();
            }

         
                
        }

        if (mPlayerInfo)
        {
            mPlayerInfo.gameObject.transform.localPosition = new Vector3(mconf.m_PlayerInfo.x, mconf.m_PlayerInfo.y, mPlayerInfo.transform.localPosition.z);
            if (isInit)
            {
                mPlayerInfo.mShowPockers.HideAllPokers();
            }
        }
        if (mPlayerRaise)
        {
            mPlayerRaise.gameObject.transform.localPosition = new Vector3(mconf.m_PlayerRaiseLocation.x, mconf.m_PlayerRaiseLocation.y, mPlayerRaise.transform.localPosition.z);
        }
        // The status sprite sits at the blind location, mirrored in x when m_RaiseDir is 0. For
        // example, m_HanderDlind.x = 80 puts the sprite at x = -80 for direction 0 and at x = 80
        // for any other direction.
        if (mPlayerInfo.spStatue)
        {
            float irx = mconf.m_HanderDlind.x;
            float iry = mconf.m_HanderDlind.y;
            float irz = mPlayerInfo.spStatue.gameObject.transform.localPosition.z;

            if (mconf.m_RaiseDir == 0)
            {
                irx = -mconf.m_HanderDlind.x;
            }

            mPlayerInfo.spStatue.transform.localPosition = new Vector3(irx, iry, irz);
        }

        // For direction 0, a block lying at negative x is moved to the matching positive x and
        // turned 180 degrees about z. For example, x = -50 becomes 50. Once x is positive the test
        // fails, so later calls leave it alone.
        if (mPlayerInfo.goFGBlock)
        {
            if (mconf.m_RaiseDir == 0 )
            {
                float ifx = mPlayerInfo.goFGBlock.gameObject.transform.localPosition.x;
                float ify = mPlayerInfo.goFGBlock.gameObject.transform.localPosition.y;
                float ifz = mPlayerInfo.goFGBlock.gameObject.transform.localPosition.z;
                if (ifx < 0)
                {
                    ifx = -ifx;
                    mPlayerInfo.goFGBlock.transform.localPosition = new Vector3(ifx, ify, ifz);
                    mPlayerInfo.goFGBlock.transform.localRotation = Quaternion.Euler(0, 0, 180);
                }
            }          
        }

        // The panel keeps the direction so it can lay out its own contents the same way.
        mPlayerInfo.iRaiseDir = mconf.m_RaiseDir;
    
    
    }


    //RUSH后玩家状态刷新
    public void RushZreoState(int idx = -1)
    {
        // Resets the seat to an empty look from the current manager data. An idx of -1 means the
        // panel's own index is used. If the manager has no position for that index, only
        // mTempAddNum changes.
        if (idx == -1)
        {
            idx = mPlayerInfo.mIdx;
        }
        mTempAddNum = 0;
        if (isSngGame)
        {
            // In match mode the chip amount is always hidden here, and the panel is rebuilt from
            // PosInfo_Match with the cash fields cleared.
            GameProtocol.PosInfo_Match mpos = Singleton<GameMgr>.Instance.GetPosInfoByPosID(idx);
            if (mpos != null)
            {
                if (idx == Singleton<GameMgr>.Instance.GetDelerPosID())
                {
                    goDealer.SetActive(true);
                }
                else
                {
                    goDealer.SetActive(false);
                }
                mPlayerRaise.gameObject.SetActive(false);

                goSelfBet.SetActive(false);

                mPlayerPocker.gameObject.SetActive(false);
                mPlayerInfo.gameObject.SetActive(true);
                mPlayerInfo.mSngPlayerIndo = null;
                mPlayerInfo.mSngPosInfo = mpos;
                mPlayerInfo.mPos = null;
                mPlayerInfo.mPlayer = null;
                // Match paths pass true as the second argument to Init. Cash paths pass only the
                // index.
                mPlayerInfo.Init(idx, true);

                mSeatState = CfgDef.SeatInRoomState.nopeople;
                isMainRole = false;
                //座位初始化相关功能
                if (goShowPocker)
                {
                    goShowPocker.SetActive(false);
                }
                if (goBackToSit)
                {
                    goBackToSit.SetActive(false);
                }
                if (goBackToSitInSng)
                {
                    goBackToSitInSng.SetActive(false);
                }
                if (lbTipsPoker)
                {
                    lbTipsPoker.text = string.Empty;
                }

            }
        }
        else
        {
            // In cash mode the chip amount is shown only while a bet is recorded and the room is
            // in play. This is the same test that InitCommpentState and PlayerSitDown use.
            GameProtocol.PosInfo mpos = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(idx);
            if (mpos != null)
            {
                if (idx == Singleton<RoomMgr>.Instance.GetDelerPosID())
                {
                    goDealer.SetActive(true);
                }
                else
                {
                    goDealer.SetActive(false);
                }


                GameProtocol.RoomStatus mstatus = Singleton<RoomMgr>.Instance.GetCurrentRoomStatus();

                // A nonzero num is shown only when the room is neither resting nor free and the
                // game is not settling. For example, num = 200 during a betting round shows 200,
                // while the same 200 during GAME_SETTLE hides the chip display.
                if (mpos.num != 0)
                {
                    if (mstatus != GameProtocol.RoomStatus.ROOM_REST
                        && mstatus != GameProtocol.RoomStatus.FREE_ROOM
                        && GameProtocol.GameStatus.GAME_SETTLE != Singleton<RoomMgr>.Instance.GetCurrentGameStatus()
                        )
                    {
                        mPlayerRaise.gameObject.SetActive(true);
                        mPlayerRaise.SetPlayerRaiseInfo(mpos.num);
                    }
                    else
                    {
                        mPlayerRaise.gameObject.SetActive(false);
                    }
                }
                else
                {
                    mPlayerRaise.gameObject.SetActive(false);
                }

                goSelfBet.SetActive(false);

                mPlayerPocker.gameObject.SetActive(false);
                mPlayerInfo.gameObject.SetActive(true);
                mPlayerInfo.mSngPlayerIndo = null;
                mPlayerInfo.mSngPosInfo = null;
                mPlayerInfo.mPos = mpos;
                mPlayerInfo.Init(idx);

                mSeatState = CfgDef.SeatInRoomState.nopeople;
                isMainRole = false;
                //座位初始化相关功能
                if (goShowPocker)
                {
                    goShowPocker.SetActive(false);
                }
                if (goBackToSit)
                {
                    goBackToSit.SetActive(false);
                }
                if (goBackToSitInSng)
                {
                    goBackToSitInSng.SetActive(false);
                }
                if (lbTipsPoker)
                {
                    lbTipsPoker.text = string.Empty;
                }

            }
        }

    }


    //刷新站起的情况
    public void InitCommpentState(int idx, GameProtocol.PosInfo mpos = null,bool isRush = false)
    {
        // Always switches the seat to cash mode. With isRush set, the panel is reset to empty from
        // its index, but the dealer marker, the chip amount and mPos are left as they were, and
        // the method returns before mTempAddNum is cleared.
        isSngGame = false;
        if (isRush)
        {
            mPlayerPocker.gameObject.SetActive(false);
            mPlayerInfo.mSngPlayerIndo = null;
            mPlayerInfo.mSngPosInfo = null;
            mPlayerInfo.Init(idx);

            mSeatState = CfgDef.SeatInRoomState.nopeople;
            isMainRole = false;
            //座位初始化相关功能
            if (goShowPocker)
            {
                goShowPocker.SetActive(false);
            }
            if (goBackToSit)
            {
                goBackToSit.SetActive(false);
            }
            if (goBackToSitInSng)
            {
                goBackToSitInSng.SetActive(false);
            }
            if (lbTipsPoker)
            {
                lbTipsPoker.text = string.Empty;
            }
            return;
        }

        // Without isRush a null mpos changes nothing apart from the mode flag and mTempAddNum. A
        // non-null mpos gives the same empty-seat reset as the cash branch of RushZreoState.
        if (mpos != null)
        {
            if (mpos.posid == Singleton<RoomMgr>.Instance.GetDelerPosID())
            {
                goDealer.SetActive(true);
            }
            else
            {
                goDealer.SetActive(false);
            }
            GameProtocol.RoomStatus mstatus = Singleton<RoomMgr>.Instance.GetCurrentRoomStatus();
            if (mpos.num != 0 && GameProtocol.GameStatus.GAME_SETTLE != Singleton<RoomMgr>.Instance.GetCurrentGameStatus() 
                && mstatus!= GameProtocol.RoomStatus.ROOM_REST
                && mstatus != GameProtocol.RoomStatus.FREE_ROOM)
            {
                mPlayerRaise.gameObject.SetActive(true);
                mPlayerRaise.SetPlayerRaiseInfo(mpos.num);               
            }
            else
            {
                mPlayerRaise.gameObject.SetActive(false);
            }


            goSelfBet.SetActive(false);

            mPlayerPocker.gameObject.SetActive(false);
            mPlayerInfo.gameObject.SetActive(true);
            mPlayerInfo.mSngPlayerIndo = null;
            mPlayerInfo.mSngPosInfo = null;
            mPlayerInfo.mPos = mpos;
            mPlayerInfo.Init(idx);

            mSeatState = CfgDef.SeatInRoomState.nopeople;
            isMainRole = false;
            //座位初始化相关功能
            if (goShowPocker)
            {
                goShowPocker.SetActive(false);
            }
            if (goBackToSit)
            {
                goBackToSit.SetActive(false);
            }
            if (goBackToSitInSng)
            {
                goBackToSitInSng.SetActive(false);
            }
            if (lbTipsPoker)
            {
                lbTipsPoker.text = string.Empty;
            }
        }
        mTempAddNum = 0;
    }

    //有玩家坐下
    public void PlayerSitDown(GameProtocol.RoleInfoInRoom mplayerinfo, bool isInit, GameProtocol.PosInfo mPosInfo, bool bMainRole = false)
    {
        // Fills the seat from cash data and decides how the hole cards appear. The mode flag is
        // set to cash before the null checks, so a null player or position leaves the seat in cash
        // mode with nothing else changed.
        isSngGame = false;
        if (mplayerinfo == null)
        {
            return;
        }
        if (mPosInfo==null)
        {
            return;
        }

        mPlayerInfo.mSngPlayerIndo = null;
        mPlayerInfo.mSngPosInfo = null;
        mPlayerInfo.mPlayer = mplayerinfo;
        mPlayerInfo.mPos = mPosInfo;


        mTempAddNum = 0;

        isMainRole = bMainRole;
       
        // The dealer marker follows the RoomMgr dealer position, whoever is sitting here.
        if (mPosInfo.posid == Singleton<RoomMgr>.Instance.GetDelerPosID())
        {
            goDealer.gameObject.SetActive(true);
        }
        else
        {
            goDealer.gameObject.SetActive(false);
        }
        // Becomes true only when another player's card values were handed to the panel's
        // revealed-card display. OnPlayerSitDown receives it.
        bool istype = false;
        //手牌的显示状态
        if (isInit)
        {
            // An initial sit-down always starts with no cards and an empty hand-type tip, whatever
            // the room state.
            mPlayerPocker.gameObject.SetActive(false);
            if (lbTipsPoker)
            {
                lbTipsPoker.text = string.Empty;
            }              
        }
        else if (Singleton<RoomMgr>.Instance.IsShowPocker())
        {
            // The main player sees the real card values while playing or sitting out. Any other
            // role status hides the cards.
            if (isMainRole)
            {
                if (mPosInfo.roleStatus == GameProtocol.RoleStatus.ROLE_PLAYING
                    || mPosInfo.roleStatus == GameProtocol.RoleStatus.ROLE_SIT_OUT)
                {
                    mPlayerPocker.gameObject.SetActive(true);
                    if (isOmahaGame)
                    {
                        mPlayerPocker.SetOmahaPockerInfo(mPosInfo.hand1, mPosInfo.hand2, mPosInfo.hand3, mPosInfo.hand4);
                    }
                    else
                    {
                        mPlayerPocker.SetPockerInfo(mPosInfo.hand1, mPosInfo.hand2);
                    }

                    if (mPosInfo.roleStatus == GameProtocol.RoleStatus.ROLE_SIT_OUT)
                    {
                        //甩牌的变灰
                        mPlayerPocker.SetColorToGray();
                    }
                }
                else
                {
                    mPlayerPocker.gameObject.SetActive(false);
                }

                // The tip needs the first two cards to be positive. The evaluation list is the
                // hole cards followed by the pot's community cards. For example, an Omaha hand
                // with a three-card flop gives 4 + 3 = 7 values. In Omaha, hand3 and hand4 are
                // added whatever their values.
                if (mPosInfo.hand1 > 0 && mPosInfo.hand2 > 0)
                {   
                    if (lbTipsPoker)
                    {
                        List<int> card = new List<int>();
                        card.Clear();
                        card.Add(mPosInfo.hand1);
                        card.Add(mPosInfo.hand2);

                        if (isOmahaGame)
                        {
                            card.Add(mPosInfo.hand3);
                            card.Add(mPosInfo.hand4);
                        }

                        GameProtocol.PotInfo mpotInfo = Singleton<RoomMgr>.Instance.GetCurrentPotInfo();
                        if (mpotInfo != null)
                        {
                            foreach (var card0 in mpotInfo.card)
                            {
                                card.Add(card0);
                            }
                        }
                                    
                        lbTipsPoker.text = CardUtility.GetPokerType(card, isOmahaGame).m_strTypeName;
                    }
                }
                else
                {
                    if (lbTipsPoker)
                    {
                     
                        lbTipsPoker.text = string.Empty;
                    }
                }
            
            }
            else //他人
            {

                    // For other players, each positive card becomes -1 on the table group, which
                    // shows a back, while the real values go to the panel's revealed display. For
                    // example, hand1 = 12 and hand2 = 0 give c_hand1 = -1 and c_hand2 = 0.
                    if (mPosInfo.hand1 > 0
                        || mPosInfo.hand2 > 0
                        || mPosInfo.hand3 > 0
                        || mPosInfo.hand4 > 0
                        )
                    {
                        //显示其他玩家的牌
                        int c_hand1 = 0;
                        int c_hand2 = 0;
                        int c_hand3 = 0;
                        int c_hand4 = 0;
                        if (mPosInfo.hand1 > 0)
                        {
                            c_hand1 = -1;
                        }
                        if (mPosInfo.hand2 > 0)
                        {
                            c_hand2 = -1;
                        }
                        if (mPosInfo.hand3 > 0)
                        {
                            c_hand3 = -1;
                        }
                        if (mPosInfo.hand4 > 0)
                        {
                            c_hand4 = -1;
                        }


                        if (isOmahaGame)
                        {
                            mPlayerPocker.SetOmahaPockerInfo(c_hand1, c_hand2, c_hand3, c_hand4);

                            mPlayerInfo.ShowOmahaHanderPocker(mPosInfo.hand1, mPosInfo.hand2, mPosInfo.hand3, mPosInfo.hand4);
                        }
                        else
                        {
                            mPlayerPocker.SetPockerInfo(c_hand1, c_hand2);

                            mPlayerInfo.ShowHanderPocker(mPosInfo.hand1, mPosInfo.hand2);
                        }

                        istype = true;
                    }
                    else if (mPosInfo.roleStatus == GameProtocol.RoleStatus.ROLE_PLAYING
                        && mPosInfo.roleid_cur != 0)
                    {
                        // Reached when no card value is positive but the seat is still playing
                        // with a current role. The position's own values are passed on, so the
                        // card group is shown without revealing anything.
                        if (isOmahaGame)
                        {
                            mPlayerPocker.gameObject.SetActive(true);
                            mPlayerPocker.SetOmahaPockerInfo(mPosInfo.hand1, mPosInfo.hand2, mPosInfo.hand3, mPosInfo.hand4);
                        }
                        else
                        {
                            mPlayerPocker.gameObject.SetActive(true);
                            mPlayerPocker.SetPockerInfo(mPosInfo.hand1, mPosInfo.hand2);
                        }
                    }
                    else
                    {
                        mPlayerPocker.gameObject.SetActive(false);
                    }
                

            }

        }
        else
        {
            mPlayerPocker.gameObject.SetActive(false);
            if (lbTipsPoker)
            {
                lbTipsPoker.text = string.Empty;
            }
        }

        // The chip amount uses the same rule as the reset paths: nonzero num, game not settling,
        // room neither resting nor free.
        GameProtocol.RoomStatus mstatus = Singleton<RoomMgr>.Instance.GetCurrentRoomStatus();
        if (mPosInfo.num != 0 && GameProtocol.GameStatus.GAME_SETTLE != Singleton<RoomMgr>.Instance.GetCurrentGameStatus()
            && mstatus!= GameProtocol.RoomStatus.ROOM_REST
            && mstatus != GameProtocol.RoomStatus.FREE_ROOM)
        {
            mPlayerRaise.gameObject.SetActive(true);
            mPlayerRaise.SetPlayerRaiseInfo(mPosInfo.num);
        }
        else
        {
            mPlayerRaise.gameObject.SetActive(false);
        }

  

        goSelfBet.SetActive(false);


        mPlayerInfo.gameObject.SetActive(true);
        // The panel finishes its own sit-down setup. It is told whether revealed cards were passed
        // to it.
        mPlayerInfo.OnPlayerSitDown(istype);

        // Reaching this line means the seat is marked occupied. Both early returns happen before
        // any display change.
        mSeatState = CfgDef.SeatInRoomState.sitdown;
        if (goBackToSit)
        {
            // The back-to-seat prompt follows the position's POS_KEEP status. This check does not
            // look at isMainRole.
            if (mPosInfo.status == GameProtocol.PosStatus.POS_KEEP)
            {
                goBackToSit.SetActive(true);
            }
            else
            {
                goBackToSit.SetActive(false);
            }
        }
        //隐藏
        if (goBackToSitInSng)
        {
            goBackToSitInSng.SetActive(false);
        }
    }

    /// <summary>
    /// Only the empty-seat early return is present, so a click on an occupied seat goes no further
    /// in this method.
    /// </summary>
    public void OnClickPlayerHead()
    {
        if (mSeatState == CfgDef.SeatInRoomState.nopeople)
        {           
            return;
        }


    }


    /// <summary>
    /// Hides every part of the seat, marks it empty and records which mode it belongs to. The
    /// pending amount, the hand-type tip and goShowPocker are left untouched.
    /// </summary>
    public void HideGameObject(bool bSng=false)
    {
        isSngGame = bSng;

        goDealer.SetActive(false);
        goSelfBet.SetActive(false);
        mPlayerPocker.gameObject.SetActive(false);
        mPlayerRaise.gameObject.SetActive(false);
        mPlayerInfo.gameObject.SetActive(false);
        
        if (goBackToSit)
        {
            goBackToSit.SetActive(false);
        }
        if (goBackToSitInSng)
        {
            goBackToSitInSng.SetActive(false);
        }
        mSeatState = CfgDef.SeatInRoomState.nopeople;
    }
    //主玩家坐下
    public void MainRoleSitDown(bool isInit, GameProtocol.PosInfo mPosInfo)
    {
        // Sits the main player down in cash mode, using RoomMgr's record of the main role as the
        // player info.
        PlayerSitDown(Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom, isInit, mPosInfo, true);
    }


    #region  -- 玩家是否掉线离线界面的显示和隐藏
    //显示待坐下的提示信息
    public void ShowSitDownBtn()
    {
        // Gives the seat its held look: status sprite cKeepPos with its label, name in light grey,
        // bet text in grey, head at 30% opacity, cards hidden, and the hold timer running. Only
        // the main player also gets the back-to-seat button.
        if (isMainRole)
        {
            if (goBackToSit)
            {
                goBackToSit.SetActive(true);
            }
        }
        mPlayerInfo.spStatue.gameObject.SetActive(true);
        mPlayerInfo.spStatue.spriteName = cKeepPos;
        mPlayerInfo.lbStatue.text = StringUtility.Localize(20000281, "留座");
        mPlayerInfo.lbStatue.gameObject.SetActive(true);
        mPlayerInfo.lbPlayerName.color = new Color(0.7f,0.7f,0.7f,1f);
        mPlayerInfo.lbPlayerBetNum.color = Color.grey;

        mPlayerInfo.spPlayerHead.color =new Color(1,1,1, 0.3f);
        mPlayerPocker.gameObject.SetActive(false);
        mPlayerInfo.ShowKeepTime();

       
        
    }

    //隐藏待坐下等相关信息
    public void HideKeepPosinfo()
    {
        // Undoes ShowSitDownBtn. The name and bet colours become (196, 221, 252) / 255, about
        // (0.77, 0.87, 0.99), and the head goes back to full white. The button is hidden only for
        // the main player.
        if (isMainRole)
        {
            if (goBackToSit)
            {
                goBackToSit.SetActive(false);
            }
        }
        mPlayerInfo.spStatue.gameObject.SetActive(false);
        mPlayerInfo.lbStatue.gameObject.SetActive(false);
        mPlayerInfo.HideKeepTime();
        mPlayerInfo.lbPlayerName.color = new Color(196f / 255f, 221f / 255f, 252f / 255f);
        mPlayerInfo.lbPlayerBetNum.color = new Color(196f / 255f, 221f / 255f, 252f / 255f);

        mPlayerInfo.spPlayerHead.color = Color.white;
    }
    #endregion

    #region -- 玩家状态的变化 
    //玩家状态的变化的情况 
    //1，玩家弃牌
    //2，玩家下注
    public void UpdatePlayerDeskInfo(GameProtocol.OperType mOper, GameProtocol.RoleInfoInRoom mplayerinfo,GameProtocol.PosInfo mPosInfo, bool isShowAni,bool bBet)
    {
        // Applies one cash-room operation to the seat. A null player returns before anything
        // changes. A bet operation with a null position returns after mTempAddNum is zeroed, which
        // skips the status text and the countdown end.
        if (mplayerinfo == null)
        {
            return;
        }
        mPlayerInfo.mPlayer = mplayerinfo;
  
        mTempAddNum = 0;
        if (mOper == GameProtocol.OperType.RAISE //下注
            || mOper == GameProtocol.OperType.ALL_IN
            || mOper == GameProtocol.OperType.CALL)
        {
            if (mPosInfo == null)
            {
                return;
            }
  

            // For example, num = 200 with isShowAni false shows 200 at once through
            // OnBetAntmationEnd and leaves mTempAddNum at 0. With isShowAni true the same happens
            // when the chip animation calls back.
            mTempAddNum = mPosInfo.num;
            if (isShowAni)
            {               
                ShowAnimation(1);
            }
            else
            {
                OnBetAntmationEnd();
            }
        }
        else if (mOper == GameProtocol.OperType.FOLD)
        {
            // Another player's cards disappear and, if animated, a copy flies to the fold point.
            // The main player keeps their cards but they turn grey.
            if (!isMainRole)
            {
                mPlayerPocker.gameObject.SetActive(false);
                if (isShowAni)
                {
                    ShowAnimation(2);
                }
            }
            else
            {
                mPlayerPocker.SetColorToGray();
                //变灰社区牌
                if (uigame != null)
                {
                    uigame.ResetCommuityPokersColor();
                }
            }
        }
        //显示状态变化的文本
        mPlayerInfo.ChangePlayerStatus(mOper);

        // Runs after ChangePlayerStatus, so the localized bet text overrides whatever label that
        // call set.
        if (bBet)
        {
            mPlayerInfo.lbStatue.text = StringUtility.Localize(20000337, "下注");
        }

        mPlayerInfo.EndCd();
    }


    //显示动画
    public void ShowAnimation(int itype)
    {
        // itype 1 flies a chip from the panel to the bet spot. itype 2 flies the card group to the
        // fold point. Any other value does nothing. Each branch runs only when every object it
        // needs is present.
        if (itype == 1)//下注
        {
            if (mPlayerInfo.goFlyBet
                && mPlayerRaise
                && mPlayerRaise.goBet
                )
            {
                // The copy is made under the same parent, at the same local position and scale,
                // with no rotation, so it starts exactly over the original.
                GameObject mobj = GameObject.Instantiate(mPlayerInfo.goFlyBet) as GameObject;
                mobj.transform.parent = mPlayerInfo.goFlyBet.transform.parent;
                mobj.transform.localPosition = mPlayerInfo.goFlyBet.transform.localPosition;
                mobj.transform.localRotation = Quaternion.identity;
                mobj.transform.localScale = mPlayerInfo.goFlyBet.transform.localScale;
               
                mobj.SetActive(true);

                // The target is the bet spot expressed relative to the player panel: goBet's local
                // position plus the raise panel's position minus the panel's position. For
                // example, goBet (0,20,0), raise panel (100,0,0) and panel (40,-10,0) give
                // (60,30,0).
                Vector3 endpos = mPlayerRaise.goBet.transform.localPosition +
                    mPlayerRaise.gameObject.transform.localPosition -
                    mPlayerInfo.gameObject.transform.localPosition;

                // OnBetAntmationEnd is passed as the callback, so the pending amount is shown when
                // UIAnim calls it. If this branch is skipped, mTempAddNum stays set until
                // something else calls OnBetAntmationEnd.
                UIAnim.PlayChipMove(mobj, mPlayerInfo.goFlyBet, endpos, OnBetAntmationEnd, TagDef.fChipMoveTime, false, false, true, 0f, false, CfgDef.EnmSoundType.NONE);
                
            }
        }
        else if (itype == 2)//弃牌
        { 
            if (mPlayerPocker
                && mPlayerPocker.goFold)
            {
                GameObject mobj = null;

                // The copied group is the Omaha or the Texas card group, matching the game type,
                // and it takes the current table's back style before it moves.
                if (isOmahaGame)
                {
                    mobj = GameObject.Instantiate(mPlayerPocker.goOmaha.gameObject) as GameObject;
                }
                else
                {
                    mobj = GameObject.Instantiate(mPlayerPocker.goTexsa.gameObject) as GameObject;
                }


                mobj.transform.parent = mPlayerPocker.gameObject.transform.parent;
                mobj.transform.localPosition = mPlayerPocker.gameObject.transform.localPosition;
                mobj.transform.localRotation = Quaternion.identity;
                mobj.transform.localScale = mPlayerPocker.gameObject.transform.localScale;

                PlayerHanderPocker mmPlayerHanderPocker = mobj.GetComponent<PlayerHanderPocker>();
                if (mmPlayerHanderPocker != null)
                {
                    mmPlayerHanderPocker.ChanrePokerBackStyle(Singleton<TableStyleMgr>.Instance.eumCurTableStyle);
                }

               
                mobj.SetActive(true);

                Vector3 endpos = mPlayerPocker.goFold.transform.localPosition;
                // The fold flight lasts mFlodSpeed, 0.4, and has no callback, because nothing
                // waits for it to finish.
                UIAnim.PlayChipMove(mobj, mPlayerPocker.gameObject ,endpos,null,mFlodSpeed, false, true, false, 0f, false, CfgDef.EnmSoundType.NONE);

            }
        
        }
        

    }


    //底池金币的飞行动画结束
    public void OnBetAntmationEnd()
    {
        if (mPlayerRaise == null)
        {
            return;
        }
        // A nonzero pending amount is shown and then cleared. Zero hides the chip display, so
        // calling this a second time after the first call has cleared the amount hides the
        // display.
        if (mTempAddNum != 0)
        {   
            mPlayerRaise.gameObject.SetActive(true);
            mPlayerRaise.SetPlayerRaiseInfo(mTempAddNum);
            CleanTempDate();
        }
        else
        {            
            mPlayerRaise.gameObject.SetActive(false);
        }       
    }

    #endregion

    #region  --在自己的场次坐下
    /// <summary>
    /// Only the main player can ask to go back to the seat, and only when uigame is set. Cash mode
    /// hands the seat index to uigame. Match mode shows a wait block and sends CancelAutoOper_Req
    /// for the current table.
    /// </summary>
    public void OnClickBackToSitDown()
    {
        if (isMainRole == false)
        {
            return;
        }

       if (uigame != null)
        {     
            if (isSngGame==false)
            {
                uigame.BackToSitDown(mPlayerInfo.mIdx);
            }
            else
            {
                //发送网络消息
                UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true, false, true);
                // The match request carries only the table id and goes out on the current game's
                // channel.
                GameProtocol.CancelAutoOper_Req cmd = new GameProtocol.CancelAutoOper_Req();
                cmd.table_id = Singleton<GameMgr>.Instance.GetCurInTableID;
                NetUtility.Send<GameProtocol.CancelAutoOper_Req>(cmd, Singleton<GameMgr>.Instance.GetCurGameIDX, 1);
            }
        }
    }
    #endregion

    #region -- 玩家的牌型的变化情况
    /// <summary>
    /// Refreshes the hand-type text. Nothing happens while the panel is inactive, and match seats
    /// are handed to UpdatePokerTypeInSng. Cash seats are evaluated only when occupied, playing or
    /// sitting out, POS_BUSY, and holding at least two positive cards.
    /// </summary>
    public void UpdatePokerType(bool isUpdatePosInfo = true)
    {
        //位置不处于激活状态进去牌型


        if (mPlayerInfo.gameObject.activeInHierarchy == false)
        {
            return;
        }

        if (isSngGame)
        {
            UpdatePokerTypeInSng(isUpdatePosInfo);
            return;
        }

        GameProtocol.PosInfo mpos = mPlayerInfo.mPos;
        //辛运场是否更新posinfo
        if (isUpdatePosInfo)
        {
            // The refetch uses the posid of the position already stored, so mPlayerInfo.mPos must
            // be set even when fresh data is wanted.
            mpos = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mPlayerInfo.mPos.posid);
            
        }

        if (mpos == null)
        {
            return;
        }
        // Counts the positive card values. For example, hand1 = 5, hand2 = 9, hand3 = 0 and hand4
        // = 0 give 2, which passes the test below.
        int tempcard = 0;
        if (mpos.hand1 > 0)
        {
            tempcard += 1;
        }
        if (mpos.hand2 > 0)
        {
            tempcard += 1;
        }
        if (mpos.hand3 > 0)
        {
            tempcard += 1;
        }
        if (mpos.hand4 > 0)
        {
            tempcard += 1;
        }

        if (mpos.roleid_cur != 0 
            && (mpos.roleStatus == GameProtocol.RoleStatus.ROLE_PLAYING
                || mpos.roleStatus == GameProtocol.RoleStatus.ROLE_SIT_OUT))
        {
            // When the seat is occupied but not busy or holding fewer than two cards, only the
            // main player's tip is cleared. Other players' bet labels keep their text.
            if (mpos.status == GameProtocol.PosStatus.POS_BUSY && tempcard >= 2)
            {
                List<int> card = new List<int>();
                card.Clear();
                //底池

                card.Add(mpos.hand1);
                card.Add(mpos.hand2);

                if (isOmahaGame)
                {
                    card.Add(mpos.hand3);
                    card.Add(mpos.hand4);
                }


                GameProtocol.PotInfo mpotInfo = Singleton<RoomMgr>.Instance.GetCurrentPotInfo();
                if (mpotInfo != null)
                {

                    // With pot info present, fewer than three community cards means no flop yet,
                    // so the method returns and leaves every label as it was. With no pot info at
                    // all, only the hole cards are evaluated.
                    if (mpotInfo.card == null || mpotInfo.card.Count < 3)
                    {
                        return;
                    }

                    foreach (var card0 in mpotInfo.card)
                    {
                        card.Add(card0);
                    }
                }
                CfgDef.CardTypeTips mtype = CardUtility.GetPokerType(card,isOmahaGame);
                string strcontent = mtype.m_strTypeName;
                if (isMainRole)
                {
                    if (lbTipsPoker)
                    {
                        lbTipsPoker.text = strcontent;

                        // Omaha card hints appear only for the main player while still playing and
                        // not all-in. m_lstCardIdx from the evaluation says which cards to mark.
                        if (uigame != null && isOmahaGame && mpos.roleStatus == GameProtocol.RoleStatus.ROLE_PLAYING && (mpos.isallin == false))
                        {
                            uigame.SetOmhaPokerTips(mtype.m_lstCardIdx);
                        }
                    }
                }
                else
                {
                    
                    // For other players the hand type takes the place of the bet amount text on
                    // the panel.
                    mPlayerInfo.lbPlayerBetNum.text = strcontent;
                }
            }
            else
            {
                if (isMainRole)
                {
                    if (lbTipsPoker)
                    {
                        lbTipsPoker.text = string.Empty;

                    }
                }
            }
        }
        else
        {
            if (isMainRole)
            { 
                if (lbTipsPoker)
                {
                    lbTipsPoker.text = string.Empty; ;
                }
            }

        }
   
    
    }
    #endregion
    #region -- 亮牌相关协议
    // 展示手牌 1 ,hand1; 2 hand2
    public void OnClickSelfPoker1()
    {
        // Asks the server to show the first hole card, only for the main player and only if that
        // card's value is positive. Match mode sends ShowPokerMatch_Req with the table id. Cash
        // mode sends ShowPoker_Req to the current room. The wait block goes up before either send.
        if (isMainRole)
        {
            if (isSngGame)
            {
                if (mPlayerInfo.mSngPosInfo.hand1 > 0)
                {
                    GameProtocol.ShowPokerMatch_Req msg = new GameProtocol.ShowPokerMatch_Req();
                    msg.table_id = Singleton<GameMgr>.Instance.GetCurInTableID;
                    msg.which_card = 1;
                    // UI 等待
                    UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true, false, true);
                    NetUtility.Send<GameProtocol.ShowPokerMatch_Req>(msg, Singleton<GameMgr>.Instance.GetCurGameIDX, 1);

                }
            }
            else
            {
                if (mPlayerInfo.mPos.hand1 > 0)
                {
                    GameProtocol.ShowPoker_Req row = new GameProtocol.ShowPoker_Req();
                    row.which = 1;
                    // UI 等待
                    UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true, false, true);
                    NetUtility.Send<GameProtocol.ShowPoker_Req>(row, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
                }
            }
        }
    }
    /// <summary>
    /// Same request as the first-card click, for the second card (index 2).
    /// </summary>
    public void OnClickSelfPoker2()
    {
        if (isMainRole)
        {
            if (isSngGame)
            {
                if (mPlayerInfo.mSngPosInfo.hand2 > 0)
                {
                    GameProtocol.ShowPokerMatch_Req msg = new GameProtocol.ShowPokerMatch_Req();
                    msg.table_id = Singleton<GameMgr>.Instance.GetCurInTableID;
                    msg.which_card = 2;

                    // UI 等待
                    UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true, false, true);
                    NetUtility.Send<GameProtocol.ShowPokerMatch_Req>(msg, Singleton<GameMgr>.Instance.GetCurGameIDX, 1);
                }
            }
            else
            {
                if (mPlayerInfo.mPos.hand2 > 0)
                {
                    GameProtocol.ShowPoker_Req row = new GameProtocol.ShowPoker_Req();
                    row.which = 2;
                    // UI 等待
                    UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true, false, true);
                    NetUtility.Send<GameProtocol.ShowPoker_Req>(row, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
                }
            }
        }
    }

    /// <summary>
    /// Same request for the third card. It is sent only when hand3 is positive, which in practice
    /// means an Omaha hand.
    /// </summary>
    public void OnClickSelfPoker3()
    {
        if (isMainRole)
        {
            if (isSngGame)
            {
                if (mPlayerInfo.mSngPosInfo.hand3 > 0)
                {
                    GameProtocol.ShowPokerMatch_Req msg = new GameProtocol.ShowPokerMatch_Req();
                    msg.table_id = Singleton<GameMgr>.Instance.GetCurInTableID;
                    msg.which_card = 3;

                    // UI 等待
                    UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true, false, true);
                    NetUtility.Send<GameProtocol.ShowPokerMatch_Req>(msg, Singleton<GameMgr>.Instance.GetCurGameIDX, 1);
                }
            }
            else
            {
                if (mPlayerInfo.mPos.hand3 > 0)
                {
                    GameProtocol.ShowPoker_Req row = new GameProtocol.ShowPoker_Req();
                    row.which = 3;
                    // UI 等待
                    UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true, false, true);
                    NetUtility.Send<GameProtocol.ShowPoker_Req>(row, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
                }
            }
        }
    }

    /// <summary>
    /// Same request for the fourth card, sent only when hand4 is positive.
    /// </summary>
    public void OnClickSelfPoker4()
    {
        if (isMainRole)
        {
            if (isSngGame)
            {
                if (mPlayerInfo.mSngPosInfo.hand4 > 0)
                {
                    GameProtocol.ShowPokerMatch_Req msg = new GameProtocol.ShowPokerMatch_Req();
                    msg.table_id = Singleton<GameMgr>.Instance.GetCurInTableID;
                    msg.which_card = 4;

                    // UI 等待
                    UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true, false, true);
                    NetUtility.Send<GameProtocol.ShowPokerMatch_Req>(msg, Singleton<GameMgr>.Instance.GetCurGameIDX, 1);

                }
            }
            else
            {
                if (mPlayerInfo.mPos.hand4 > 0)
                {
                    GameProtocol.ShowPoker_Req row = new GameProtocol.ShowPoker_Req();
                    row.which = 4;
                    // UI 等待
                    UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true, false, true);
                    NetUtility.Send<GameProtocol.ShowPoker_Req>(row, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
                }
            }
        }
    }

    #endregion

    #region -- 游戏的生命周期
    //初始化数据的显示
    public void EveryTurnInit(int iAnte,bool isErroeStatus=false)
    {
        //手牌和下注
        if (iAnte == 0)
        {
            // A zero ante means a new hand is starting: the pending amount, cards, tip, chip
            // amount, dealer marker and both back-to-seat prompts are cleared before the seat is
            // rebuilt from fresh data. A nonzero ante posts that amount as a forced bet.
            mTempAddNum = 0;
            mPlayerPocker.gameObject.SetActive(false);
            if (lbTipsPoker)
            {
                lbTipsPoker.text = string.Empty;
            }
            mPlayerRaise.gameObject.SetActive(false);
            goDealer.gameObject.SetActive(false);
            if (goBackToSit)
            {
                goBackToSit.SetActive(false);
            }
            if (goBackToSitInSng)
            {
                goBackToSitInSng.SetActive(false);
            }
            //现金场
            if (isSngGame == false)
            {
                //用新的PosInfo信息
                GameProtocol.PosInfo mnewpos = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mPlayerInfo.mIdx);

                // Returning here skips HideEyes and the shown-card reset below, so the raised-card
                // flags stay set until a later call finds position data.
                if (mnewpos == null)
                {
                    return;
                }

                GameProtocol.RoleInfoInRoom mroleinfo = Singleton<RoomMgr>.Instance.GetRoleInfoByPos(mPlayerInfo.mIdx);

                mPlayerInfo.mPos = mnewpos;
                mPlayerInfo.mPlayer = mroleinfo;
                mPlayerInfo.mSngPosInfo = null;
                mPlayerInfo.mSngPlayerIndo = null;
                mPlayerInfo.ReSetInfo(0, isErroeStatus);

                // In cash mode the seat counts as occupied exactly when RoomMgr has a role for
                // this index.
                if (mroleinfo == null)
                {
                    mSeatState = CfgDef.SeatInRoomState.nopeople;
                }
                else
                {
                    mSeatState = CfgDef.SeatInRoomState.sitdown;
                }

                // The main player's back-to-seat button comes back only if the refreshed position
                // is still held.
                if (isMainRole && goBackToSit && mPlayerInfo.mPos.status == GameProtocol.PosStatus.POS_KEEP)
                {
                    goBackToSit.SetActive(true);
                }
            }
            else
            {
                //比赛场
                 GameProtocol.PosInfo_Match mnewpos = Singleton<GameMgr>.Instance.GetPosInfoByPosID(mPlayerInfo.mIdx);

                if (mnewpos == null)
                {
                    return;
                }


                mPlayerInfo.mPos = null;
                mPlayerInfo.mPlayer = null;
                mPlayerInfo.mSngPosInfo = mnewpos;
                mPlayerInfo.ReSetInfo(0, isErroeStatus,true);

                // A match seat counts as empty only while its position is PSM_AVAILABLE.
                if (mnewpos.pos_status == GameProtocol.PosStatus_Match.PSM_AVAILABLE)
                {
                    mSeatState = CfgDef.SeatInRoomState.nopeople;
                }
                else
                {
                    mSeatState = CfgDef.SeatInRoomState.sitdown;
                }

                // The match prompt is shown again for the main player while the position is on
                // automatic play.
                if (isMainRole && goBackToSitInSng && mnewpos.is_auto)
                {
                    goBackToSitInSng.SetActive(true);
                }



            }

        

            mPlayerPocker.HideEyes();

            //手牌不需要隐藏亮牌的情况
            if (isShowPoker1)
            {
                // Lowering by 10 puts back a card that was raised to show it. For example, y = 15
                // becomes 5, and clearing the flag stops the next hand from lowering it again.
                mPlayerPocker.spPoker1.transform.localPosition = new Vector3(mPlayerPocker.spPoker1.transform.localPosition.x, mPlayerPocker.spPoker1.transform.localPosition.y - 10f, mPlayerPocker.spPoker1.transform.localPosition.z);
                isShowPoker1 = false;
            }
            if (isShowPoker2)
            {
                mPlayerPocker.spPoker2.transform.localPosition = new Vector3(mPlayerPocker.spPoker2.transform.localPosition.x, mPlayerPocker.spPoker2.transform.localPosition.y - 10f, mPlayerPocker.spPoker2.transform.localPosition.z);
                isShowPoker2 = false;
            }

            //奥马哈亮牌还原的情况            
            if (isShowOmhaPoler1)
            {
                mPlayerPocker.spOmahaPoker1.transform.localPosition = new Vector3(mPlayerPocker.spOmahaPoker1.transform.localPosition.x, mPlayerPocker.spOmahaPoker1.transform.localPosition.y - 10f, mPlayerPocker.spOmahaPoker1.transform.localPosition.z);
                isShowOmhaPoler1 = false;
            }
            if (isShowOmhaPoler2)
            {
                mPlayerPocker.spOmahaPoker2.transform.localPosition = new Vector3(mPlayerPocker.spOmahaPoker2.transform.localPosition.x, mPlayerPocker.spOmahaPoker2.transform.localPosition.y - 10f, mPlayerPocker.spOmahaPoker2.transform.localPosition.z);
                isShowOmhaPoler2 = false;
            }
            if (isShowOmhaPoler3)
            {
                mPlayerPocker.spOmahaPoker3.transform.localPosition = new Vector3(mPlayerPocker.spOmahaPoker3.transform.localPosition.x, mPlayerPocker.spOmahaPoker3.transform.localPosition.y - 10f, mPlayerPocker.spOmahaPoker3.transform.localPosition.z);
                isShowOmhaPoler3 = false;
            }
            if (isShowOmhaPoler4)
            {
                mPlayerPocker.spOmahaPoker4.transform.localPosition = new Vector3(mPlayerPocker.spOmahaPoker4.transform.localPosition.x, mPlayerPocker.spOmahaPoker4.transform.localPosition.y - 10f, mPlayerPocker.spOmahaPoker4.transform.localPosition.z);
                isShowOmhaPoler4 = false;
            }
        }
        else
        {
            //做盲注
            if (isSngGame)
            {

                 // A match ante is capped at the chips in hand. For example, iAnte = 50 with
                 // hand_bet = 80 posts 50, and hand_bet = 30 posts 30. A seat with no chips in
                 // hand posts nothing.
                 if (mPlayerInfo.mSngPosInfo.hand_bet > 0)
                 {
                     if (mPlayerInfo.mSngPosInfo.hand_bet > iAnte)
                     {
                         mPlayerInfo.RushSelfBet(iAnte, true);
                         mTempAddNum = iAnte;
                     }
                     else
                     {
                         mPlayerInfo.RushSelfBet(mPlayerInfo.mSngPosInfo.hand_bet,true);
                         mTempAddNum = mPlayerInfo.mSngPosInfo.hand_bet;
                     }
               

                    ShowAnimation(1);

                    PubAudioPlayer.SoundPlay("raise", PubAudioPlayer.ePubAudioType.pub);
                 }
             

            }
            else if (mPlayerInfo.mPos.bet >= iAnte)
            {
                // Cash seats post the ante only when their bet covers it, so a seat with bet below
                // iAnte shows no chip and gets no animation.
                mPlayerInfo.RushSelfBet(iAnte);
                mTempAddNum = iAnte;
                ShowAnimation(1);

                PubAudioPlayer.SoundPlay("raise", PubAudioPlayer.ePubAudioType.pub);
            }


        }




    }

    //盲注下注处理
    public void GetSBlind(int iAnte)
    {
        // Only a cash seat whose bet is larger than the ante takes part. Its num becomes the
        // pending amount, and the panel is told to show the amount it may bet (-1).
        if (mPlayerInfo.mPos.bet > iAnte) //可能是大盲注
        {
            mPlayerInfo.RushSelfBet(-1);//显示的是允许下注数字
            mTempAddNum = mPlayerInfo.mPos.num;

            int ibigBlind = Singleton<RoomMgr>.Instance.GetRoomBigBlind();

            if (ibigBlind > 0)
            {
                // A straddle is recognised when num is at least twice the big blind. The
                // whole-number ratio picks the label. For example, big blind 10 with num 40 gives
                // 4, which is "straddle x2", and num 30 gives 3, which matches no case, so no
                // label is set.
                if (mTempAddNum >= ibigBlind * 2)
                {
                    int gBlindType = (int)mTempAddNum / (int)ibigBlind;
                    if (gBlindType > 0)
                    {
                        string gStaron = string.Empty;
                        switch (gBlindType)
                        {
                            case 2:
                                gStaron = "straddle x1";
                                break;
                            case 4:
                                gStaron = "straddle x2";
                                break;
                            case 8:
                                gStaron = "straddle x3";
                                break;
                            case 16:
                                gStaron = "straddle x4";
                                break;
                            case 32:
                                gStaron = "straddle x5";
                                break;
                            case 64:
                                gStaron = "straddle x6";
                                break;
                        }
                        if (gStaron != string.Empty)
                        {
                            mPlayerInfo.RushPlayerStatus(gStaron);
                        }
                    }
                }
                else
                {
                    // Below twice the big blind, a seat in a small or big blind position gets the
                    // coverage mark instead. A big blind of zero or less skips labelling entirely,
                    // but the chip still flies.
                    bool isCoverage= Singleton<RoomMgr>.Instance.PosIsSBOrBB(mPlayerInfo.mPos.posid);

                    if (isCoverage)
                    {
                        mPlayerInfo.ShowCoverage();
                    }                
                }
            }

            ShowAnimation(1);

            PubAudioPlayer.SoundPlay("raise", PubAudioPlayer.ePubAudioType.pub);
        }
    }

    //亮牌后右移的动画
    public void MovePlayerDeskInfo(Vector2 newpos)
    {
        // Hides the seat and moves a copy of the player panel to newpos. The original panel stays
        // hidden afterwards.
        goDealer.SetActive(false);
        mPlayerPocker.gameObject.SetActive(false);
        mPlayerInfo.gameObject.SetActive(false);
        mPlayerRaise.gameObject.SetActive(false);

        GameObject mobj = GameObject.Instantiate(mPlayerInfo.gameObject) as GameObject;
        mobj.transform.parent = mPlayerInfo.gameObject.transform.parent;
        mobj.transform.localPosition = mPlayerInfo.gameObject.transform.localPosition;
        mobj.transform.localRotation = Quaternion.identity;
        mobj.transform.localScale = mPlayerInfo.gameObject.transform.localScale;
        

        mobj.SetActive(true);

        // The start point is two thirds of the sum of the fold point and the panel position. For
        // example, fold (30,0,0) and panel (60,30,0) give (60,20,0). The end point keeps that z.
        Vector3 starpos = (mPlayerPocker.goFold.transform.localPosition + mPlayerInfo.gameObject.transform.localPosition) / 3f * 2f;
        Vector3 endpos = new Vector3(newpos.x, newpos.y, starpos.z);
        UIAnim.PlayerPosMove(mobj, starpos, endpos);
       
    }



    public void ShowPokerSuccess(int ihand1,int ihand2)
    {
        if (isMainRole)
        {
            // Runs only for the main player, after the server confirms a shown card. Pocker data
            // is cleared first. Then each hand passed as -1 has its eye and its card sprite
            // hidden, and any other value leaves that card alone.
            mPlayerPocker.cleanPokerDate();
            if (ihand1 == -1)
            {
                if (mPlayerPocker.spEye1)
                {
                    mPlayerPocker.spEye1.gameObject.SetActive(false);
                }

                mPlayerPocker.spPoker1.gameObject.SetActive(false);
            }
            if (ihand2 == -1)
            {
                if (mPlayerPocker.spEye2)
                {
                    mPlayerPocker.spEye2.gameObject.SetActive(false);
                }

                mPlayerPocker.spPoker2.gameObject.SetActive(false);
            }
            
        }
    }

    public void ShowOmahaPokerSuccess(int ihand1, int ihand2, int ihand3, int ihand4)
    {
        if (isMainRole)
        {
            // Omaha version of ShowPokerSuccess: the same clearing, then -1 hides that card's eye
            // and sprite for each of the four cards.
            mPlayerPocker.cleanPokerDate();
            if (ihand1 == -1)
            {
                if (mPlayerPocker.spOmahaEye1)
                {
                    mPlayerPocker.spOmahaEye1.gameObject.SetActive(false);
                }

                mPlayerPocker.spOmahaPoker1.gameObject.SetActive(false);
            }
            if (ihand2 == -1)
            {
                if (mPlayerPocker.spOmahaEye2)
                {
                    mPlayerPocker.spOmahaEye2.gameObject.SetActive(false);
                }

                mPlayerPocker.spOmahaPoker2.gameObject.SetActive(false);
            }
            if (ihand3 == -1)
            {
                if (mPlayerPocker.spOmahaEye3)
                {
                    mPlayerPocker.spOmahaEye3.gameObject.SetActive(false);
                }

                mPlayerPocker.spOmahaPoker3.gameObject.SetActive(false);
            }
            if (ihand4 == -1)
            {
                if (mPlayerPocker.spOmahaEye4)
                {
                    mPlayerPocker.spOmahaEye4.gameObject.SetActive(false);
                }

                mPlayerPocker.spOmahaPoker4.gameObject.SetActive(false);
            }       
        }
    }

    public void ChanrePokerStyle(CfgDef.eumPokerStyle eunStyle,UIAtlas atls)
    {
        // The atlas goes to both the table card group and the panel's revealed-card group, so both
        // change face style together.
        mPlayerPocker.ChanrePokerStyle(atls);
        mPlayerInfo.mShowPockers.ChanrePokerStyle(atls);
    }
    public void ChanrePokerBackStyle(CfgDef.eumTableStyle eunStyle)
    {
        // The table style changes the card backs in both groups and the panel's label colours.
        mPlayerPocker.ChanrePokerBackStyle(eunStyle);
        mPlayerInfo.mShowPockers.ChanrePokerBackStyle(eunStyle);
        mPlayerInfo.ChangeLableColor(eunStyle);
    }

    #endregion


    #region -- SNG相关信息
    //初始化数据
    public void InitSNGPosState(int idx, GameProtocol.PosInfo_Match mpos)
    {       
        // Match counterpart of InitCommpentState. The chip amount is shown only while the table is
        // running, round_bet is nonzero and the match is past MSP_PREPARE.
        if (mpos != null)
        {
            if (mpos.pos_id == Singleton<GameMgr>.Instance.GetDelerPosID())
            {
                goDealer.SetActive(true);
            }
            else
            {
                goDealer.SetActive(false);
            }
            if (Singleton<GameMgr>.Instance.GetCurTableInfo.table_status== GameProtocol.TableStatus.TS_RUNNING 
                && mpos.round_bet != 0
                && GameProtocol.MatchStep.MSP_PREPARE != Singleton<GameMgr>.Instance.GetCurrentGameStatus())
            {
                mPlayerRaise.SetPlayerRaiseInfo(mpos.round_bet);
                mPlayerRaise.gameObject.SetActive(true);
            }
            else
            {
                mPlayerRaise.gameObject.SetActive(false);
            }


            goSelfBet.SetActive(false);

            mPlayerPocker.gameObject.SetActive(false);
            mPlayerInfo.gameObject.SetActive(true);
            mPlayerInfo.mPlayer = null;
            mPlayerInfo.mPos = null;
            mPlayerInfo.mSngPosInfo = mpos;
            // The panel is rebuilt as an empty match seat with the cash fields cleared.
            mPlayerInfo.Init(idx,true);

            mSeatState = CfgDef.SeatInRoomState.nopeople;
            isMainRole = false;
            //座位初始化相关功能
            if (goShowPocker)
            {
                goShowPocker.SetActive(false);
            }
            if (goBackToSit)
            {
                goBackToSit.SetActive(false);
            }
            if (goBackToSitInSng)
            {
                goBackToSitInSng.SetActive(false);
            }
            if (lbTipsPoker)
            {
                lbTipsPoker.text = string.Empty;
            }

        }

        // Match mode is set even when mpos is null, in which case only this flag and mTempAddNum
        // change.
        isSngGame = true;

        mTempAddNum = 0;
    }
    // SNG 坐下的时候
    public void PlayerSitDownInSng(CfgDef.SNG_PlayerInfo  mplayerinfo, bool isInit, GameProtocol.PosInfo_Match mPosInfo, bool bMainRole = false)
    {
        // Match counterpart of PlayerSitDown. The mode flag is set before the null checks, and the
        // panel is switched to match data with the cash fields cleared.
        isSngGame = true;

        if (mplayerinfo == null)
        {
            return;
        }
        if (mPosInfo == null)
        {
            return;
        }

        mPlayerInfo.mSngPlayerIndo = mplayerinfo;
        mPlayerInfo.mSngPosInfo = mPosInfo;
        mPlayerInfo.isSng = true;
        mPlayerInfo.mPlayer= null;
        mPlayerInfo.mPos = null;


        mTempAddNum = 0;
        isMainRole = bMainRole;

        // The dealer marker follows GameMgr's dealer position.
        if (mPosInfo.pos_id == Singleton<GameMgr>.Instance.GetDelerPosID())
        {
            goDealer.gameObject.SetActive(true);
        }
        else
        {
            goDealer.gameObject.SetActive(false);
        }
        bool istype = false;
        //手牌的显示状态
        if (isInit)
        {
            mPlayerPocker.gameObject.SetActive(false);
            if (lbTipsPoker)
            {
                lbTipsPoker.text = string.Empty;
            }
        }
        else if (Singleton<GameMgr>.Instance.IsShowPocker())
        {
            if (isMainRole)
            {

                // The main player sees real values unless the position is available or folded. A
                // waiting position is shown in grey.
                if (mPosInfo.pos_status != GameProtocol.PosStatus_Match.PSM_AVAILABLE
                    && mPosInfo.pos_status != GameProtocol.PosStatus_Match.PSM_FOLD)
                {
                    mPlayerPocker.gameObject.SetActive(true);

                    if (isOmahaGame)
                    {
                        mPlayerPocker.SetOmahaPockerInfo(mPosInfo.hand1, mPosInfo.hand2, mPosInfo.hand3, mPosInfo.hand4);
                    }
                    else
                    {
                        mPlayerPocker.SetPockerInfo(mPosInfo.hand1, mPosInfo.hand2);
                    }

                    if (mPosInfo.pos_status== GameProtocol.PosStatus_Match.PSM_WAIT)
                    {
                        //甩牌的变灰
                        mPlayerPocker.SetColorToGray();
                    }
                }
                else
                {
                    mPlayerPocker.gameObject.SetActive(false);
                }

                if (mPosInfo.hand1 > 0 && mPosInfo.hand2 > 0)
                {
                    if (lbTipsPoker)
                    {
                        List<int> card = new List<int>();
                        card.Clear();
                        card.Add(mPosInfo.hand1);
                        card.Add(mPosInfo.hand2);

                        if (isOmahaGame)
                        {
                            card.Add(mPosInfo.hand3);
                            card.Add(mPosInfo.hand4);
                        }


                        // The hand-type tip in match mode adds community cards from RoomMgr's pot
                        // info.
                        GameProtocol.PotInfo mpotInfo = Singleton<RoomMgr>.Instance.GetCurrentPotInfo();
                        if (mpotInfo != null)
                        {
                            foreach (var card0 in mpotInfo.card)
                            {
                                card.Add(card0);
                            }
                        }
                        lbTipsPoker.text = CardUtility.GetPokerType(card, isOmahaGame).m_strTypeName;


                    }
                }
                else
                {
                    if (lbTipsPoker)
                    {
                        lbTipsPoker.text = string.Empty;
                    }
                }
            }
            else //他人
            {              
                    // Other players follow the cash rule: each positive card becomes a back (-1)
                    // on the table group, and the real values go to the panel.
                    if (mPosInfo.hand1 > 0
                        || mPosInfo.hand2 > 0 
                        || mPosInfo.hand3 > 0
                        || mPosInfo.hand4 > 0
                    )
                    {
                        //显示其他玩家的牌
                        int c_hand1 = 0;
                        int c_hand2 = 0;
                        int c_hand3 = 0;
                        int c_hand4 = 0;
                        if (mPosInfo.hand1 > 0)
                        {
                            c_hand1 = -1;
                        }
                        if (mPosInfo.hand2 > 0)
                        {
                            c_hand2 = -1;
                        }
                        if (mPosInfo.hand3 > 0)
                        {
                            c_hand3 = -1;
                        }
                        if (mPosInfo.hand4 > 0)
                        {
                            c_hand4 = -1;
                        }
                        

                        if (isOmahaGame)
                        {
                            mPlayerPocker.SetOmahaPockerInfo(c_hand1, c_hand2, c_hand3, c_hand4);
                            mPlayerInfo.ShowOmahaHanderPocker(mPosInfo.hand1, mPosInfo.hand2,mPosInfo.hand3,mPosInfo.hand4);
                        }
                        else
                        {
                            mPlayerPocker.SetPockerInfo(c_hand1, c_hand2);
                            mPlayerInfo.ShowHanderPocker(mPosInfo.hand1, mPosInfo.hand2);
                        }                        
                        istype = true;
                    }
                    else if (mPosInfo.pos_status != GameProtocol.PosStatus_Match.PSM_AVAILABLE
                            && mPosInfo.pos_status != GameProtocol.PosStatus_Match.PSM_FOLD
                        && mPosInfo.pos_status != GameProtocol.PosStatus_Match.PSM_WAIT
                        && mPosInfo.player_id != 0
                        )
                    {
                        // With no positive value, card backs are shown only for a seated player
                        // who is not available, folded or waiting.
                        if (isOmahaGame)
                        {
                            mPlayerPocker.gameObject.SetActive(true);
                            mPlayerPocker.SetOmahaPockerInfo(mPosInfo.hand1, mPosInfo.hand2, mPosInfo.hand3, mPosInfo.hand4);
                        }
                        else
                        {
                            mPlayerPocker.gameObject.SetActive(true);
                            mPlayerPocker.SetPockerInfo(mPosInfo.hand1, mPosInfo.hand2);
                        }
                    }
                    else
                    {
                        mPlayerPocker.gameObject.SetActive(false);
                    } 
               
            }

        }
        else
        {
            mPlayerPocker.gameObject.SetActive(false);
            if (lbTipsPoker)
            {
                lbTipsPoker.text = string.Empty;
            }
        }

     
        // The chip amount follows the same running-table, nonzero round_bet, past-MSP_PREPARE rule
        // as InitSNGPosState.
        if (Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == GameProtocol.TableStatus.TS_RUNNING 
            && mPosInfo.round_bet != 0
            && GameProtocol.MatchStep.MSP_PREPARE != Singleton<GameMgr>.Instance.GetCurrentGameStatus())
        {
            mPlayerRaise.SetPlayerRaiseInfo(mPosInfo.round_bet);
            mPlayerRaise.gameObject.SetActive(true);
        }
        else
        {
            mPlayerRaise.gameObject.SetActive(false);
        }

       

      
        goSelfBet.SetActive(false);

       
        mPlayerInfo.gameObject.SetActive(true);
        mPlayerInfo.OnPlayerSitDownInSng(istype);

        mSeatState = CfgDef.SeatInRoomState.sitdown;
        // In match mode the cash back-to-seat button is always hidden. The match prompt follows
        // is_auto.
        if (goBackToSit)
        {
            goBackToSit.SetActive(false);
        }

        if (goBackToSitInSng)
        {
            if (mPosInfo.is_auto)
            {
                goBackToSitInSng.SetActive(true);
            }
            else
            {
                goBackToSitInSng.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Match counterpart of UpdatePlayerDeskInfo. The bet amount is round_bet, so a bet operation
    /// needs mSngPosInfo to be set. Passing true to ChangePlayerStatus and EndCd selects their
    /// match handling.
    /// </summary>
    public void UpdatePosInfo(GameProtocol.OperType mOper, bool isShowAni, bool bBet)
    {

        mTempAddNum = 0;
        if (mOper == GameProtocol.OperType.RAISE //下注
            || mOper == GameProtocol.OperType.ALL_IN
            || mOper == GameProtocol.OperType.CALL)
        {


            mTempAddNum = mPlayerInfo.mSngPosInfo.round_bet;
            if (isShowAni)
            {
                ShowAnimation(1);
            }
            else
            {
                OnBetAntmationEnd();
            }
        }
        else if (mOper == GameProtocol.OperType.FOLD)
        {
            if (!isMainRole)
            {
                mPlayerPocker.gameObject.SetActive(false);
                if (isShowAni)
                {
                    ShowAnimation(2);
                }
            }
            else
            {
                mPlayerPocker.SetColorToGray();
                //变灰社区牌
                if (uigame != null)
                {
                    uigame.ResetCommuityPokersColor();
                }
            }
        }
        //显示状态变化的文本
        mPlayerInfo.ChangePlayerStatus(mOper,true);

        if (bBet)
        {
            mPlayerInfo.lbStatue.text = StringUtility.Localize(20000337, "下注");
        }

        mPlayerInfo.EndCd(true);
    }



    //更新状态
    void UpdatePokerTypeInSng(bool isUpdatePosInfo)
    {       
        // Same evaluation as UpdatePokerType, but the gate is a nonzero player_id, pos_status at
        // or above PSM_IN_THE_GAME in the enum's order, and at least two positive cards.
        GameProtocol.PosInfo_Match mpos = mPlayerInfo.mSngPosInfo;
        //辛运场是否更新posinfo
        if (isUpdatePosInfo)
        {
            // Matches fetch the position again by seat index; the checks below read what is fetched.
            mpos = Singleton<GameMgr>.Instance.GetPosInfoByPosID(mPlayerInfo.mIdx);

        }

        if (mpos == null)
        {
            return;
        }
        int tempcard = 0;
        if (mpos.hand1 > 0)
        {
            tempcard += 1;
        }
        if (mpos.hand2 > 0)
        {
            tempcard += 1;
        }
        if (mpos.hand3 > 0)
        {
            tempcard += 1;
        }
        if (mpos.hand4 > 0)
        {
            tempcard += 1;
        }
        if (mpos.player_id != 0 && mpos.pos_status >= GameProtocol.PosStatus_Match.PSM_IN_THE_GAME && tempcard >= 2)
        {
            List<int> card = new List<int>();
            card.Clear();
            card.Add(mpos.hand1);
            card.Add(mpos.hand2);

            if (isOmahaGame)
            {
                card.Add(mpos.hand3);
                card.Add(mpos.hand4);
            }


            // Community cards come from GameMgr. When that list exists with fewer than three
            // cards, the method returns and leaves the labels as they were.
            if (Singleton<GameMgr>.Instance.GetCurPubPokers != null)
            {
                if (Singleton<GameMgr>.Instance.GetCurPubPokers.Count < 3)
                {
                    return;
                }

                foreach (var card0 in Singleton<GameMgr>.Instance.GetCurPubPokers)
                {
                    card.Add(card0);
                }
            }

            CfgDef.CardTypeTips mtype = CardUtility.GetPokerType(card, isOmahaGame);
            string strcontent = mtype.m_strTypeName;

            if (isMainRole)
            {
                //主玩家
                if (lbTipsPoker)
                {
                    lbTipsPoker.text = strcontent;
                    // Omaha hints need pos_status to be exactly PSM_IN_THE_GAME, not just any
                    // later status.
                    if (uigame != null && isOmahaGame && mpos.pos_status == GameProtocol.PosStatus_Match.PSM_IN_THE_GAME)
                    {
                        uigame.SetOmhaPokerTips(mtype.m_lstCardIdx);
                        
                    }
                }
            }
            else
            {           
                
                mPlayerInfo.lbPlayerBetNum.text = strcontent;
            }
        }
        else
        {
            if (isMainRole)
            {
                if (lbTipsPoker)
                {
                    lbTipsPoker.text = string.Empty;
                }
            }
        }
    }

    //处理底注，找玩家
    public void GetSBlindInSng(int iAnte)
    {
        // Match blind posting applies only when the chips in hand exceed the ante. The pending
        // amount is round_bet. There is no straddle labelling here, only the coverage mark for
        // small or big blind positions.
        if (mPlayerInfo.mSngPosInfo.hand_bet > iAnte) 
        {
            mPlayerInfo.RushSelfBet(-1,true);//显示的是允许下注数字
            mTempAddNum = mPlayerInfo.mSngPosInfo.round_bet;
          
            bool isCoverage = Singleton<GameMgr>.Instance.PosIsSBOrBB(mPlayerInfo.mSngPosInfo.pos_id);

            if (isCoverage)
            {
                mPlayerInfo.ShowCoverage();
            }
     
            ShowAnimation(1);

            PubAudioPlayer.SoundPlay("raise", PubAudioPlayer.ePubAudioType.pub);
        }
    }
    #endregion
    #region --玩家掉线状态改变上线
    //切换玩家上线信息
    public void ChangeOnGamePlayerHead(int iplayerid)
    {
        // Online-state changes are passed on only for an occupied seat whose panel is active.
        if (mSeatState == CfgDef.SeatInRoomState.nopeople)
        {
            return;
        }

        if (mPlayerInfo.gameObject.activeInHierarchy == false)
        {
            return;
        }

        mPlayerInfo.ChangeOnGamePlayerHead(iplayerid);
        
    }
    #endregion
    #region-- SNG升级状态信息的显示

    public void ShowLevelStatus()
    {
        // Shows the table-level status on the panel. The main player also gets the match
        // back-to-seat prompt.
        if (isMainRole && goBackToSitInSng)
        {
            goBackToSitInSng.SetActive(true);
        }

        mPlayerInfo.RushLevetTableStatus(true);
    }

    public void HideLevelStatus()
    {
        // Undoes ShowLevelStatus: the main player's prompt is hidden and the panel's level status
        // is switched off.
        if (isMainRole && goBackToSitInSng)
        {
            goBackToSitInSng.SetActive(false);
        }

        mPlayerInfo.RushLevetTableStatus(false);
    }

 
    #endregion
}
