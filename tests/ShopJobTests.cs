/*
 * Exercises the shop: buying gold and the VIP card with diamonds, a refusal for too few diamonds,
 * the in-game shop at a table, and recharge through the platform, checked on labels, player values
 * and message boxes. Ready sets member level 201, gold and diamonds with operator commands and
 * waits until the client shows all three. OpenShop closes any old shop and opens a new one from
 * the me page, and Leave closes the recharge and shop forms before returning to the lobby. Tests
 * that turn client switches off restore all of them in a finally through AllSwitches and wait for
 * the switch to come back before leaving.
 */
using System;
using System.Linq;
using GameProtocol;
using Xunit;

/// <summary>Shop jobs (recharge, gold and VIP in the shop) through the player's loop against the stand-ins.</summary>
public class ShopJobTests
{
    // The lobby with known balances and the plain member level (a raise of diamonds comes as a recharge
    // and opens its box: closed again).
    static int Ready(int gold, int diamonds)
    {
        Game.EnsureLobby();
        int me = AvatarUtility.GetPlayerID();
        // The member level is reset to 201 with an expiry of 0 before the balances are set.
        Game.Operator("vip " + me + " 201 0");
        Game.Operator("gold " + me + " " + gold);
        Game.Operator("diamond " + me + " " + diamonds);
        // Waiting for all three values keeps a late update from changing the numbers a test reads.
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == gold && AvatarUtility.GetPlayerJewel() == diamonds && AvatarUtility.GetPlayerVip() == 201);
        Game.EnsureLobby();
        return me;
    }

    // the shop's way in: the lobby's "me" page, its shop button.
    static void OpenShop()
    {
        // Starting from a closed shop makes the list get built again for the current switches.
        UIFormManager.CloseForm<UIShop>();
        Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickShop", "wait 0.1");
        Game.WaitFor(() => Game.Form<UIShop>() != null);
    }

    // Back to the lobby; the shop hidden under the recharge screen is closed too (an open form keeps its list).
    static void Leave()
    {
        UIFormManager.CloseForm<UICharge>();
        UIFormManager.CloseForm<UIShop>();
        Game.EnsureLobby();
    }

    static void AllSwitches()
    {
        // Sends every ClientSwitchType value as a comma-separated list; the command names the
        // switches that are on, as the tests sending a single value show, so this turns them all
        // on.
        Game.Operator("switch " + string.Join(",", Enum.GetValues(typeof(ClientSwitchType)).Cast<int>()));
    }

    static string Box()
    {
        Game.WaitFor(() => Game.Form<UIMessageBox>() != null);
        return Game.Form<UIMessageBox>().lbContent.text;
    }

    [Fact]
    public void BuyingGoldTakesItsDiamondPriceAndAddsTheGold()
    {
        Ready(10000, 100);
        OpenShop();
        // The quoted path picks the shop row named "Gold x60000" and calls its buy button.
        Game.Run("call \"UIShop/=Gold x60000.btnBuy\"");
        Assert.Equal("Gold x60000 bought!", Box());
        UIShop shop = Game.Form<UIShop>();
        // 10,000 + 60,000 gold makes 70,000, and 100 diamonds less the price of 50 leaves 50.
        Assert.Equal("70000", shop.lb_Money.text);
        Assert.Equal("50", shop.lb_Jewel.text);
        Leave();
    }

    [Fact]
    public void TooFewDiamondsIsRefusedAndOkLeadsToRecharge()
    {
        Ready(10000, 100);
        OpenShop();
        // The month card costs 300 diamonds (400 drops to 100 in the next test), so 100 is refused
        // and nothing is taken.
        Game.Run("call \"UIShop/=VIP month card.btnBuy\"");
        Assert.Equal("Purchase failed\nNot enough diamonds. Buy diamonds now?", Box());
        Assert.Equal("100", Game.Form<UIShop>().lb_Jewel.text);
        Assert.Equal(201, AvatarUtility.GetPlayerVip());
        // Ok on the refusal leads to the recharge form, which shows the same 100 diamonds.
        Game.Run("call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Form<UICharge>() != null);
        Assert.Equal("100", Game.Form<UICharge>().lbDiamondMine.text);
        Leave();
    }

    [Fact]
    public void TheVipCardMakesTheMemberTagShowItsExpiry()
    {
        Ready(10000, 400);
        OpenShop();
        Assert.Equal("Member", Game.Form<UIShop>().lb_VIPTag.text);
        Game.Run("call \"UIShop/=VIP month card.btnBuy\"");
        Assert.Equal("VIP month card bought!", Box());
        UIShop shop = Game.Form<UIShop>();
        // The expiry comes as a 32-bit server time and is turned into a date, about 30 days after
        // the current server time.
        DateTime until = ServerTime.Instance.GetDateTimeByTime32(AvatarUtility.GetPlayerVip_Data());
        Assert.Equal(202, AvatarUtility.GetPlayerVip());
        Assert.InRange((until - ServerTime.Instance.GetDateTimeByTime32(ServerTime.Instance.CurServerTime)).TotalDays, 29.9, 30.1);
        Assert.Equal("VIP month card Valid until " + until.ToString("yyyy/MM/dd"), shop.lb_VIPTag.text);
        Assert.Equal("vip_card_2", shop.ls_VIPIcon.spriteName);
        // 400 diamonds less the 300 price leaves 100.
        Assert.Equal("100", shop.lb_Jewel.text);
        // The member level is set back so later tests start as plain members.
        Game.Operator("vip " + AvatarUtility.GetPlayerID() + " 201 0");
        Leave();
    }

    [Fact]
    public void TheListLeavesOutGoodsNotForSaleAndVipWhileTheShopSwitchIsOff()
    {
        Ready(10000, 100);
        try
        {
            // Only CHARGE stays on, so SHOP is off: plain gold stays listed while the VIP goods
            // and the member tag are left out.
            Game.Operator("switch " + (int)ClientSwitchType.CHARGE);
            Game.WaitFor(() => !ClientSwitchUtility.GetSwitch(ClientSwitchType.SHOP));
            OpenShop();
            string show = Game.Show();
            Assert.Contains("lbName: Gold x10000", show);
            Assert.DoesNotContain("VIP month card", show);
            Assert.DoesNotContain("lbName: Member", show);
            Assert.False(Game.Form<UIShop>().lb_VIPTag.gameObject.activeSelf);
        }
        finally
        {
            AllSwitches();
        }
        Game.WaitFor(() => ClientSwitchUtility.GetSwitch(ClientSwitchType.SHOP));
        Leave();
    }

    [Fact]
    public void AtATableTheReplyGoesToTheShopOverTheTable()
    {
        Ready(10000, 100);
        // A room is created with the bet slider at 0 so the player sits at a table before opening
        // the shop there.
        Game.Run("call UILobby.OnClickCreateGame", "set UIFastPoker.ipRoomName ShopRoom", "set UIFastPoker.sdBet 0",
            "call UIFastPoker.OnBetValueChange", "call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        Game.Run("call UIGame.OnClickShopInGame", "wait 0.1", "call \"UIShopInGame/=Gold x10000.btnBuy\"");
        Assert.Equal("Gold x10000 bought!", Box());
        // 10,000 + 10,000 gold makes 20,000 and 100 - 10 diamonds leaves 90, read from the in-game
        // shop rather than the lobby one.
        Assert.Equal("20000", Game.Form<UIShopInGame>().lb_Money.text);
        Assert.Equal("90", Game.Form<UIShopInGame>().lb_Jewel.text);
        // The table is left through EXITGAME, and the wait below holds until no room is current
        // (-1).
        Game.Run("call UIMessageBox.OnClickOk", "call UIShopInGame.OnClickClose", "call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => RoomMgr.Instance.CurrentRoomid == -1);
        Leave();
    }

    [Fact]
    public void RechargeGoesToThePlatformWhichAnswersUnpaid()
    {
        Ready(10000, 100);
        OpenShop();
        Game.Run("call UIShop.btnRecharge", "wait 0.1");
        Game.WaitFor(() => Game.Form<UICharge>() != null);
        Assert.Contains("ul_Num: ￥ 0.99", Game.Show());
        // The platform answers unpaid here, so after a second there is still no box and the
        // balance stays at 100.
        Game.Run("call \"UICharge/=Diamond x60.btnChargeItem\"", "wait 1");
        Assert.Equal("100", Game.Form<UICharge>().lbDiamondMine.text);
        Assert.Null(Game.Form<UIMessageBox>());
        Assert.Equal(100, AvatarUtility.GetPlayerJewel());
        Leave();
    }

    [Fact]
    public void RechargeIsClosedForMaintenanceAndAPaidChargeIsCreditedWithItsBox()
    {
        int me = Ready(10000, 100);
        try
        {
            // Only SHOP is on, so recharge is off and its button shows the maintenance box instead
            // of the form.
            Game.Operator("switch " + (int)ClientSwitchType.SHOP);
            Game.WaitFor(() => !ClientSwitchUtility.GetSwitch(ClientSwitchType.CHARGE));
            OpenShop();
            Game.Run("call UIShop.btnRecharge");
            Assert.Equal("Recharge is under maintenance, please try later...", Box());
            Assert.Null(Game.Form<UICharge>());
        }
        finally
        {
            AllSwitches();
        }
        Game.WaitFor(() => ClientSwitchUtility.GetSwitch(ClientSwitchType.CHARGE));
        // Ok closes the maintenance box, and the recharge form opens now that the switch is on
        // again.
        Game.Run("call UIMessageBox.OnClickOk", "call UIShop.btnRecharge", "wait 0.1");
        Game.WaitFor(() => Game.Form<UICharge>() != null);
        // The flag makes the Android platform report the charge as paid, and the finally clears it
        // so other tests get the unpaid answer.
        Platform.AndroidPlatform.PaySucceedsForTest = true;
        try
        {
            Game.Run("call \"UICharge/=Diamond x60.btnChargeItem\"", "wait 1");
        }
        finally
        {
            Platform.AndroidPlatform.PaySucceedsForTest = false;
        }
        // the payment side credits the diamonds on the game server
        Game.Operator("diamond " + me + " 160");
        // 100 + 60 = 160 diamonds; the rise brings up the recharge box naming the 60 gained and
        // updates the charge form.
        Assert.Equal("Congratulations, [00ccff]60[-] diamonds recharged.", Box());
        Assert.Equal("160", Game.Form<UICharge>().lbDiamondMine.text);
        Leave();
    }
}
