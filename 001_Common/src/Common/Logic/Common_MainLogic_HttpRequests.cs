/*
 * Connects the client to its servers in two ways: HTTP form posts for account-side features (head
 * image, activities, share info, ads, payments, coupons) and dispatch of socket messages. Each
 * PostToHttp_ method fills a WWWForm and sends it through PostToHttpServer to the shared request
 * manager. Its success callback then parses the JSON reply, treats code 1 as success, and
 * otherwise shows or logs the msg text. Results leave as game events, the static CouponItemList,
 * or GamePlazaInstance fields. Socket traffic enters at SocketHandler_Msg, which records each
 * message and passes it to HandleMsg; HandleMsg routes by protocol id to OnMsg_ handlers,
 * including the bag and collection parsers at the end that rebuild m_pcPackItem.
 * NetworkConnectFail turns a lost connection into a message-box request whose button callback
 * either reconnects or returns the user to the waiting-for-login state.
 */
using Common.Present;
using Framework;
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Common.Logic
{
    public abstract partial class Common_MainLogic : MonoBehaviour
    {
        /// <summary>
        /// Closes the socket and stops the socket-connection timer before building the dialog data.
        /// The failure type is only logged and has no effect on which dialog is built.
        /// </summary>
        private void NetworkConnectFail(EConnectFailType type)
        {
            Debug.LogError("NetworkConnectFail:" + type);
            GamePlazaInstance.CloseSocket();
            Common_TimerMgr.Instance.StopTimerEventFromEventType(ETimerType.eTimerType_SocketConnection);
            CGameEventData_ConnectionTimeOut call = new CGameEventData_ConnectionTimeOut();
            call.szTitle = ("网络错误!");
            // bReconnect is captured by the cBtnAct closure below, so the branch chosen here
            // decides what that callback does whenever it is later invoked.
            bool bReconnect = false;
            // A failure while still logging in offers only a one-button acknowledgement with no
            // reconnect. In any other user state the two-button box asks whether to reconnect.
            if (Common_MainLogic.SelfUser.GameUserState == EUserState.eUserState_Logining)
            {
                call.szContent = "网络连接失败，请稍后重试";
                call.eStyle = EMsgBoxStyle.eMsgBoxStyle_OneBtn;
            }
            else
            {
                call.szContent = "网络已断开，是否重新连接？";
                call.eStyle = EMsgBoxStyle.eMsgBoxStyle_TwoBtn;
                bReconnect = true;
            }
            // The callback gets true when the confirm button is chosen. Its else branch covers
            // both the one-button login failure and a declined reconnect. In both cases it resets
            // the retry count and puts the user back in eUserState_WaitingForLogin.
            call.cBtnAct = (bool bIfConfirm) =>
            {
                if (bReconnect && bIfConfirm)
                {
                    // 断开链接，从大厅玩家点击重连按钮，走这个重连流程.
                    Common_TipsMgr.Instance.CloseMsgBoxByType(MsgBoxType.NetWorkMsg);
                    // If the socket already reports connected when the button is pressed, the
                    // callback stops after closing the box. It then neither resets the retry count
                    // nor calls TryReconnect.
                    if(GamePlazaInstance.IfSocketConnected())
                    {
                        return;
                    }
                    // ResetConnectioTimes runs before TryReconnect, so the manual reconnect always
                    // starts after the count has been reset, never before it.
                    GamePlazaInstance.ResetConnectioTimes();
                    GamePlazaInstance.TryReconnect();
                }
                else
                {
                    GamePlazaInstance.ResetConnectioTimes();
                    Common_MainLogic.SetSelfUserState(EUserState.eUserState_WaitingForLogin);
                }
            };
            // Nothing is shown directly here. The box is raised by listeners of
            // EGame_Net_ConnectionTimeOut, and cBtnAct runs only when such a listener calls it
            // with the user's choice.
            Common_GameEvent.BroadCast(EGameEvent.EGame_Net_ConnectionTimeOut, call);
        }
        #region HTTP请求接口
        /// <summary>
        /// Every HTTP call in this file goes through this wrapper, which forwards the request and
        /// both handlers to the request manager singleton unchanged. Each caller below passes null
        /// as errorHandler, so this file handles only replies that reach the success callback.
        /// </summary>
        private static void PostToHttpServer(Framework_NetWrok_HttpRequestInfo m_pcHttpInfo, Action<string> successHander, Action<string> errorHandler)
        {
            Framework_NetWrok_HttpRequestMgr.Instance.SendRequest(m_pcHttpInfo, successHander, errorHandler);
        }
        // 上传头像
        public static void PostToHttp_UploadHeadImg(Texture2D tex)
        {
            Framework_NetWrok_HttpRequestInfo m_pcHttpInfo = new Framework_NetWrok_HttpRequestInfo()
            {
                Url = Framework_GFConfig.s_szUploadHeadUrl,
                Method = "POST",
            };
            WWWForm m_pcData = new WWWForm();
            // The texture is encoded to PNG bytes and sent as the binary field head. Unity's
            // EncodeToPNG needs a readable texture, so tex must have been created or imported as
            // readable.
            m_pcData.AddBinaryData("head", tex.EncodeToPNG());
            m_pcData.AddField("userid", Common_MainLogic.SelfUser.GameUserID.ToString());
            // sign is the MD5 of the user id text followed directly by GameUserPwd, with no
            // separator. The activity-list and coupon-record requests below build the same value.
            m_pcData.AddField("sign", CUtils.md5(Common_MainLogic.SelfUser.GameUserID.ToString() + Common_MainLogic.SelfUser.GameUserPwd));
            m_pcHttpInfo.wwwForm = m_pcData;
            // On code 1 the reply's data node is wrapped and broadcast as
            // EGame_NotifyUploadHeadImg. Any other code shows the server's msg as a floating tip
            // and broadcasts nothing.
            PostToHttpServer(m_pcHttpInfo,(string data)=> {
                JsonData jd = JsonMapper.ToObject(data);
                int code = int.Parse(jd["code"].ToString());
                if (code == 1)
                {
                    CGameEventData<JsonData> res = new CGameEventData<JsonData>(jd["data"]);
                    Common_GameEvent.BroadCast(EGameEvent.EGame_NotifyUploadHeadImg, res);
                }
                else
                {
                    Common_TipsMgr.Instance.ShowFloatTips(jd["msg"].ToString());
                }
            },null);
        }
        // 获取活动列表
        public static void PostToHttp_GetActiveList()
        {
            // Same signed user-id form as the head upload, without the image. Success broadcasts
            // the data node as EGame_NotifyGetActiveSuccess, and failure shows msg as a floating
            // tip.
            Framework_NetWrok_HttpRequestInfo m_pcHttpInfo = new Framework_NetWrok_HttpRequestInfo()
            {
                Url = Framework_GFConfig.s_szGetActiveListUrl,
                Method = "POST",
            };
            WWWForm m_pcData = new WWWForm();
            m_pcData.AddField("userid", Common_MainLogic.SelfUser.GameUserID.ToString());
            m_pcData.AddField("sign", CUtils.md5(Common_MainLogic.SelfUser.GameUserID.ToString() + Common_MainLogic.SelfUser.GameUserPwd));
            m_pcHttpInfo.wwwForm = m_pcData;
            PostToHttpServer(m_pcHttpInfo, (string data) =>
            {
                JsonData jd = JsonMapper.ToObject(data);
                int code = int.Parse(jd["code"].ToString());
                if (code == 1)
                {
                    Common_GameEvent.BroadCast(EGameEvent.EGame_NotifyGetActiveSuccess, new CGameEventData<JsonData>(jd["data"]));
                }
                else
                {
                    Common_TipsMgr.Instance.ShowFloatTips(jd["msg"].ToString());
                }
            }, null);
        }

        //获取当前app的微信ID并注册
        public static void PostToHttp_GetWxAppIDAndReg()
        {
            // Sends only the application identifier and never reads SelfUser, so it does not
            // depend on a logged-in user. On code 1 the appid inside data goes to the registration
            // call on GameFramework_ECCMgr. Any other code is only logged.
            Framework_NetWrok_HttpRequestInfo m_pcHttpInfo = new Framework_NetWrok_HttpRequestInfo()
            {
                Url = Framework_GFConfig.s_szGetWXAppIDURl,
                Method = "POST",
            };
            WWWForm m_pcData = new WWWForm();
            m_pcData.AddField("package", Application.identifier);
            m_pcHttpInfo.wwwForm = m_pcData;
            PostToHttpServer(m_pcHttpInfo, (string data) =>
            {
                JsonData jd = JsonMapper.ToObject(data);
                int code = int.Parse(jd["code"].ToString());
                if (code == 1)
                {
                    GameFramework_ECCMgr.WeiXin_Registe(jd["data"]["appid"].ToString());
                }
                else
                {
                    Debug.Log("msg：" + jd["msg"].ToString());
                }
            }, null);
        }
        // 获取app分享信息
        public static void PostToHttp_GetShareInfo()
        {
            Framework_NetWrok_HttpRequestInfo m_pcHttpInfo = new Framework_NetWrok_HttpRequestInfo()
            {
                Url = Framework_GFConfig.s_szGetShareInfoURL,
                Method = "POST",
            };
            WWWForm m_pcData = new WWWForm();
            m_pcData.AddField("package", Application.identifier);
            // The code field carries Application.version, and platform carries the runtime
            // platform name as its enum text, such as AndroidPlayer.
            m_pcData.AddField("code", Application.version);             // 1.01 apk标记
            m_pcData.AddField("platform", Application.platform.ToString());   // iPhonePlayer AndroidPlayer 分享的平台
            m_pcHttpInfo.wwwForm = m_pcData;
            PostToHttpServer(m_pcHttpInfo, (string data) =>
            {
                JsonData jd = JsonMapper.ToObject(data);
                // Unlike the other handlers, this one checks no code field. Any reply that parses
                // to a non-null object is broadcast whole as EGame_ShareInfo, so listeners must
                // read code, msg and data themselves.
                if(jd == null)
                {
                    Debug.LogError("PostToHttp_GetShareInfo return Error");
                    return;
                }
                CGameEventData<JsonData> res = new CGameEventData<JsonData>(jd);
                Common_GameEvent.BroadCast(EGameEvent.EGame_ShareInfo, res);
            }, null);
        }

        /// <summary>
        /// bIfGotGold is a mode string, not a flag. "get" claims the reward and is the only mode
        /// that adds action=GotGoldByWatchAdSuccess. "gameplaza" queries the state for the plaza
        /// red dot. Any other value reports a finished ad view.
        /// </summary>
        public static void PostToHttp_WatchAD(string bIfGotGold)
        {
            Framework_NetWrok_HttpRequestInfo m_pcHttpInfo = new Framework_NetWrok_HttpRequestInfo()
            {
                Url = Framework_GFConfig.s_szWatchADUrl,
                Method = "POST",
            };
            WWWForm m_pcData = new WWWForm();
            m_pcData.AddField("userid", Common_MainLogic.SelfUser.GameUserID.ToString());
            if (bIfGotGold == "get")
            {
                m_pcData.AddField("action", "GotGoldByWatchAdSuccess");
            }
            m_pcHttpInfo.wwwForm = m_pcData;
            PostToHttpServer(m_pcHttpInfo, (string data) =>
            {
                JsonData jd = JsonMapper.ToObject(data);
                int code = int.Parse(jd["code"].ToString());
                if (code == 1)
                {
                    string tsStr = jd["msg"].ToString();
                    // The whole reply is cached on GamePlazaInstance. Because the cached value is
                    // this same JsonData object, the TodayWatch and lasttime writes below change
                    // the cached reply itself.
                    GamePlazaInstance.m_pcWatchAdJsonData = jd;
                    // The full-for-today branch is skipped in gameplaza mode, so a plaza query
                    // never shows the tip or forces the counters.
                    if (bIfGotGold != "gameplaza")
                    {
                        if (tsStr == "today is full")
                        {
                            // 今天看完了，改变状态并重新拉取广告状态
                            Common_TipsMgr.Instance.ShowFloatTips("今天广告已经看完了哦！");
                            GamePlazaInstance.bIfShowWheel[eWelfareType.eWelfareType_WatchAD] = false;
                            Common_GameEvent.BroadCast(EGameEvent.EGame_Lucky_Change_ShowWatchAd, new CGameEventData<bool>(false));
                            // Overwriting the cached fields means later readers of
                            // m_pcWatchAdJsonData see TodayWatch 3 and lasttime 0, whatever the
                            // server put in those fields.
                            GamePlazaInstance.m_pcWatchAdJsonData["TodayWatch"] = 3;//当天最大看广告数量为3次
                            GamePlazaInstance.m_pcWatchAdJsonData["lasttime"] = 0;
                        }
                    }
                    // "ok" and "today is full" are different strings, so at most one of these two
                    // blocks runs per reply. Any other msg with code 1 only refreshes the cache.
                    if (tsStr == "ok")
                    {
                        // A claimed reward in get mode hides the watch-ad entry, and an ok reply
                        // in gameplaza mode shows it. Both set bIfShowWheel and broadcast the same
                        // visibility value to listeners.
                        if (bIfGotGold == "get")
                        {
                            //领取当前奖励成功
                            GamePlazaInstance.bIfShowWheel[eWelfareType.eWelfareType_WatchAD] = false;
                            Common_GameEvent.BroadCast(EGameEvent.EGame_Lucky_Change_ShowWatchAd, new CGameEventData<bool>(false));
                        }else if(bIfGotGold == "gameplaza")
                        {
                            //在大厅红包获取当前增加广告红包红点
                            GamePlazaInstance.bIfShowWheel[eWelfareType.eWelfareType_WatchAD] = true;
                            Common_GameEvent.BroadCast(EGameEvent.EGame_Lucky_Change_ShowWatchAd, new CGameEventData<bool>(true));
                        }
                        else
                        {
                            // This branch is the remaining mode, a reported ad view: the billing
                            // call on GameFramework_ECCMgr runs first, then the watch-ad window is
                            // closed.
                            GameFramework_ECCMgr.oppo_video();//计费点
                            //看广告成功
                            Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_WatchAd);
                        }
                    }
                }
                else
                {
                    Debug.Log("msg：" + jd["msg"].ToString());
                }

            }, null);
        }
        // 支付宝支付
        public static void PostToHttp_AlipayPay(int goodsid)
        {
            Framework_NetWrok_HttpRequestInfo m_pcHttpInfo = new Framework_NetWrok_HttpRequestInfo()
            {
                Url = Framework_GFConfig.s_szAlipayPayUrl,
                Method = "POST",
            };
            WWWForm m_pcData = new WWWForm();
            // goodsid uses the integer AddField overload, while userid is sent as text like the
            // other requests.
            m_pcData.AddField("goodsid", goodsid);
            m_pcData.AddField("userid", Common_MainLogic.SelfUser.GameUserID.ToString());
            m_pcHttpInfo.wwwForm = m_pcData;
            PostToHttpServer(m_pcHttpInfo, (string data) =>
            {
                // The reply is not parsed as JSON. Only a null body is treated as a failed order.
                // Any other body, an empty string included, is passed raw to the payment call on
                // GameFramework_ECCMgr.
                if(data == null)
                {
                    Common_TipsMgr.Instance.ShowFloatTips("订单获取失败，请重新发起");
                    return;
                }
                GameFramework_ECCMgr.AliPay(data);
            }, null);
        }

        //渠道支付
        public static void PostToHttp_QudaoSDKPay(WWWForm wWWForm,ShopItemiInfo shopItemiInfo,string Qudao)
        {
            // The caller builds the whole form, so this method adds no user id or sign itself.
            // shopItemiInfo and Qudao are never sent; the closure captures them and returns them
            // with the server's payid.
            PostToHttpServer(new Framework_NetWrok_HttpRequestInfo
            {
                Url = Framework_GFConfig.s_szQudaoSdkPayUrl,
                Method = "POST",
                wwwForm = wWWForm,
            }, (string data) =>
            {
                JsonData jd = new JsonData();
                jd = JsonMapper.ToObject(data);
                int code = int.Parse(jd["code"].ToString());
                if (code == 1)
                {
                    // payid is read from data and parsed as int. The event then carries the chosen
                    // item, that id and the channel string together, so a listener can match the
                    // server record to the purchase.
                    int PayID = int.Parse(jd["data"]["payid"].ToString());
                    CGameEventData_PayIDShopItem data_PayIDShopItem = new CGameEventData_PayIDShopItem();
                    data_PayIDShopItem.ShopItemInfo = shopItemiInfo;
                    data_PayIDShopItem.RecordPayID = PayID;
                    data_PayIDShopItem.Qudao = Qudao;
                    Common_GameEvent.BroadCast(EGameEvent.EGame_NotifyQudaoSDKPayInfo, data_PayIDShopItem);
                }
                else
                {
                    Debug.Log("QuickPay msg：" + jd["msg"].ToString());
                }
            }, null);
        }

        // 要求链接服务器，告诉已经充值了
        public static void PostToHttp_YYBSDKPay(WWWForm wWWForm)
        {
            // Again the caller builds the form. Success only shows a recharge tip and broadcasts
            // nothing, so no balance or item state changes in this method.
            PostToHttpServer(new Framework_NetWrok_HttpRequestInfo
            {
                Url = Framework_GFConfig.s_szYYBSdkPayUrl,
                Method = "POST",
                wwwForm = wWWForm,
            }, (string data) =>
            {
                JsonData jd = JsonMapper.ToObject(data);
                int code = int.Parse(jd["code"].ToString());
                if (code == 1)
                {
                    Common_TipsMgr.Instance.ShowFloatTips("充值成功");
                }
                else
                {
                    Debug.Log("msg：" + jd["msg"].ToString());
                }
            }, null);
        }

        //合作方发送消息
        public static void PostToHttp_TGYInfo(string text)
        {
            // Sends the user id and the free text as content, with no sign. Success shows a
            // confirmation tip, and failure is only logged.
            Framework_NetWrok_HttpRequestInfo m_pcHttpInfo = new Framework_NetWrok_HttpRequestInfo()
            {
                Url = Framework_GFConfig.s_szTGYInfoUrl,
                Method = "POST",
            };
            WWWForm m_pcData = new WWWForm();
            m_pcData.AddField("userid", Common_MainLogic.SelfUser.GameUserID.ToString());
            m_pcData.AddField("content", text);
            m_pcHttpInfo.wwwForm = m_pcData;
            PostToHttpServer(m_pcHttpInfo, (string data) =>
            {
                JsonData jd = JsonMapper.ToObject(data);
                int code = int.Parse(jd["code"].ToString());
                if (code == 1)
                {
                    Common_TipsMgr.Instance.ShowFloatTips("提交成功，我们将会很快和您取得联系！");
                }
                else
                {
                    Debug.Log("msg：" + jd["msg"].ToString());
                }
            }, null);
        }

        //优惠券兑换
        public static void PostToHttp_CouponSwap(int CouponID,int Num,string Address)
        {
            Framework_NetWrok_HttpRequestInfo m_pcHttpInfo = new Framework_NetWrok_HttpRequestInfo()
            {
                Url = Framework_GFConfig.s_szCouponSwapUrl,
                Method = "POST",
            };
            WWWForm m_pcData = new WWWForm();
            m_pcData.AddField("userid", Common_MainLogic.SelfUser.GameUserID.ToString());
            m_pcData.AddField("CouponID", CouponID.ToString());
            m_pcData.AddField("CouponNum", Num.ToString());
            // Address.ToString() is called on a string argument, so Address must not be null when
            // this runs.
            m_pcData.AddField("Address", Address.ToString());
            // This sign adds the coupon id and count to the usual id-plus-password text. For
            // example, CouponID 5 and Num 2 append "52" before hashing, which ties the signature
            // to the quantity requested.
            m_pcData.AddField("sign", CUtils.md5(Common_MainLogic.SelfUser.GameUserID.ToString() + Common_MainLogic.SelfUser.GameUserPwd + CouponID.ToString() + Num.ToString()));
            m_pcHttpInfo.wwwForm = m_pcData;
            PostToHttpServer(m_pcHttpInfo, (string data) =>
            {
                JsonData jd = JsonMapper.ToObject(data);
                int code = int.Parse(jd["code"].ToString());
                // Both outcomes surface the server's msg. Success sends it wrapped in StringData
                // through EGame_CouponSwapTips, and failure shows it as a floating tip.
                if (code == 1)
                {
                    StringData tsData = new StringData(jd["msg"].ToString());
                    Common_GameEvent.BroadCast(EGameEvent.EGame_CouponSwapTips, tsData);
                }
                else
                {
                    Common_TipsMgr.Instance.ShowFloatTips(jd["msg"].ToString());
                }
            }, null);
        }

        //优惠券兑换记录
        public static void PostToHttp_CouponRecord()
        {
            Framework_NetWrok_HttpRequestInfo m_pcHttpInfo = new Framework_NetWrok_HttpRequestInfo()
            {
                Url = Framework_GFConfig.s_szCouponRecordUrl,
                Method = "POST",
            };
            WWWForm m_pcData = new WWWForm();
            m_pcData.AddField("userid", Common_MainLogic.SelfUser.GameUserID.ToString());
            m_pcData.AddField("sign", CUtils.md5(Common_MainLogic.SelfUser.GameUserID.ToString() + Common_MainLogic.SelfUser.GameUserPwd));
            m_pcHttpInfo.wwwForm = m_pcData;
            PostToHttpServer(m_pcHttpInfo, (string data) =>
            {
                JsonData jd = JsonMapper.ToObject(data);
                int code = int.Parse(jd["code"].ToString());
                if (code == 1)
                {
                    // Each element of the data array becomes one CouponRecord, kept in server
                    // order. An empty array still broadcasts an empty list, not null.
                    CGameEventDataList<CouponRecord> tsData = new CGameEventDataList<CouponRecord>();
                    tsData.list = new List<CouponRecord>();
                    for(int i = 0; i < jd["data"].Count; i++)
                    {
                        CouponRecord couponRecord = new CouponRecord();
                        couponRecord.CouponTitle = jd["data"][i]["Title"].ToString();
                        couponRecord.CouponDes = jd["data"][i]["Des"].ToString();
                        couponRecord.CouponRecordID = jd["data"][i]["RecordID"].ToString();
                        // status is parsed as int and cast to CouponRecordStatus without a range
                        // check. A number with no named member becomes an unnamed enum value.
                        couponRecord.CouponStatus = (CouponRecordStatus)int.Parse(jd["data"][i]["status"].ToString());
                        couponRecord.CouponTime = jd["data"][i]["time"].ToString();
                        couponRecord.CouponImg = jd["data"][i]["Image"].ToString();
                        tsData.list.Add(couponRecord);
                    }
                    Common_GameEvent.BroadCast(EGameEvent.EGame_CouponRecord, tsData);
                }
                else
                {
                    Common_TipsMgr.Instance.ShowFloatTips(jd["msg"].ToString());
                }
            }, null);
        }

        //获取优惠券列表
        public static void PostToHttp_CouponItemList()
        {
            Framework_NetWrok_HttpRequestInfo m_pcHttpInfo = new Framework_NetWrok_HttpRequestInfo()
            {
                Url = Framework_GFConfig.s_szCouponItemUrl,
                Method = "POST",
            };
            WWWForm m_pcData = new WWWForm();
            // Only the user id is sent here, without the sign field the coupon swap and record
            // requests include.
            m_pcData.AddField("userid", Common_MainLogic.SelfUser.GameUserID.ToString());
            m_pcHttpInfo.wwwForm = m_pcData;
            PostToHttpServer(m_pcHttpInfo, (string data) =>
            {
                JsonData jd = JsonMapper.ToObject(data);
                int code = int.Parse(jd["code"].ToString());
                if (code == 1)
                {
                    // The static CouponItemList is replaced with a new dictionary on each
                    // successful reply, not cleared in place. Code holding the old dictionary
                    // keeps the previous contents.
                    CouponItemList = new Dictionary<CouponEffect, List<CouponItem>>();
                    // Each integer from CouponEffect_Coupon to CouponEffect_UnknowGoods gets an
                    // empty list first, so any effect in that range can be indexed even when no
                    // item has it. An item whose Effect lies outside the range finds no key, and
                    // the indexer throws.
                    for(int i = (int)CouponEffect.CouponEffect_Coupon; i <= (int)CouponEffect.CouponEffect_UnknowGoods; i++)
                    {
                        CouponItemList[(CouponEffect)i] = new List<CouponItem>();
                    }
                    for (int i = 0; i < jd["data"].Count; i++)
                    {
                        CouponItem item = new CouponItem();
                        item.CouponID = int.Parse(jd["data"][i]["id"].ToString());
                        item.CouponTitle = jd["data"][i]["Title"].ToString();
                        item.CouponDes = jd["data"][i]["Des"].ToString();
                        item.CouponImg = jd["data"][i]["Image"].ToString();
                        item.CouponPrice = int.Parse(jd["data"][i]["Price"].ToString());
                        item.CouponNum = int.Parse(jd["data"][i]["Num"].ToString());
                        item.CouponNumLimit = int.Parse(jd["data"][i]["LimitNum"].ToString());
                        item.CouponNumYihuan = int.Parse(jd["data"][i]["Yihuan"].ToString());
                        item.CouponEffectType = (CouponEffect)int.Parse(jd["data"][i]["Effect"].ToString());
                        item.CouponEffectVal1 = int.Parse(jd["data"][i]["Effect_Val1"].ToString());
                        item.CouponEffectVal2 = int.Parse(jd["data"][i]["Effect_Val2"].ToString());
                        // Items are grouped by effect type in server order. A failure code leaves
                        // the previous CouponItemList untouched, because the new dictionary is
                        // built only on code 1.
                        CouponItemList[item.CouponEffectType].Add(item);
                    }
                    // The event carries null. The parsed items can be reached only through
                    // CouponItemList.
                    Common_GameEvent.BroadCast(EGameEvent.EGame_CouponList, null);
                }
                else
                {
                    Debug.Log("msg：" + jd["msg"].ToString());
                }
            }, null);
        }
        #endregion
        // SocketHandler
        protected void SocketHandler_Msg(CWebSocketEvent sThisEvent)
        {
            CMsg pcGameMsg = sThisEvent.cMsg;
            // The message is queued with the message manager before local dispatch. The heartbeat
            // counter below is cleared only after HandleMsg has returned.
            Framework_Singleton<Framework_MessageMgr>.Instance.AddNetMessage(pcGameMsg);
            this.HandleMsg(pcGameMsg);
            // 收到大厅消息，自增的心跳保持消息数置零
            m_n32HeartBeatPostNum = 0;
        }
        // 服务器消息分发
        internal int HandleMsg(CMsg pcMsg)
        {
            // The protocol id is read first, before any handler reads the body, so each OnMsg_
            // handler starts at the payload.
            int n32ProtocalID = pcMsg.GetProtocalID();
            Debug.LogWarning("HandleMsg:" + n32ProtocalID);
            // Every incoming message, whatever its id, stops all timers and closes the static tip
            // before routing. Any message therefore ends every pending timer, not only the one it
            // answers.
            Common_TimerMgr.Instance.StopAllTimerEvent();
            Common_TipsMgr.Instance.CloseStaticTips();
            // Ids with a case here are consumed locally, and each handler reads the rest of the
            // message body itself. Ids with no case fall to default and are rebroadcast for
            // listeners elsewhere.
            switch (n32ProtocalID)
            {
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_AskRet:
                    this.OnMsg_NotifyAskFail(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyCSUserInfo:
                    this.OnMsg_NotifyCSUserInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGamePlazaInfo:
                    this.OnMsg_NotifyGamePlazaBaseInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_AskCreateRoomRet:
                    this.OnMsg_AskCreateRoomRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyWaitQuickBegin:
                    this.OnMsg_NotifyWaitQuickBegin(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_AskRankingRet:
                    this.OnMsg_AskRankingRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_AskUserInfoRet:
                    this.OnMsg_AskUserInfoRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_AskSignRecordRet:
                    this.OnMsg_AskSignRecordRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_AskSignRet:
                    this.OnMsg_AskSignRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_AskWheelOfFortuneInfoRet:
                    this.OnMsg_AskWheelOfFortuneInfoRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_AskRollWheelOfFortuneRet:
                    this.OnMsg_AskRollWheelOfFortuneRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_AskTreasureInfoRet:
                    this.OnMsg_AskTreasureInfoRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGoldChange:
                    this.OnMsg_NotifyGoldChange(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyDiamondChange:
                    this.OnMsg_NotifyDiamondChange(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_AskMonthCardInfoRet:
                    this.OnMsg_AskMonthCardInfoRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyActivityShareInfo:
                    this.OnMsg_NotifyActivityShareInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameRoundRecord:
                    this.OnMsg_NotifyGameRoundRecord(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyMailList:
                    this.OnMsg_NotifyMailList(pcMsg);
                    break;
                //CS -> 大厅的消息
                case  (int)EMsgToGCFromCS.eMsgToGCFromCS_AskCheckEnterGameHallRet:
                    this.OnMsg_AskCheckEnterGameHallRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyQuickBeginWaitResult:
                    this.OnMsg_NotifyQuickBeginWaitResult(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyCurGameHallID:
                    this.OnMsg_NotifyCurGameHallID(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyCurGameRoomID:
                    this.OnMsg_NotifyCurGameRoomID(pcMsg); 
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGoldRoomKindList:
                    this.OnMsg_NotifyGoldRoomKindList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyBackToGamePlazaBeacuseOfGSFail:
                    this.OnMsg_NotifyBackToGamePlazaBeacuseOfGSFail(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyRankingList:
                    this.OnMsg_NotifyRankingList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserTasklist:
                    this.OnMsg_NotifyGameUserTasklist(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserTaskData:
                    this.OnMsg_NotifyGameUserTaskData(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyBroadcastInfo:
                    this.OnMsg_NotifyBroadcastInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGcFromCS_NotifyGameKindBaseInfo:
                    this.OnMsg_NotifyGameKindBaseInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserBaseBattleRecord:
                    this.OnMsg_NotifyGameUserBaseBattleRecord(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_AskOrderRet:
                    this.OnMsg_AskOrderRetInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyFriendInfoRet:
                    this.OnMsg__NotifyFriendInfoRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyFriendsGameRecord:
                    this.OnMsg_eMsgToGCFromCS_NotifyFriendsRecord(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserAlmsBaseInfo:
                    this.OnMsg_eMsgToGCFromCS_NotifyGameUserAlmsBaseInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserAlms:
                    this.OnMsg_eMsgToGCFromCS_NotifyGameUserAlms(pcMsg);
                    break;

                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGolbalRankList:
                    this.OnMsg__NotifyGolbalRankList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyActiveFriendsList:
                    this.OnMsg_NotifyActiveFriendsList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_InviteForFriendsRoom:
                    this.OnMsg_InviteForFriendsRoom(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyReviewInfo:
                    this.OnMsg_NotifyReviewInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyConnectClose:
                    this.OnMsg_NotifyConnectClose(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyChangeGameUserInfo:
                    this.OnMsg_NotifyChangeGameUserInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyBankRecord:
                    this.OnMsg_NotifyBankRecord(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserFriendListRet:
                    this.OnMsg_NotifyFriendList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_ResearchGameUserRet:
                    this.OnMsg_NotifyResearchGameUserRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyApplyFriendList:
                    this.OnMsg_NotifyApplyFriendList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyFriendApplicationRecord:
                    this.OnMsg_NotifyFriendApplicationRecord(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserBankOperatingRet:
                    this.OnMsg_NotifyGameUserBankOperatingRet(pcMsg);
                    break;

                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGoldGameRoomTemplateList:
                    this.OnMsg_NotifyGoldGameRoomTemplateList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameRoomNumByTemplateID:
                    this.OnMsg_NotifyGameRoomNumByTemplateID(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifySetBankPwdRet:
                    this.OnMsg_NotifySetBankPwdRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyBindingAgentGameUserRet:
                    this.OnMsg_NotifyBindingAgentGameUserRet(pcMsg);
                    break;

                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserRedPacketRecord:
                    this.OnMsg_NotifyGameUserRedPacketRecord(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyChangeGameUserPwdRet:
                    this.OnMsg_NotifyChangeGameUserPwdRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyEveryDayRedPacketInfo:
                    this.OnMsg_NotifyEveryDayRedPacketInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyAwardEveryDayRedPacketRet:
                    this.OnMsg_NotifyAwardEveryDayRedPacketRet(pcMsg);
                    break;

                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserWellPanelInfo:
                    this.OnMsg_NotifyGameUserWellPanelInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserAwardWellPanelPriceRet:
                    this.OnMsg_NotifyGameUserAwardWellPanelPriceRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifySendVerificationCode:
                    this.OnMsg_NotifySendVerificationCode(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyShopItemList:
                    this.OnMsg_NotifyShopItemList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyRoomCardChange:
                    this.OnMsg_NotifyRoomCardChange(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGCRegister:
                    this.OnMsg_NotifyGCRegister(pcMsg);
                    break;

                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyFriendApplicationNum:
                    this.OnMsg_NotifyFriendApplicationNum(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyPingRet:
                    this.OnMsg_NotifyPingRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserSendRedPacketRet:
                    this.OnMsg_NotifyGameUserSendRedPacketRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyShowGeneralizePanelRet:
                    this.OnMsg_NotifyShowGeneralizePanelRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyCheckGameUserExist:
                    this.OnMsg_NotifyCheckGameUserExist(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGCChangeHeadIconNoRet:
                    this.OnMsg_NotifyGCChangeHeadIconNoRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyQRCode:
                    this.OnMsg_NotifyQRCode(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyVIPRechargeWeiXinID:
                    this.OnMsg_NotifyVIPRechargeWeiXinID(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserGameRoomList:
                    this.OnMsg_NotifyGameUserGameRoomList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyWeiXinPrepayInfo:
                    this.OnMsg_NotifyWeiXinPrepayInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyPurchaseSuccess:
                    this.OnMsg_NotifyPurchaseSuccess(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyCurGameRoomTemeplateID:
                    this.OnMsg_NotifyCurGameRoomTemeplateID(pcMsg);
                    break;


                case (int)EMsgToGCFromCS.eMsgToCSFromGC_NotifyGameUserClubList:
                    this.OnMsg_NotifyGameUserClubList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGcFromfCS_NotifyMyClubApplicationRecord:
                    this.OnMsg_NotifyMyClubApplicationRecord(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToCSFromGS_NotifyClubRecord:
                    this.OnMsg_NotifyClubRecord(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToCSFromGS_NotifyClubWarSituationOnThatDay:
                    this.OnMsg_NotifyClubWarSituationOnThatDay(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToCSFromCS_NotifyClubThisFloorConsumeRoomCard:
                    this.OnMsg_NotifyClubThisFloorConsumeRoomCard(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToCSFromGS_NotifyClubEachBattleSituation:
                    this.OnMsg_NotifyClubEachBattleSituation(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToCSFromGS_NotifyClubRankingList:
                    this.OnMsg_NotifyClubRankingList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGcFromfCS_NotifyClubMemberInfo:
                    this.OnMsg_NotifyViewClubMembers(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGcFromfCS_NotifyApprovalMemberRecord:
                    this.OnMsg_NotifyApprovalMembersRecord(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToCSFromGS_NotifyMembersLoginStatus:
                    this.OnMsg_NotifyMembersLoginStatus(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToCSFromGS_NotifyCurrentFloorGameRoomRuleTemplate:
                    this.OnMsg_NotifyCurrentFloorGameRoomRuleTemplate(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyClubGameRoomCardChange:
                    this.OnMsg_NotifyClubGameRoomCardChange(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGcFromfCS_NotifyClubInfo:
                    this.OnMsg_NotifyClubInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGcFromfCS_NotifyClubFloorInfo:
                    this.OnMsg_NotifyClubFloorInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGcFromfCS_NotifyClubMmeberPositionChange:
                    this.OnMsg_NotifyClubMmeberPositionChange(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGcFromfCS_NotifyGameUserEnterClubTable:
                    this.OnMsg_NotifyGameUserEnterClubTable(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGcFromfCS_NotifyGameUserLeaveClubTable:
                    this.OnMsg_NotifyGameUserLeaveClubTable(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyClubTalbeGameRule:
                    this.OnMsg_NotifyClubTalbeGameRule(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGcFromfCS_NotifyEnterGameRoomRet:
                    this.OnMsg_NotifyEnterGameRoomRet(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToCSFromGS_NotifyClubRoomCardChangeRecord:
                    this.OnMsg_NotifyClubRoomCardChangeRecord(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotfyClubRoomStateChange:
                    this.OnMsg_NotfyClubRoomStateChange(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToCSFromGC_NotfyDissolutionClubSituation:
                    this.OnMsg_NotfyDissolutionClubSituation(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotfyClubGameBattleRecord:     //发牌的数据记录
                    this.OnMsg_NotfyClubGameBattleRecord(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotfyClubGameBattleRoundList:  //返回俱乐部一局的圈数详情
                    this.OnMsg_NotfyClubGameBattleRoundList(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotfyClubOpenFloor:     //通知楼层开启  
                    this.OnMsg_NotfyClubOpenFloor(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotfyKnapsackInfo:  //通知背包道具
                    this.OnMsg_NotfyKnapsackInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotfyCollectionInfo:  //通知收藏道具
                    this.OnMsg_NotfyCollectionInfo(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyCouponChange:  //通知优惠券
                    this.OnMsg_NotifyCouponChange(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_MailNtf: //邮件列表
                    this.OnMsg_MailNtf(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_MailOpAck: //邮件操作返回
                    this.OnMsg_MailOpAck(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyMagicExpression:  //同桌魔法表情
                    this.OnMsg_NotifyMagicExpression(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyUseItem:     //使用背包物品
                    this.OnMsg_NotifyUseItem(pcMsg);
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_NotifyPayment:      //接受充值  
                    this.OnMsg_NotifyPayment(pcMsg);
                    break;
                // These two ids have cases only so they skip the default rebroadcast. Their
                // payload is never read.
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_GameUserNotifyFriendGameID:
                    break;
                case (int)EMsgToGCFromCS.eMsgToGCFromCS_GameUserNotifyGiveGameCurrencyResult:
                    break;
                default:
                    {
                        // Unmatched messages are passed on whole through CGameEvent, a different
                        // broadcaster from Common_GameEvent used elsewhere in this file.
                        CGameEvent.Broadcast(EGameEvent.EGame_RealRecvProtocalMsgFromGameSvr, pcMsg);
                    }
                    break;
            }
            // The return value is always 0 and carries no status.
            return 0;
        }
        #region 背包和收藏

        //通知背包道具
        private void OnMsg_NotfyKnapsackInfo(CMsg pcMsg)
        {
            // Each push replaces the commodity bag. The dictionary is cleared before any entry is
            // added, so a count of 0 leaves it empty and still raises the update event.
            int num = pcMsg.GetInt32();
            Debug.Log("OnMsg_NotfyKnapsackInfo num:" + num);
            m_pcPackItem[(int)ShopItemTypeID.ShopItemTypeID_Commodity].Clear(); //每次推送全部覆盖
            if (num > 0)
            {
                {
                    for (int i = 0; i < num; i++)
                    {
                        var item = new PackItem();
                        item.duration = 0;
                        // Each entry is two Int32 values, id then count. Both are read for every
                        // entry, even one filtered out below, which keeps the read position
                        // aligned with the next entry.
                        item.id = item.itemid = pcMsg.GetInt32();
                        item.num = pcMsg.GetInt32();
                        // description is the count followed by 个, so a count of 5 becomes 5个.
                        // duration is always 0 for bag items.
                        item.description = item.num.ToString() + "个";
                        // The five listed item types are read but kept out of the bag dictionary.
                        // For the rest, Dictionary.Add throws if one push carries the same id
                        // twice.
                        if (item.itemid != (int)PackItemType.ePackItemType_FREEZE &&
                            item.itemid != (int)PackItemType.ePackItemType_BLEED &&
                            item.itemid != (int)PackItemType.ePackItemType_DOUBLE &&
                            item.itemid != (int)PackItemType.ePackItemType_ZOONING &&
                            item.itemid != (int)PackItemType.ePackItemType_REMOVECARD)
                        {
                            m_pcPackItem[(int)ShopItemTypeID.ShopItemTypeID_Commodity].Add(item.id, item);
                        }

                    }
                }
            }
            Common_GameEvent.BroadCast(EGameEvent.EGameEvent_KnapsackUpdate, null);
        }


        //通知收藏道具,同时会通知Y角色id
        private void OnMsg_NotfyCollectionInfo(CMsg pcMsg)
        {

            int num = pcMsg.GetInt32();
            Debug.Log("OnMsg_NotfyCollectionInfo num:" + num);
            // Only indexes 1 to 3 of m_pcPackItem are emptied here. Those are then refilled from
            // this message alone.
            for (int i = 1; i <= 3; i++)
            {
                m_pcPackItem[i].Clear();//每次推送全部覆盖
            }
            for (int i = 0; i < num; i++)
            {
                // Each entry starts with a boolean. When it is true, the entry's three Int32
                // fields are read and discarded, so the next entry begins at the right position.
                if (pcMsg.GetBoolean())
                {
                    pcMsg.GetInt32();
                    pcMsg.GetInt32();
                    pcMsg.GetInt32();
                    continue; //是否过期,不处理
                }
                PackItem item = new PackItem();
                // A kept entry is id, then duration in seconds, then a third Int32 that is read
                // and ignored.
                item.id = pcMsg.GetInt32();
                item.duration = pcMsg.GetInt32();
                pcMsg.GetInt32(); //过期的时候是0
                // Item 1 is dropped when Sex is 0, and item 2 when Sex is 1. Any other Sex value
                // keeps both items.
                if(item.id == 1 && SelfUser.Sex == 0)//1是男性大佬，0男性
                {
                    continue; //男性不显示红粉佳人
                }
                if (item.id == 2 && SelfUser.Sex == 1)//1是男性大佬
                {
                    continue; //女性不显示喜羊羊大佬
                }
                item.num = 1;
                // Worked durations: 0 gives 永久. 1800 gives 约30分钟. 5400 gives day 0 and hour 1,
                // then (5400-3600)/60 = 30, so 1小时 30分钟. 90000 gives day 1 and (90000-86400)/3600
                // = 1, so 1天1小时, dropping any leftover minutes.
                if (item.duration == 0) //永久
                {
                    item.description = "永久";
                }
                else if (item.duration < 3600)
                {
                    // Below one hour only whole minutes are shown, rounded down, so a duration of
                    // 59 seconds reads 约0分钟.
                    item.description = "约" + (Math.Floor((double)item.duration / 60)).ToString() + "分钟";
                }
                else
                {
                    // day is whole days, rounded down. When it is 0, the duration is between one
                    // hour and one day, so the hours-and-minutes form is used instead.
                    int day = (int)Math.Floor((double)item.duration / (24 * 3600));
                    if (day > 0)
                    {
                        item.description = day.ToString() + "天" + Math.Floor((double)(item.duration - (day * 24 * 3600)) / 3600).ToString() + "小时";
                    }
                    else
                    {
                        int hour = (int)Math.Floor((double)(item.duration) / 3600);
                        item.description = hour.ToString() + "小时 " + Math.Floor((double)(item.duration - (hour * 3600)) / 60).ToString() + "分钟";
                    }
                }
                // itemid is derived from the collection id by CollectionIDToItemId, while id keeps
                // the collection id used as the dictionary key.
                item.itemid = CollectionIDToItemId(item.id);
                // The target slot is the INT_Type column of the CollectionInfo row for this id.
                // Every id must have a row there, and its INT_Type must parse to a valid index
                // into m_pcPackItem.
                string type = CollectionInfo[item.id.ToString()]["INT_Type"]; //道具csv配置表
                // Negative durations still get a description but are never stored. A repeated id
                // keeps its first entry and ignores later ones.
                if (item.duration >= 0 && !m_pcPackItem[int.Parse(type)].ContainsKey(item.id))
                {
                    m_pcPackItem[int.Parse(type)].Add(item.id, item);
                }

            }
            //当前收藏Y角色，包括背景，角色，牌桌
            num = pcMsg.GetInt32();
            // Each id in this second section is looked up in CollectionInfo, and its type decides
            // whether it sets RoleModel, BackGroundModel or TableModel. Ids of any other type are
            // read and ignored. If two ids of one type arrive, the later one wins.
            for (int i = 0; i < num; i++)
            {
                int cur = pcMsg.GetInt32();
                switch ((ShopItemTypeID)int.Parse(CollectionInfo[cur.ToString()]["INT_Type"]))
                {
                    case ShopItemTypeID.ShopItemTypeID_Juse:
                        {
                            SelfUser.RoleModel = cur;
                            break;
                        }
                    case ShopItemTypeID.ShopItemTypeID_Background:
                        {
                            SelfUser.BackGroundModel = cur;
                            break;
                        }
                    case ShopItemTypeID.ShopItemTypeID_Table:
                        {
                            SelfUser.TableModel = cur;
                            break;
                        }

                }
            }
            // The same EGameEvent_KnapsackUpdate event as the bag message is raised with a null
            // payload, so listeners cannot tell from the event which push arrived.
            Common_GameEvent.BroadCast(EGameEvent.EGameEvent_KnapsackUpdate, null);

        }
        #endregion
    }
}
