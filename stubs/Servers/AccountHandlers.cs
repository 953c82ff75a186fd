// Stand-in for the game server and the web back end (neither is here): the account part — heartbeat,
// login (guest, account and password, WeChat session, channel token), SMS code, register, reset password.
using System.Collections.Generic;
using Common.Logic;
using Framework;
using LitJson;

namespace StandIn.Servers
{
    public static partial class StandInServer
    {
        const int s_n32AskLogin = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskLogin;
        const int s_n32AskWeiXinLogin = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskThirdLogin_WeiXin;

        [OnMsg((int)EGameMsgID.eMsgToGSFromGC_Heart)]
        static void OnAskHeartBeat(CSession pcSession, CMsg pcMsg)
        {
            pcSession.Send(NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyPingRet));
        }

        // string name, string pwd, int32 merchant, int32 product. "Guest_" asks for a new guest account.
        [OnMsg(s_n32AskLogin)]
        static void OnAskLogin(CSession pcSession, CMsg pcMsg)
        {
            string strName = pcMsg.GetStr(), strPwd = pcMsg.GetStr();
            int n32MerchantID = pcMsg.GetInt32();
            CUser pcUser = State.FindUser(strName);
            if (strName == "" || strPwd == "")
            {
                SendAskRet(pcSession, s_n32AskLogin, (int)EErrorCode.eErrorCode_InvalidParam, "账号和密码不能为空");
                return;
            }
            if (strName == "Guest_")
            {
                pcUser = State.AddUser(null, State.NewCode(6), EGameUserLoginPlatform.eGameUserLoginPlatform_Guest);
            }
            else if (pcUser == null)
            {
                SendAskRet(pcSession, s_n32AskLogin, (int)EErrorCode.eErrorCode_PreconditionFail, "账号不存在");
                return;
            }
            else if (pcUser.m_strPwd != strPwd)
            {
                SendAskRet(pcSession, s_n32AskLogin, (int)EErrorCode.eErrorCode_PreconditionFail, "密码错误");
                return;
            }
            pcUser.m_n32MerchantID = n32MerchantID;
            LogIn(pcSession, pcUser);
        }

        // WeChat's own server (stand-in): an auth code for the phone's WeChat user, as WeChat gives the app at login.
        [OnHttp(nameof(Framework_GFConfig.s_szHttpServerURL), "/weixin/code")]
        static JsonData OnHttp_WeiXinCode(Dictionary<string, string> dictForm)
        {
            string strCode = State.NewCode(9);
            State.m_dictWeiXinCodes[strCode] = dictForm["user"];
            return Reply(1, "", strCode);
        }

        // int32 product, string code, string WeChat id, int32 verify code. A code WeChat issued logs its WeChat user's
        // account in (made at the first login; the client keeps the code and sends it again at its auto-login and
        // reconnect); else the WeChat id with the verify code of the user's last session logs in.
        [OnMsg(s_n32AskWeiXinLogin)]
        static void OnAskThirdLogin_WeiXin(CSession pcSession, CMsg pcMsg)
        {
            pcMsg.GetInt32();
            string strCode = pcMsg.GetStr(), strOpenID;
            string strWeiXinID = pcMsg.GetStr();
            int n32VerifyCode = pcMsg.GetInt32();
            CUser pcUser = State.m_listUsers.Find(u => u.m_ePlatform == EGameUserLoginPlatform.eGameUserLoginPlatform_WeiXin
                && strWeiXinID != "" && u.m_strWeiXinID == strWeiXinID && n32VerifyCode != 0 && u.m_n32VerifyCode == n32VerifyCode);
            if (State.m_dictWeiXinCodes.TryGetValue(strCode, out strOpenID))
            {
                pcUser = State.m_listUsers.Find(u => u.m_strWeiXinID == strOpenID) ?? State.AddUser("wx_" + strOpenID, State.NewCode(8), EGameUserLoginPlatform.eGameUserLoginPlatform_WeiXin);
                pcUser.m_strWeiXinID = strOpenID;
            }
            if (pcUser == null)
            {
                SendAskRet(pcSession, s_n32AskWeiXinLogin, (int)EErrorCode.eErrorCode_PreconditionFail, "微信授权失败，请重新登录");
                return;
            }
            LogIn(pcSession, pcUser);
        }

        static void LogIn(CSession pcSession, CUser pcUser)
        {
            pcUser.m_n32VerifyCode = State.m_pcRandom.Next(1, int.MaxValue);
            pcUser.m_n32LoginNum++;
            ClubLogIn(pcUser);
            pcUser.m_pcSession = pcSession;
            pcSession.m_pcUser = pcUser;
            Log("user " + pcUser.m_un32UserID + " (" + pcUser.m_strName + ") logged in, login " + pcUser.m_n32LoginNum);
            SendUserInfo(pcSession, pcUser);
            SendMarquee(pcSession);
        }

        // NotifyCSUserInfo (2), in the order OnMsg_NotifyCSUserInfo reads it.
        static void SendUserInfo(CSession pcSession, CUser pcUser)
        {
            CMsg pcMsg = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyCSUserInfo);
            pcMsg.Add((int)pcUser.m_un32UserID);
            pcMsg.Add(pcUser.m_n32VerifyCode);
            pcMsg.Add((int)pcUser.m_eCate);
            pcMsg.Add((int)pcUser.m_ePlatform);
            pcMsg.Add(pcUser.m_un32HeadID);
            foreach (string strText in new[] { pcUser.m_strName, pcUser.m_strPhone, pcUser.m_strWeiXinID, pcUser.m_strQQID, pcUser.m_strNickName, pcUser.m_strHeadUrl })
            {
                pcMsg.AddStr(strText);
            }
            pcMsg.Add(pcUser.m_n32Score);
            pcMsg.Add(pcUser.m_n64Gold);
            pcMsg.Add(pcUser.m_un32Diamond);
            pcMsg.Add(pcUser.m_n32RoomCard);
            pcMsg.Add(pcUser.m_n32Coupon);
            pcMsg.Add(pcUser.m_un64RegistTime);
            pcMsg.Add(pcUser.m_bSex);
            // Current position (kind, GS, room, pwd, template, seat): the room the user holds (RoomHandlers).
            AddCurPos(pcMsg, pcUser);
            pcMsg.Add(pcUser.m_n32MerchantID);
            // New position (kind, template), level, charm, GS id, AFK, referrer, two award times, last kind, agent club.
            pcMsg.Add(0);
            pcMsg.Add(0u);
            pcMsg.Add(pcUser.m_un32Level);
            pcMsg.Add(pcUser.m_un32Charm);
            pcMsg.Add(0u);
            pcMsg.Add(false);
            pcMsg.Add(0u);
            pcMsg.Add(0u);
            pcMsg.Add(0u);
            pcMsg.Add(0u);
            pcMsg.Add(0u);
            // Real-name flag, club, floor, table, club pwd, club name.
            pcMsg.Add(pcUser.m_bRealName);
            pcMsg.Add(0u);
            pcMsg.Add(0u);
            pcMsg.Add(0u);
            pcMsg.Add(0);
            pcMsg.AddStr("");
            pcMsg.AddStr(pcUser.m_strPwd);
            // Collections in use, return-award flag, payment total, payment-award flag (ShopHandlers).
            AddShopInfo(pcMsg, pcUser);
            pcSession.Send(pcMsg);
        }

        // string phone, int32 product. The code goes out by SMS, which here means into the state.
        [OnMsg((int)EMsgToGSFromGC.eMsgToGSFromGC_AskSendVerificationgCode)]
        static void OnAskSendVerificationCode(CSession pcSession, CMsg pcMsg)
        {
            string strPhone = pcMsg.GetStr();
            bool bValid = strPhone.Length == 11 && long.TryParse(strPhone, out _);
            if (bValid)
            {
                State.m_dictSmsCodes[strPhone] = State.NewCode(4);
                Log("SMS to " + strPhone + ": " + State.m_dictSmsCodes[strPhone]);
            }
            SendBool(pcSession, EMsgToGCFromCS.eMsgToGCFromCS_NotifySendVerificationCode, bValid);
        }

        // string phone, string pwd, string code, uint32 product. A wrong code is answered as a failed
        // verification, a phone already taken as an existing user, success with NotifyGCRegister 0.
        [OnMsg((int)EMsgToGSFromGC.eMsgToGSFromGC_Register)]
        static void OnAskRegister(CSession pcSession, CMsg pcMsg)
        {
            string strPhone = pcMsg.GetStr(), strPwd = pcMsg.GetStr();
            if (!TakeSmsCode(pcSession, strPhone, pcMsg.GetStr()))
            {
                return;
            }
            if (State.FindUser(strPhone) != null)
            {
                SendBool(pcSession, EMsgToGCFromCS.eMsgToGCFromCS_NotifyCheckGameUserExist, true);
                return;
            }
            State.AddUser(strPhone, strPwd, EGameUserLoginPlatform.eGameUserLoginPlatform_UserName).m_strPhone = strPhone;
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyGCRegister);
            pcRet.Add(0);
            pcSession.Send(pcRet);
        }

        // string phone, string new pwd, string code, uint32 product → NotifyChangeGameUserPwdRet (bool, new pwd).
        [OnMsg((int)EMsgToGSFromGC.eMsgToGSFromGC_AskRetrievePassword)]
        static void OnAskRetrievePassword(CSession pcSession, CMsg pcMsg)
        {
            string strPhone = pcMsg.GetStr(), strPwd = pcMsg.GetStr();
            if (!TakeSmsCode(pcSession, strPhone, pcMsg.GetStr()))
            {
                return;
            }
            CUser pcUser = State.FindUser(strPhone);
            if (pcUser != null)
            {
                pcUser.m_strPwd = strPwd;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyChangeGameUserPwdRet);
            pcRet.Add(pcUser != null);
            pcRet.AddStr(pcUser != null ? strPwd : "账号不存在");
            pcSession.Send(pcRet);
        }

        static bool TakeSmsCode(CSession pcSession, string strPhone, string strCode)
        {
            string strSent;
            if (State.m_dictSmsCodes.TryGetValue(strPhone, out strSent) && strSent == strCode)
            {
                State.m_dictSmsCodes.Remove(strPhone);
                return true;
            }
            SendBool(pcSession, EMsgToGCFromCS.eMsgToGCFromCS_NotifySendVerificationCode, false);
            return false;
        }

        static void SendBool(CSession pcSession, EMsgToGCFromCS eID, bool bValue)
        {
            CMsg pcMsg = NewMsg(eID);
            pcMsg.Add(bValue);
            pcSession.Send(pcMsg);
        }

        // A channel's own server (stand-in, for QuickSDK, YSDK and the native channel SDKs): a token for its signed-in user.
        [OnHttp(nameof(Framework_GFConfig.s_szHttpServerURL), "/channel/token")]
        static JsonData OnHttp_ChannelToken(Dictionary<string, string> dictForm)
        {
            State.m_dictChannelTokens[dictForm["user"]] = State.NewCode(9);
            return Reply(1, "", State.m_dictChannelTokens[dictForm["user"]]);
        }

        // Channel login: QuickSDK posts username, uid, token, msg, qudao; the native channel SDKs post one *data
        // field, their login answer (JSON with uid and token). The token must be one the channel issued to that
        // user, and is taken once; the answer gives the game account to log in with (made at the first login).
        [OnHttp(nameof(Framework_GFConfig.s_szHttpServerURL), "/quick/login")]
        static JsonData OnHttp_QuickLogin(Dictionary<string, string> dictForm)
        {
            string strUid, strToken, strIssued;
            dictForm.TryGetValue("uid", out strUid);
            dictForm.TryGetValue("token", out strToken);
            foreach (KeyValuePair<string, string> kv in dictForm)
            {
                if (kv.Key.EndsWith("data") && kv.Value.StartsWith("{"))
                {
                    JsonData jdLogin = JsonMapper.ToObject(kv.Value);
                    strUid = jdLogin.Keys.Contains("uid") ? jdLogin["uid"].ToString() : null;
                    strToken = jdLogin.Keys.Contains("token") ? jdLogin["token"].ToString() : null;
                }
            }
            if (strUid == null || !State.m_dictChannelTokens.TryGetValue(strUid, out strIssued) || strIssued != strToken)
            {
                return Reply(0, "渠道登录验证失败", null);
            }
            State.m_dictChannelTokens.Remove(strUid);
            CUser pcUser = State.FindUser("qd_" + strUid) ?? State.AddUser("qd_" + strUid, State.NewCode(8), EGameUserLoginPlatform.eGameUserLoginPlatform_UserName);
            var jdData = new JsonData();
            jdData["szUserName"] = pcUser.m_strName;
            jdData["szUserPwd"] = pcUser.m_strPwd;
            return Reply(1, "", jdData);
        }
    }
}
