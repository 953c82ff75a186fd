// Stand-in for the game server and the web back end (neither is here): the lobby part — the marquee sent at
// login, the profile (view, nickname, sex, head image upload), share config and the share count, the activity
// list, the promoter sign-up form and real-name verification.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Common.Logic;
using Framework;
using GamePlaza.Logic;
using LitJson;

namespace StandIn.Servers
{
    public partial class CUser
    {
        public bool m_bRealName;
        public string m_strRealName = "", m_strIDCard = "";
        public int m_n32ShareCount;
    }

    public partial class StandInState
    {
        /// <summary>The marquee texts, newest last (the lobby shows the last); sent to each user at login.</summary>
        public readonly List<string> m_listMarquee = new List<string> { "欢迎来到游戏大厅，祝您游戏愉快！" };
        /// <summary>The activity list as the web back end serves it (Title, status, action, action_do, content, type).</summary>
        public readonly JsonData m_jdActivities = JsonMapper.ToObject(@"[
            {""Title"":""新手礼包"",""status"":""1"",""action"":""webview"",""action_do"":""http://127.0.0.1/activity/newbie"",""content"":""<p>登录即送金豆</p>"",""type"":""huodong""},
            {""Title"":""分享有礼"",""status"":""2"",""action"":""share"",""action_do"":"""",""content"":""<p>分享给好友</p>"",""type"":""huodong""},
            {""Title"":""游戏公告"",""status"":""1"",""action"":""none"",""action_do"":"""",""content"":""<p>文明游戏</p>"",""type"":""gonggao""}]");
        /// <summary>The app's share and switch config (every key the client reads; "0" switches a part off).</summary>
        public readonly JsonData m_jdShareInfo = JsonMapper.ToObject(@"{""wx_url"":""http://127.0.0.1/share"",""wx_title"":""欢乐游戏"",
            ""wx_desc"":""快来和我一起玩吧"",""wx_imgurl"":"""",""shareimgurl"":"""",""sharetype"":""0"",""kefu"":""kefu001"",""tgykf"":""tgy001"",
            ""notice"":""1"",""allowad"":""1"",""qyqbtn"":""1"",""tgybtn"":""1"",""jiejiari"":""0""}");
        /// <summary>What the promoter form received: user id and the contact text.</summary>
        public readonly List<KeyValuePair<uint, string>> m_listPromoterForms = new List<KeyValuePair<uint, string>>();
        /// <summary>Where uploaded head images are kept; their file:// URL is what the client is given.</summary>
        public readonly string m_strHeadFolder = Path.Combine(Path.GetTempPath(), "standin-heads-" + Guid.NewGuid().ToString("N"));
    }

    public static partial class StandInServer
    {
        // NotifyBroadcastInfo (7): int32 count, each uint32 id, string, uint32 time, start, end, interval, bool loop.
        static void SendMarquee(CSession pcSession)
        {
            CMsg pcMsg = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyBroadcastInfo);
            pcMsg.Add(State.m_listMarquee.Count);
            for (int i = 0; i < State.m_listMarquee.Count; i++)
            {
                pcMsg.Add((uint)i + 1);
                pcMsg.AddStr(State.m_listMarquee[i]);
                pcMsg.Add((uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
                pcMsg.Add(0u);
                pcMsg.Add(0u);
                pcMsg.Add(60u);
                pcMsg.Add(true);
            }
            pcSession.Send(pcMsg);
        }

        // uint32 user id → AskUserInfoRet (32): uid, byte sex, int64 gold, uint32 role, uint32 record count (none
        // kept here), string nickname, string head URL. An unknown id is answered with AskRet.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskUserInfo)]
        static void OnAskUserInfo(CSession pcSession, CMsg pcMsg)
        {
            uint un32UserID = pcMsg.GetUInt32();
            CUser pcUser = LobbyUser(un32UserID) ?? State.SeatedRobot(un32UserID);
            if (pcSession.m_pcUser == null || pcUser == null)
            {
                SendAskRet(pcSession, (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskUserInfo, (int)EErrorCode.eErrorCode_InvalidParam, "用户不存在");
                return;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_AskUserInfoRet);
            pcRet.Add(pcUser.m_un32UserID);
            pcRet.Add(pcUser.m_bSex);
            pcRet.Add(pcUser.m_n64Gold);
            pcRet.Add(0u);
            pcRet.Add(0u);
            pcRet.AddStr(pcUser.m_strNickName);
            pcRet.AddStr(pcUser.m_strHeadUrl);
            pcSession.Send(pcRet);
        }

        // uint32 type, uint32 user id, string value → NotifyChangeGameUserInfo (66): bool ok, uint32 type, string
        // value (the new one, or the kept one when refused). Only one's own nickname (not empty, not the same),
        // sex (0 or 1) and head (a URL the upload gave) change.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskChangeGameUserInfo)]
        static void OnAskChangeGameUserInfo(CSession pcSession, CMsg pcMsg)
        {
            var eType = (EChangGameUserInfoType)pcMsg.GetUInt32();
            uint un32UserID = pcMsg.GetUInt32();
            string strValue = pcMsg.GetStr();
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser == null)
            {
                return;
            }
            // A new nickname or head spends a rename or head card from the bag.
            int n32Card = eType == EChangGameUserInfoType.GameUserInfoType_UserName ? (int)EMagicketItemID.EMagicketItemID_ChangUerName
                : eType == EChangGameUserInfoType.GameUserInfoType_HeadIcon ? (int)EMagicketItemID.EMagicketItemID_ChangHeadIcon : 0;
            bool bOk = un32UserID == pcUser.m_un32UserID && (n32Card == 0 || pcUser.m_dictItems.GetValueOrDefault(n32Card) > 0);
            if (eType == EChangGameUserInfoType.GameUserInfoType_UserName)
            {
                bOk = bOk && strValue.Trim() != "" && strValue != pcUser.m_strNickName;
                pcUser.m_strNickName = bOk ? strValue : pcUser.m_strNickName;
                strValue = pcUser.m_strNickName;
            }
            else if (eType == EChangGameUserInfoType.GameUserInfoType_UserSex)
            {
                bOk = bOk && (strValue == "0" || strValue == "1");
                pcUser.m_bSex = bOk ? byte.Parse(strValue) : pcUser.m_bSex;
                strValue = pcUser.m_bSex.ToString();
            }
            else if (eType == EChangGameUserInfoType.GameUserInfoType_HeadIcon)
            {
                bOk = bOk && strValue.StartsWith(new Uri(State.m_strHeadFolder).AbsoluteUri + "/");
                pcUser.m_strHeadUrl = bOk ? strValue : pcUser.m_strHeadUrl;
                strValue = pcUser.m_strHeadUrl;
            }
            else
            {
                bOk = false;
            }
            if (bOk && n32Card != 0)
            {
                pcUser.m_dictItems[n32Card]--;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyChangeGameUserInfo);
            pcRet.Add(bOk);
            pcRet.Add((uint)eType);
            pcRet.AddStr(strValue);
            pcSession.Send(pcRet);
        }

        // No body: the user shared the game; the count is kept (the share task counts it).
        [OnMsg((int)EMSG_GC.eMsgToGCFromGSOrCS_ShareGame)]
        static void OnAskShareGame(CSession pcSession, CMsg pcMsg)
        {
            if (pcSession.m_pcUser != null)
            {
                pcSession.m_pcUser.m_n32ShareCount++;
            }
        }

        // string name, ID card, phone, SMS code. Checked as the client checks them (phone 1[3-9] and 9 digits, ID
        // 18 characters ending in a digit or X), the code against the one sent to that phone. A refusal is AskRet
        // with its reason; success is the user info again with the real-name flag set.
        [OnMsg((int)EMSG_GC.eMsgToGCFromGSOrCS_AskRealNameAuthentic)]
        static void OnAskRealNameAuthentic(CSession pcSession, CMsg pcMsg)
        {
            string strName = pcMsg.GetStr().Trim(), strIDCard = pcMsg.GetStr(), strPhone = pcMsg.GetStr(), strCode = pcMsg.GetStr(), strSent;
            CUser pcUser = pcSession.m_pcUser;
            string strError = pcUser == null ? "请先登录" : strName == "" ? "请输入完整信息" : !Regex.IsMatch(strPhone, @"^1[3456789]\d{9}$") ? "手机号码格式不正确"
                : !Regex.IsMatch(strIDCard, @"^.{17}[0-9Xx]$") ? "身份证格式不正确"
                : !State.m_dictSmsCodes.TryGetValue(strPhone, out strSent) || strSent != strCode ? "验证码错误" : null;
            if (strError != null)
            {
                SendAskRet(pcSession, (int)EMSG_GC.eMsgToGCFromGSOrCS_AskRealNameAuthentic, (int)EErrorCode.eErrorCode_InvalidParam, strError);
                return;
            }
            State.m_dictSmsCodes.Remove(strPhone);
            pcUser.m_bRealName = true;
            pcUser.m_strRealName = strName;
            pcUser.m_strIDCard = strIDCard;
            SendUserInfo(pcSession, pcUser);
        }

        // package → the WeChat app id the client registers with WeChat.
        [OnHttp(nameof(Framework_GFConfig.s_szGetWXAppIDURl))]
        static JsonData OnHttp_GetWxAppID(Dictionary<string, string> dictForm)
        {
            return Reply(1, "", JsonMapper.ToObject(@"{""appid"":""wx0standin""}"));
        }

        // package, code (version), platform → the share and switch config.
        [OnHttp(nameof(Framework_GFConfig.s_szGetShareInfoURL))]
        static JsonData OnHttp_GetShareInfo(Dictionary<string, string> dictForm)
        {
            return Reply(1, "", State.m_jdShareInfo);
        }

        static CUser LobbyUser(uint un32UserID)
        {
            return State.m_listUsers.Find(u => u.m_un32UserID == un32UserID);
        }

        /// <summary>The signed user of a web request (sign = md5(userid + password)), or null. The client signs with the
        /// password as it read it from the login answer, where the string's closing 0 stays on.</summary>
        static CUser SignedUser(Dictionary<string, string> dictForm)
        {
            string strUserID, strSign;
            uint un32UserID;
            dictForm.TryGetValue("sign", out strSign);
            CUser pcUser = dictForm.TryGetValue("userid", out strUserID) && uint.TryParse(strUserID, out un32UserID) ? LobbyUser(un32UserID) : null;
            return pcUser != null && (strSign == CUtils.md5(strUserID + pcUser.m_strPwd) || strSign == CUtils.md5(strUserID + pcUser.m_strPwd + "\0")) ? pcUser : null;
        }

        [OnHttp(nameof(Framework_GFConfig.s_szGetActiveListUrl))]
        static JsonData OnHttp_GetActiveList(Dictionary<string, string> dictForm)
        {
            return SignedUser(dictForm) == null ? Reply(0, "签名错误", null) : Reply(1, "", State.m_jdActivities);
        }

        // head (the PNG, base64 as the multipart reader hands files on), userid, sign → data: the image's URL,
        // which the client then sets as its head with AskChangeGameUserInfo.
        [OnHttp(nameof(Framework_GFConfig.s_szUploadHeadUrl))]
        static JsonData OnHttp_UploadHead(Dictionary<string, string> dictForm)
        {
            CUser pcUser = SignedUser(dictForm);
            string strHead;
            byte[] arrbHead = pcUser != null && dictForm.TryGetValue("head", out strHead) ? Convert.FromBase64String(strHead) : new byte[0];
            if (pcUser == null || arrbHead.Length < 8 || arrbHead[1] != 'P' || arrbHead[2] != 'N' || arrbHead[3] != 'G')
            {
                return Reply(0, pcUser == null ? "签名错误" : "头像格式不正确", null);
            }
            Directory.CreateDirectory(State.m_strHeadFolder);
            string strPath = Path.Combine(State.m_strHeadFolder, pcUser.m_un32UserID + "-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(strPath, arrbHead);
            return Reply(1, "", new JsonData(new Uri(strPath).AbsoluteUri));
        }

        // userid, content → the promoter sign-up kept for the back office.
        [OnHttp(nameof(Framework_GFConfig.s_szTGYInfoUrl))]
        static JsonData OnHttp_TGYInfo(Dictionary<string, string> dictForm)
        {
            string strUserID, strContent;
            uint un32UserID;
            if (!dictForm.TryGetValue("userid", out strUserID) || !uint.TryParse(strUserID, out un32UserID) || LobbyUser(un32UserID) == null
                || !dictForm.TryGetValue("content", out strContent) || strContent.Trim() == "")
            {
                return Reply(0, "提交失败", null);
            }
            State.m_listPromoterForms.Add(new KeyValuePair<uint, string>(un32UserID, strContent));
            return Reply(1, "", null);
        }

        /// <summary>Reads a web request's body into the form: url-encoded pairs are returned as text for the
        /// caller to split; a multipart/form-data body puts its fields into dictForm (files base64-encoded) and
        /// returns "".</summary>
        static string ReadBody(string strContentType, Stream pcBody, Dictionary<string, string> dictForm)
        {
            var pcBuffer = new MemoryStream();
            pcBody.CopyTo(pcBuffer);
            Match pcBoundary = Regex.Match(strContentType ?? "", "^multipart/form-data;.*boundary=\"?([^\";]+)\"?");
            if (!pcBoundary.Success)
            {
                return Encoding.UTF8.GetString(pcBuffer.ToArray());
            }
            // Latin-1 keeps one char a byte, so binary parts come through whole.
            foreach (string strPart in Encoding.Latin1.GetString(pcBuffer.ToArray()).Split("--" + pcBoundary.Groups[1].Value))
            {
                int n32HeadEnd = strPart.IndexOf("\r\n\r\n");
                Match pcName = Regex.Match(n32HeadEnd < 0 ? "" : strPart.Substring(0, n32HeadEnd), "name=\"([^\"]*)\"(; filename=)?");
                if (pcName.Success)
                {
                    byte[] arrbValue = Encoding.Latin1.GetBytes(strPart.Substring(n32HeadEnd + 4, strPart.Length - n32HeadEnd - 6));
                    dictForm[pcName.Groups[1].Value] = pcName.Groups[2].Success ? Convert.ToBase64String(arrbValue) : Encoding.UTF8.GetString(arrbValue);
                }
            }
            return "";
        }
    }
}
