// Stand-in for the game server and the web back end (neither is here): the welfare part — daily sign-in, the
// wheel of fortune, the money tree, tasks and the gold for watching an ad (web). Days are the server's local days.
using System;
using System.Collections.Generic;
using Common.Logic;
using Framework;
using LitJson;

namespace StandIn.Servers
{
    public partial class CUser
    {
        /// <summary>Sign-in: the day last signed, days signed in the running round of 7, sign-ins in all.</summary>
        public DateTime m_dtSigned;
        public int m_n32SignDays, m_n32SignTimes;
        /// <summary>Wheel: the day of the last free roll; the slot rolled and not yet claimed (-1: none).</summary>
        public DateTime m_dtWheelRolled;
        public int m_n32WheelSlot = -1;
        /// <summary>Money tree: the day last watered (a deposit), days watered, the gold in the tree.</summary>
        public DateTime m_dtTreeWatered;
        public int m_n32TreeDays;
        public long m_n64TreeGold;
        /// <summary>Ads: the day counted, ads paid that day, when the last was paid.</summary>
        public DateTime m_dtAdDay, m_dtAdPaid;
        public int m_n32AdsToday;
        /// <summary>Task template ids whose award was taken; mahjong gold-room rounds played to their end.</summary>
        public readonly HashSet<uint> m_setTaskAwards = new HashSet<uint>();
        public int m_n32GoldRounds;
    }

    public partial class StandInState
    {
        /// <summary>Gold for the 1st to 7th day of a sign-in round.</summary>
        public static readonly long[] s_arrn64SignGold = { 1000, 1500, 2000, 2500, 3000, 3500, 8000 };
        /// <summary>The wheel's 12 slots (the client turns slot n to -n * 30 degrees); one free roll a day.</summary>
        public static readonly (ETypesOfPrizese, long)[] s_arrWheel =
        {
            (ETypesOfPrizese.eWheelOfFortuneAwardType_Gold, 500), (ETypesOfPrizese.eWheelOfFortuneAwardType_Diamond, 1),
            (ETypesOfPrizese.eWheelOfFortuneAwardType_Gold, 1000), (ETypesOfPrizese.eWheelOfFortuneAwardType_Gold, 2000),
            (ETypesOfPrizese.eWheelOfFortuneAwardType_Diamond, 2), (ETypesOfPrizese.eWheelOfFortuneAwardType_Gold, 3000),
            (ETypesOfPrizese.eWheelOfFortuneAwardType_Gold, 800), (ETypesOfPrizese.eWheelOfFortuneAwardType_Diamond, 5),
            (ETypesOfPrizese.eWheelOfFortuneAwardType_Gold, 5000), (ETypesOfPrizese.eWheelOfFortuneAwardType_Gold, 1500),
            (ETypesOfPrizese.eWheelOfFortuneAwardType_Diamond, 10), (ETypesOfPrizese.eWheelOfFortuneAwardType_Gold, 8000),
        };
        /// <summary>Money tree: one deposit a day; after 7 the tree pays what it holds and a fifth more.</summary>
        public const long s_n64TreeDeposit = 10000;
        public const int s_n32TreeDays = 7;
        /// <summary>Ads: gold for the 1st, 2nd and 3rd ad of a day, and the seconds to wait between them.</summary>
        public static readonly int[] s_arrn32AdGold = { 1000, 2000, 3000 };
        public const int s_n32AdWait = 600;

        /// <summary>A task: template id, name, text, kind (the panel's tab 1-3), award, target and what counts.</summary>
        public class CTask
        {
            public uint m_un32ID, m_un32Kind;
            public string m_strName, m_strText;
            public ETaskAwardKind m_eAward;
            public long m_n64Award, m_n64Target;
            public ETaskAccomplishKind m_eCounts;
        }

        public readonly List<CTask> m_listTasks = new List<CTask>
        {
            new CTask { m_un32ID = 1001, m_un32Kind = 1, m_strName = "初次登录", m_strText = "登录游戏1次", m_eAward = ETaskAwardKind.eTaskAwardKind_Gold, m_n64Award = 1000, m_n64Target = 1, m_eCounts = ETaskAccomplishKind.eTaskAccomplishKind_TotalLoginDays },
            new CTask { m_un32ID = 1002, m_un32Kind = 1, m_strName = "初次签到", m_strText = "完成1次签到", m_eAward = ETaskAwardKind.eTaskAwardKind_Coupon, m_n64Award = 100, m_n64Target = 1, m_eCounts = ETaskAccomplishKind.eTaskAccomplishKind_SignTimes },
            new CTask { m_un32ID = 1003, m_un32Kind = 1, m_strName = "金豆场对局", m_strText = "在金豆场完成5局", m_eAward = ETaskAwardKind.eTaskAwardKind_Gold, m_n64Award = 3000, m_n64Target = 5, m_eCounts = ETaskAccomplishKind.eTaskAccomplishKind_GoldRoomGameRoundTimes },
            new CTask { m_un32ID = 2001, m_un32Kind = 2, m_strName = "好友房对局", m_strText = "在好友房完成10局", m_eAward = ETaskAwardKind.eTaskAwardKind_Diamond, m_n64Award = 5, m_n64Target = 10, m_eCounts = ETaskAccomplishKind.eTaskAccomplishKind_FriendRoomGameRoundTimes },
            new CTask { m_un32ID = 10009001, m_un32Kind = 1, m_strName = "分享游戏", m_strText = "分享游戏1次", m_eAward = ETaskAwardKind.eTaskAwardKind_Gold, m_n64Award = 1000, m_n64Target = 1, m_eCounts = ETaskAccomplishKind.eTaskAccomplishKind_ShareGame },
            new CTask { m_un32ID = 3001, m_un32Kind = 3, m_strName = "老朋友", m_strText = "累计登录2次", m_eAward = ETaskAwardKind.eTaskAwardKind_Diamond, m_n64Award = 10, m_n64Target = 2, m_eCounts = ETaskAccomplishKind.eTaskAccomplishKind_TotalLoginDays },
        };

        /// <summary>A task's progress for a user: logins, sign-ins, shares, gold-room rounds and friend-room rounds (their records).</summary>
        public static long TaskProgress(CTask pcTask, CUser pcUser)
        {
            long n64Done = pcTask.m_eCounts == ETaskAccomplishKind.eTaskAccomplishKind_TotalLoginDays ? pcUser.m_n32LoginNum
                : pcTask.m_eCounts == ETaskAccomplishKind.eTaskAccomplishKind_SignTimes ? pcUser.m_n32SignTimes
                : pcTask.m_eCounts == ETaskAccomplishKind.eTaskAccomplishKind_ShareGame ? pcUser.m_n32ShareCount
                : pcTask.m_eCounts == ETaskAccomplishKind.eTaskAccomplishKind_GoldRoomGameRoundTimes ? pcUser.m_n32GoldRounds
                : pcTask.m_eCounts == ETaskAccomplishKind.eTaskAccomplishKind_FriendRoomGameRoundTimes ? pcUser.m_listRoundRecords.Count : 0;
            return Math.Min(n64Done, pcTask.m_n64Target);
        }
    }

    public static partial class StandInServer
    {
        const int s_n32AskSign = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskSign;
        const int s_n32AskRollWheel = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskRollWheelOfFortune;
        const int s_n32AskWheelAward = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskGotWheelOfFortuneAward;
        const int s_n32AskTreeSave = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskTreasureTreeSaveMoney;
        const int s_n32AskTreeTake = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskTreasureTreeWidthdrawMoney;
        const int s_n32AskTaskAward = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskGotTaskAward;

        /// <summary>Pays (or, negative, takes) gold or diamonds and tells the client: 40/41 = uint kind, int64 change, int64 now.</summary>
        static void PayWelfare(CUser pcUser, bool bDiamond, long n64Change)
        {
            if (bDiamond)
            {
                AddDiamond(pcUser, n64Change);
            }
            else
            {
                AddGold(pcUser, n64Change);
            }
        }

        // Days signed in the running round: a missed day breaks it, and after a full round a new one starts.
        static int SignDays(CUser pcUser)
        {
            if (pcUser.m_dtSigned < DateTime.Today.AddDays(-1) || pcUser.m_n32SignDays >= 7 && pcUser.m_dtSigned < DateTime.Today)
            {
                pcUser.m_n32SignDays = 0;
            }
            return pcUser.m_n32SignDays;
        }

        // → 33: 7 bools (days signed in the round), bool: today's sign-in is still to do.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskSignRecord)]
        static void OnAskSignRecord(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            int n32Days = SignDays(pcUser);
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_AskSignRecordRet);
            for (int i = 0; i < 7; i++)
            {
                pcRet.Add(i < n32Days);
            }
            pcRet.Add(pcUser.m_dtSigned != DateTime.Today);
            pcSession.Send(pcRet);
        }

        // One sign-in a day → 34: int32 day of the round, int64 gold, int64 extra gold (none); a second one the same day is refused.
        [OnMsg(s_n32AskSign)]
        static void OnAskSign(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser.m_dtSigned == DateTime.Today)
            {
                SendAskRet(pcSession, s_n32AskSign, (int)EErrorCode.eErrorCode_PreconditionFail, "今天已经签到过了，明天再来吧");
                return;
            }
            int n32Day = SignDays(pcUser) + 1;
            pcUser.m_dtSigned = DateTime.Today;
            pcUser.m_n32SignDays = n32Day;
            pcUser.m_n32SignTimes++;
            PayWelfare(pcUser, false, StandInState.s_arrn64SignGold[n32Day - 1]);
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_AskSignRet);
            pcRet.Add(n32Day);
            pcRet.Add(StandInState.s_arrn64SignGold[n32Day - 1]);
            pcRet.Add(0L);
            pcSession.Send(pcRet);
        }

        // → 35: byte logins (as login days), byte free rolls left today.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskWheelOfFortuneInfo)]
        static void OnAskWheelOfFortuneInfo(CSession pcSession, CMsg pcMsg)
        {
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_AskWheelOfFortuneInfoRet);
            pcRet.Add((byte)Math.Min(pcSession.m_pcUser.m_n32LoginNum, 255));
            pcRet.Add((byte)(pcSession.m_pcUser.m_dtWheelRolled == DateTime.Today ? 0 : 1));
            pcSession.Send(pcRet);
        }

        // The day's free roll → 36: int32 slot, int32 amount, int32 prize kind; the prize waits for its claim.
        [OnMsg(s_n32AskRollWheel)]
        static void OnAskRollWheelOfFortune(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser.m_dtWheelRolled == DateTime.Today)
            {
                SendAskRet(pcSession, s_n32AskRollWheel, (int)EErrorCode.eErrorCode_PreconditionFail, "今天的免费次数已用完");
                return;
            }
            pcUser.m_dtWheelRolled = DateTime.Today;
            pcUser.m_n32WheelSlot = State.m_pcRandom.Next(StandInState.s_arrWheel.Length);
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_AskRollWheelOfFortuneRet);
            pcRet.Add(pcUser.m_n32WheelSlot);
            pcRet.Add((int)StandInState.s_arrWheel[pcUser.m_n32WheelSlot].Item2);
            pcRet.Add((int)StandInState.s_arrWheel[pcUser.m_n32WheelSlot].Item1);
            pcSession.Send(pcRet);
        }

        // Pays the prize rolled (once), then the wheel info again.
        [OnMsg(s_n32AskWheelAward)]
        static void OnAskGotWheelOfFortuneAward(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser.m_n32WheelSlot < 0)
            {
                SendAskRet(pcSession, s_n32AskWheelAward, (int)EErrorCode.eErrorCode_PreconditionFail, "没有可领取的奖励");
                return;
            }
            (ETypesOfPrizese ePrize, long n64Num) = StandInState.s_arrWheel[pcUser.m_n32WheelSlot];
            pcUser.m_n32WheelSlot = -1;
            PayWelfare(pcUser, ePrize == ETypesOfPrizese.eWheelOfFortuneAwardType_Diamond, n64Num);
            OnAskWheelOfFortuneInfo(pcSession, pcMsg);
        }

        // → 37: byte can water (deposit) today, byte days watered, int64 what the tree pays. After a harvest the
        // next round starts on a later day than the last watering.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskTreasureInfo)]
        static void OnAskTreasureInfo(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser.m_n32TreeDays >= StandInState.s_n32TreeDays && pcUser.m_n64TreeGold == 0 && pcUser.m_dtTreeWatered < DateTime.Today)
            {
                pcUser.m_n32TreeDays = 0;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_AskTreasureInfoRet);
            pcRet.Add((byte)(pcUser.m_dtTreeWatered != DateTime.Today && pcUser.m_n32TreeDays < StandInState.s_n32TreeDays ? 1 : 0));
            pcRet.Add((byte)pcUser.m_n32TreeDays);
            pcRet.Add(pcUser.m_n64TreeGold * 6 / 5);
            pcSession.Send(pcRet);
        }

        // Deposit: once a day, until the tree is ripe, and not more gold than the user holds.
        [OnMsg(s_n32AskTreeSave)]
        static void OnAskTreasureTreeSaveMoney(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            string strError = pcUser.m_dtTreeWatered == DateTime.Today ? "今天已经浇过水了" : pcUser.m_n32TreeDays >= StandInState.s_n32TreeDays ? "摇钱树已成熟，请先收取"
                : pcUser.m_n64Gold < StandInState.s_n64TreeDeposit ? "金豆不足，不能浇水" : null;
            if (strError != null)
            {
                SendAskRet(pcSession, s_n32AskTreeSave, (int)EErrorCode.eErrorCode_PreconditionFail, strError);
                return;
            }
            pcUser.m_dtTreeWatered = DateTime.Today;
            pcUser.m_n32TreeDays++;
            pcUser.m_n64TreeGold += StandInState.s_n64TreeDeposit;
            PayWelfare(pcUser, false, -StandInState.s_n64TreeDeposit);
            OnAskTreasureInfo(pcSession, pcMsg);
        }

        // Withdraw: the ripe tree pays what it holds and a fifth more; nothing held, nothing paid.
        [OnMsg(s_n32AskTreeTake)]
        static void OnAskTreasureTreeWidthdrawMoney(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser.m_n32TreeDays < StandInState.s_n32TreeDays || pcUser.m_n64TreeGold == 0)
            {
                SendAskRet(pcSession, s_n32AskTreeTake, (int)EErrorCode.eErrorCode_PreconditionFail,
                    pcUser.m_n32TreeDays < StandInState.s_n32TreeDays ? "摇钱树还没有成熟" : "摇钱树里已经没有金豆了");
                return;
            }
            long n64Pay = pcUser.m_n64TreeGold * 6 / 5;
            pcUser.m_n64TreeGold = 0;
            PayWelfare(pcUser, false, n64Pay);
            OnAskTreasureInfo(pcSession, pcMsg);
        }

        // → 50: uint32 count; each: uint32 record id, name, text, uint32 kind, uint32 award kind, uint64 award,
        // uint32 template id, uint64 done, uint64 target, byte finished, byte award taken, int32 what counts.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskTaskList)]
        static void OnAskTaskList(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            CMsg pcRet = new CMsg(4096);
            pcRet.SetProtocalID((int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserTasklist);
            pcRet.Add((uint)State.m_listTasks.Count);
            foreach (StandInState.CTask pcTask in State.m_listTasks)
            {
                long n64Done = StandInState.TaskProgress(pcTask, pcUser);
                pcRet.Add(pcTask.m_un32ID);
                pcRet.AddStr(pcTask.m_strName);
                pcRet.AddStr(pcTask.m_strText);
                pcRet.Add(pcTask.m_un32Kind);
                pcRet.Add((uint)pcTask.m_eAward);
                pcRet.Add((ulong)pcTask.m_n64Award);
                pcRet.Add(pcTask.m_un32ID);
                pcRet.Add((ulong)n64Done);
                pcRet.Add((ulong)pcTask.m_n64Target);
                pcRet.Add((byte)(n64Done >= pcTask.m_n64Target ? 1 : 0));
                pcRet.Add((byte)(pcUser.m_setTaskAwards.Contains(pcTask.m_un32ID) ? 1 : 0));
                pcRet.Add((int)pcTask.m_eCounts);
            }
            pcSession.Send(pcRet);
        }

        // uint32 template id: a finished task's award, once (coupons with 135; the client asks for the list after it).
        [OnMsg(s_n32AskTaskAward)]
        static void OnAskGotTaskAward(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            uint un32ID = pcMsg.GetUInt32();
            StandInState.CTask pcTask = State.m_listTasks.Find(t => t.m_un32ID == un32ID);
            if (pcTask == null || StandInState.TaskProgress(pcTask, pcUser) < pcTask.m_n64Target || !pcUser.m_setTaskAwards.Add(un32ID))
            {
                SendAskRet(pcSession, s_n32AskTaskAward, (int)EErrorCode.eErrorCode_PreconditionFail, pcTask == null ? "任务不存在" : "任务未完成或奖励已领取");
                return;
            }
            if (pcTask.m_eAward == ETaskAwardKind.eTaskAwardKind_Coupon)
            {
                pcUser.m_n32Coupon += (int)pcTask.m_n64Award;
                SendChange(pcUser, EMsgToGCFromCS.eMsgToGCFromCS_NotifyCouponChange, pcTask.m_n64Award, pcUser.m_n32Coupon);
                return;
            }
            PayWelfare(pcUser, pcTask.m_eAward == ETaskAwardKind.eTaskAwardKind_Diamond, pcTask.m_n64Award);
        }

        // userid[, action=GotGoldByWatchAdSuccess] → msg "ok" (an ad may be watched now; with the action: paid),
        // "wait" (the next ad is not due yet), "today is full" (3 a day) or "closed" (ads are off in the app's
        // switches, allowad of the share config); data: TodayWatch, lasttime (seconds to
        // wait), GoldNums {one, two, three}. The ad itself is the client's SDK; the gold goes by TCP.
        [OnHttp(nameof(Framework_GFConfig.s_szWatchADUrl))]
        static JsonData OnHttp_WatchAD(Dictionary<string, string> dictForm)
        {
            string strUserID, strAction;
            CUser pcUser = dictForm.TryGetValue("userid", out strUserID) ? State.m_listUsers.Find(u => u.m_un32UserID.ToString() == strUserID) : null;
            if (pcUser == null)
            {
                return Reply(0, "用户不存在", null);
            }
            if (pcUser.m_dtAdDay != DateTime.Today)
            {
                pcUser.m_dtAdDay = DateTime.Today;
                pcUser.m_n32AdsToday = 0;
            }
            bool bClaim = dictForm.TryGetValue("action", out strAction) && strAction == "GotGoldByWatchAdSuccess";
            string strState = AdState(pcUser);
            if (bClaim && strState == "ok")
            {
                pcUser.m_dtAdPaid = DateTime.Now;
                PayWelfare(pcUser, false, StandInState.s_arrn32AdGold[pcUser.m_n32AdsToday++]);
            }
            var jdData = new JsonData();
            jdData["TodayWatch"] = pcUser.m_n32AdsToday;
            jdData["lasttime"] = AdWait(pcUser);
            jdData["GoldNums"] = new JsonData();
            jdData["GoldNums"]["one"] = StandInState.s_arrn32AdGold[0];
            jdData["GoldNums"]["two"] = StandInState.s_arrn32AdGold[1];
            jdData["GoldNums"]["three"] = StandInState.s_arrn32AdGold[2];
            return bClaim && strState != "ok" ? Reply(0, strState, jdData) : Reply(1, strState, jdData);
        }

        static int AdWait(CUser pcUser)
        {
            return pcUser.m_n32AdsToday == 0 || pcUser.m_n32AdsToday >= 3 ? 0 : Math.Max(0, StandInState.s_n32AdWait - (int)(DateTime.Now - pcUser.m_dtAdPaid).TotalSeconds);
        }

        static string AdState(CUser pcUser)
        {
            return State.m_jdShareInfo["allowad"].ToString() != "1" ? "closed" : pcUser.m_n32AdsToday >= 3 ? "today is full" : AdWait(pcUser) > 0 ? "wait" : "ok";
        }
    }
}
