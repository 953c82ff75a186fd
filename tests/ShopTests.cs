using System;
using System.Linq;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	// The shop, payment and bag jobs, each through the start as the program joins it,
	// against the stand-in server started in-process. Money is paid only by the pay platform's notice, which
	// the tests give (StandInServer.NotifyPaid) where a job needs a payment to succeed.
	public class ShopTests : ProgramTest
	{
		const string MAIN = "GamePlaza_MainPanel/";
		const string SHOP = "Common_ShopPanel/TransparentBg/";

		CUser LogIn(string szName, Action<CUser> actSeed)
		{
			CUser pcUser = Seed(szName, "pw");
			actSeed(pcUser);
			LogInWithAccount(szName, "pw");
			AssertInLobby(pcUser);
			return pcUser;
		}

		// Pumps frames until the text is shown (or, with bLog, printed): a web answer takes real time, not frames.
		void WaitFor(string szText, bool bLog = false)
		{
			var pcWatch = System.Diagnostics.Stopwatch.StartNew();
			while (!(bLog ? m_pcLog.ToString() : Shown()).Contains(szText) && pcWatch.ElapsedMilliseconds < 5000)
			{
				Run("wait 0.1");
			}
			Assert.Contains(szText, bLog ? m_pcLog.ToString() : Shown());
		}

		// 21: the shop lists the server's goods; gold bought with diamonds is credited and the diamonds debited;
		// diamonds bought with money get a WeChat prepay order or an Alipay order for the SDK (as the Android build,
		// the phone's), which never pays.
		[Fact]
		public void ShopWithDiamondsAndMoney()
		{
			Setting("Platform", "Android");
			CUser pcUser = LogIn("dora", u => u.m_un32Diamond = 100);
			Run("click " + MAIN + "GameHeadRight/DiaInfo/AddBtn", "wait 1");
			Assert.Contains("Text \"60钻石\"", Shown());
			Run("click " + SHOP + "DiaView/Mask/Layout/1", "wait 1", "click Common_ShopPayTypePanel/Panel/Wechat", "wait 1");
			Run("click " + SHOP + "DiaView/Mask/Layout/2", "wait 1", "click Common_ShopPayTypePanel/Panel/AliPay");
			WaitFor("StandInPhone.Alipay_Pay(", true);
			Assert.Contains("StandInPhone.WeiXin_Pay(", m_pcLog.ToString());
			Assert.Contains(StandInServer.State.m_dictOrders.Values, o => o.m_strChannel == "WeiXin" && o.m_pcItem.m_n64Num == 10);
			Assert.Contains(StandInServer.State.m_dictOrders.Values, o => o.m_strChannel == "AliPay" && o.m_pcItem.m_n64Num == 60);
			Assert.Equal(2, StandInServer.State.m_dictOrders.Count);
			Assert.All(StandInServer.State.m_dictOrders.Values, o => Assert.False(o.m_bPaid));
			Assert.Equal(100u, pcUser.m_un32Diamond);

			Run("toggle " + SHOP + "ToggleGroupNei/GoldToggle on", "click " + SHOP + "GoldView/Mask/Layout/1", "wait 1");
			Assert.Equal(90u, pcUser.m_un32Diamond);
			Assert.Equal(20000, pcUser.m_n64Gold);
			Assert.Contains("Diamond\n              Text \"90\"\n            Gold\n              Text \"20000\"", Shown());
		}

		// 22: with the day's relief used up (the server's count), gold short of a gold room offers the quick
		// buy, which pays the smallest fitting gold pack with diamonds.
		[Fact]
		public void QuickBuyWhenGoldIsShort()
		{
			CUser pcUser = LogIn("dora", u => { u.m_n64Gold = 500; u.m_un32Diamond = 100; u.m_dtAlmsDay = DateTime.Today; u.m_n32AlmsTimes = 3; });
			Run("click " + MAIN + "PlayWay/GameBtn1", "wait 1", "click GamePlaza_GoldRoomPanel/.../Content/GamePlaza_GoldRoom_Item", "wait 1");
			Assert.Contains("量身推荐1万豆礼包", Shown());
			Run("click Common_QuickBuy/Buy", "wait 1");
			Assert.Equal(10500, pcUser.m_n64Gold);
			Assert.Equal(90u, pcUser.m_un32Diamond);
			Assert.Null(m_pcRunner.Find("Common_QuickBuy/Buy"));
		}

		// 22: the lobby offers the relief gold while the gold is under 2000 and the day's three are not used up.
		[Fact]
		public void ReliefGold()
		{
			CUser pcUser = LogIn("dora", u => { u.m_n64Gold = 500; u.m_dtAlmsDay = DateTime.Today; u.m_n32AlmsTimes = 2; });
			Assert.Contains("今天第3次领取，一共可领取3次", Shown());
			Run("click .../Common_MsgBox/.../ConfirmBtn", "wait 1");
			Assert.Equal(2500, pcUser.m_n64Gold);
			Assert.Equal(3, pcUser.m_n32AlmsTimes);
			Assert.DoesNotContain("一共可领取3次", Shown());
		}

		// 23: the new shop lists the CSV catalogue; a role bought for diamonds (the dearest tier the user can
		// pay) is the user's for good.
		[Fact]
		public void NewShopBuysARole()
		{
			CUser pcUser = LogIn("dora", u => u.m_un32Diamond = 600);
			Run("click " + MAIN + "CompositePanel/ShopBtn", "wait 1", "toggle GamePlaza_NewShopPanel/LeftButtons/Togge_1 on", "wait 1");
			Assert.Contains("ItemName \"财神形象\"", Shown());
			Run("toggle GamePlaza_NewShopPanel/.../Content/GamePlaza_ShopPokey_Item on", "click GamePlaza_NewShopPanel/BuyBtn", "wait 1");
			Assert.Contains("AllPrice \"500\"", Shown());
			Run("click GamePlaza_GameNewShop_Car/BackGround/BuyBtn", "wait 1");
			Assert.Contains("购买成功，是否去背包看看？", Shown());
			Assert.Equal(100u, pcUser.m_un32Diamond);
			Assert.Equal(0, pcUser.m_dictCollections[5]);
		}

		// An item picked in the new shop is still bought after the shop is closed and opened again: buy opens its dialog.
		[Fact]
		public void NewShopBuysThePickedItemAfterReopening()
		{
			LogIn("dora", u => u.m_un32Diamond = 600);
			Run("click " + MAIN + "CompositePanel/ShopBtn", "wait 1", "toggle GamePlaza_NewShopPanel/LeftButtons/Togge_1 on", "wait 1",
				"toggle GamePlaza_NewShopPanel/.../Content/GamePlaza_ShopPokey_Item on", "wait 1", "click GamePlaza_NewShopPanel/ExitBtn", "wait 1",
				"click " + MAIN + "CompositePanel/ShopBtn", "wait 1", "click GamePlaza_NewShopPanel/BuyBtn", "wait 1");
			Assert.Contains("AllPrice \"500\"", Shown());
		}

		// 24: in the bag a role owned is worn (it becomes the user's role; an expired table listed before it is
		// passed over), and the rename card is used from the bag; the next account's bag holds none of the items.
		[Fact]
		public void BagWearsARoleAndUsesAnItem()
		{
			CUser pcUser = LogIn("dora", u => { u.m_dictCollections[6] = 1; u.m_dictCollections[5] = 0; u.m_dictItems[18] = 1; u.m_dictItems[16] = 1; });
			Run("click " + MAIN + "CompositePanel/BeibaoBtn", "wait 1", "toggle GamePlaza_PackPanel/.../Content/5 on", "click GamePlaza_PackPanel/BuyBtn", "wait 1");
			Assert.Equal(5, pcUser.m_dictWorn[1]);
			Assert.Equal("5", Self("RoleModel"));
			Run("toggle GamePlaza_PackPanel/LeftButtons/Togge_4 on", "toggle GamePlaza_PackPanel/.../Content/18 on", "click GamePlaza_PackPanel/2DInfo/BG/UseBtn", "wait 1");
			Run("type GamePlaza_UserInfo/TransparentBg/UserNickName dora2", "click GamePlaza_UserInfo/TransparentBg/UserNickName/Edit", "click .../Common_MsgBox/.../ConfirmBtn", "wait 1");
			Assert.Equal("dora2", pcUser.m_strNickName);
			Assert.Equal(0, pcUser.m_dictItems[18]);
			Seed("eve", "pw");
			Run("click " + MAIN + "GameHeadRight/SetBtn", "wait 1", "click GamePlaza_SetPanel/TransparentBg/DiBG/ChangeAccountBtn", "wait 5",
				"click " + LOGIN + "AccountLoginBtn", "type " + LOGIN + "AccountLoginPanel/UserNameInputField eve", "type " + LOGIN + "AccountLoginPanel/UserPwdInputField pw",
				"click " + LOGIN + "AccountLoginPanel/ConfirmBtn", "wait 5", "click " + MAIN + "CompositePanel/BeibaoBtn", "wait 1",
				"toggle GamePlaza_PackPanel/LeftButtons/Togge_1 on", "wait 1", "toggle GamePlaza_PackPanel/LeftButtons/Togge_4 on", "wait 1");
			Assert.Equal("eve", Self("GameUserName"));
			Assert.Null(m_pcRunner.Find("GamePlaza_PackPanel/.../Content/16"));
		}

		// In the bag a second role picked shows its model, and resume after a bought table goes back to the default table.
		[Fact]
		public void BagShowsThePickedRoleAndResumesTheDefaultTable()
		{
			LogIn("dora", u => { u.m_dictCollections[5] = 0; u.m_dictCollections[6] = 0; });
			Run("click " + MAIN + "CompositePanel/BeibaoBtn", "wait 1", "toggle GamePlaza_PackPanel/.../Content/5 on", "wait 1");
			Assert.NotNull(m_pcRunner.Find("GamePlaza_PackPanel/3DInfo/GameRloePos/GameRloe"));
			Run("toggle GamePlaza_PackPanel/LeftButtons/Togge_2 on", "wait 1", "toggle GamePlaza_PackPanel/.../Content/6 on", "wait 1",
				"click GamePlaza_PackPanel/3DInfo/Resume", "wait 1");
			Assert.True(m_pcRunner.Find("GamePlaza_PackPanel/.../Content/3").GetComponent<UnityEngine.UI.Toggle>().isOn);
		}

		// 25: the first sign-in's task pays coupons; coupon goods over HTTP; a wrong phone number is refused by the
		// form, the exchange spends the coupons and shows in the records.
		[Fact]
		public void CouponsExchangeAndRecords()
		{
			const string DIALOG = "GamePlaza_CouponPanel/DuihuanPanel/BackGround/";
			CUser pcUser = LogIn("dora", u => { });
			Run("click GamePlaza_SignPanel/TransparentBg/SignBtn", "wait 1", "click " + MAIN + "CompositePanel/WelfareBtn", "wait 2",
				"click GamePlaza_WelfarePanel/List/Viewport/Content/Task", "wait 2", "click GamePlaza_TaskPanel/TransparentBg/GetAllBtn", "wait 2");
			Assert.Equal(100, pcUser.m_n32Coupon);
			Run("click " + MAIN + "CompositePanel/LiquanBtn", "wait 1");
			WaitFor("Title \"充电宝\"");
			Run("click GamePlaza_CouponPanel/.../Content/ListItem/Click[2]", "wait 1", "click " + DIALOG + "DuihuanBG/jia", "type " + DIALOG + "TipsBG/Form/Name 张三",
				"type " + DIALOG + "TipsBG/Form/Tel 1380000", "type " + DIALOG + "TipsBG/Form/TelConfirm 1380000", "click " + DIALOG + "Submit", "wait 1");
			Assert.Contains("手机号码格式不正确", Shown());
			Assert.Contains("DuihuanBG\n            Text \"1\"", Shown());
			Run("type " + DIALOG + "TipsBG/Form/Tel 13800000000", "type " + DIALOG + "TipsBG/Form/TelConfirm 13800000000", "click " + DIALOG + "Submit");
			WaitFor("兑换成功，我们将尽快为您处理");
			Assert.Equal(0, pcUser.m_n32Coupon);
			Run("toggle GamePlaza_CouponPanel/ButtonBg/RecordBtn on");
			WaitFor("Title \"10元话费 x1\"");
			Assert.Contains("申请中", Shown());
		}

		// 26: the month card bought with 120 diamonds gives its gold once a day: after the claim the card shows
		// as claimed, with no claim button.
		[Fact]
		public void MonthCard()
		{
			CUser pcUser = LogIn("dora", u => u.m_un32Diamond = 200);
			Run("click " + MAIN + "Game_Head/MonthCarkBtn", "wait 1", "click GamePlaza_MonthCardPanel/TransparentBg/BuyBtn", "wait 1");
			Assert.Equal(80u, pcUser.m_un32Diamond);
			Assert.Contains("当前您的月卡还剩余天数：30", Shown());
			Run("click GamePlaza_MonthCardPanel/TransparentBg/BuyBtn", "wait 1", "click " + MAIN + "Game_Head/MonthCarkBtn", "wait 1");
			Assert.Equal(10000 + StandInState.s_n32MonthCardGold, pcUser.m_n64Gold);
			Assert.Null(m_pcRunner.Find("GamePlaza_MonthCardPanel/TransparentBg/BuyBtn"));
			Assert.NotNull(m_pcRunner.Find("GamePlaza_MonthCardPanel/TransparentBg/Yiling"));
		}

		// 27: the first-recharge offer buys 10 diamonds by WeChat; once WeChat's notice pays the order the
		// diamonds come and the offer goes. Recharging up to 3280 unlocks the recharge reward, a role.
		[Fact]
		public void FirstRechargeAndRechargeReward()
		{
			CUser pcUser = LogIn("dora", u => { });
			Run("click " + MAIN + "Game_Head/XRZX", "wait 1", "click GamePlaza_XRZX/BG/GetBtn", "wait 1", "click Common_ShopPayTypePanel/Panel/Wechat", "wait 1");
			Assert.Equal(0u, pcUser.m_un32Diamond);
			Assert.True(StandInServer.NotifyPaid(StandInServer.State.m_dictOrders.Keys.Single()));
			Run("wait 1");
			Assert.Equal(10u, pcUser.m_un32Diamond);
			Assert.Contains("感谢参与首充", Shown());
			Assert.Null(m_pcRunner.Find(MAIN + "Game_Head/XRZX"));

			Run("click " + MAIN + "Game_Head/CZJL", "wait 1");
			Assert.Contains("累计充值：<color=#ffd25f>10/3280</color>", Shown());
			Run("click GamePlaza_CZJL/PayBtn", "wait 1", "click " + SHOP + "DiaView/Mask/Layout/7", "wait 1", "click Common_ShopPayTypePanel/Panel/Wechat", "wait 1");
			Assert.True(StandInServer.NotifyPaid(StandInServer.State.m_dictOrders.Values.First(o => !o.m_bPaid && o.m_pcItem.m_n64Num == 3280).m_strOrderID));
			// The reward window reads the total when it is made: it shows the claim next time the program runs.
			FreshProgram();
			Boot();
			Run("click " + MAIN + "Game_Head/CZJL", "wait 1", "click GamePlaza_CZJL/GetBtn", "wait 1");
			Assert.Contains("道具已经进入您的背包", Shown());
			Assert.True(pcUser.m_bPaymentAward);
			Assert.Equal(0, pcUser.m_dictCollections[5]);
		}

		// 28: a user back after the servers' setting of days away (0 here) gets the comeback window at once on logging in
		// again; its reward goes into the bag.
		[Fact]
		public void ComebackReward()
		{
			StandInServer.State.m_n32ReturnAwardDays = 0;
			CUser pcUser = LogIn("dora", u => { });
			Assert.Null(m_pcRunner.Find("GamePlaza_ReturnAward/GetBtn"));
			FreshProgram();
			Boot();
			Run("click GamePlaza_ReturnAward/GetBtn", "wait 1");
			Assert.Contains("道具已经进入您的背包", Shown());
			Assert.False(pcUser.m_bReturnAward);
			Assert.Equal(5, pcUser.m_dictItems[16]);
		}
	}
}
