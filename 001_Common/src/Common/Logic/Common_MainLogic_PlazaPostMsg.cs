/*
 * Decodes a few server notifications and builds the client's outgoing requests for the shared main
 * logic, which is a MonoBehaviour. Each OnMsg_ handler reads fields from a CMsg in a fixed order,
 * then updates shared state such as PackListItem or SelfUser. Most then broadcast the result
 * through Common_GameEvent; the WeiXin prepay handler starts a payment instead. Each PostMsgToCS_
 * method makes a CMsg, sets its protocol ID and appends fields in the exact order the receiver
 * reads them, then hands it to PostMsgToServer. The login requests share three pieces of state:
 * SelfUser.IfThirdpartyLogin, m_bPendingLogin and, when PostMsgToServer returns -999998,
 * m_cLoginData together with a Connect(null) call.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.Text;
using Framework;
using GamePlaza.Logic;

namespace Common.Logic
{
    public abstract partial class Common_MainLogic : MonoBehaviour
    {
        #region Msg Handle Func

        /// <summary>
        /// Reads one chat-type byte, then reads a different set of fields for each type.
        /// Magic-expression and expression notices go out as one uint list whose first entry is
        /// always the type. Chat and speech notices are broadcast with their own payload objects
        /// and return early. Any other type falls through and is broadcast as a list that holds
        /// only the type. Always returns 0.
        /// </summary>
        private int OnMsg_NotifyMagicExpression(CMsg pcMsg)
        {
            // The first byte picks the branch below, so it must be read before any other field.
            EGameChatType n8ChatType = (EGameChatType)pcMsg.GetByte();

            // The list layout is [type, then type-specific ids]. Listeners read entries by
            // position, so the order of the Add calls must stay as it is.
            CGameEventDataList<uint> data = new CGameEventDataList<uint>();
            data.list = new List<uint>();
            data.list.Add((uint)n8ChatType);
            if (n8ChatType == EGameChatType.eGameChatType_MagicExpression)
            {
                // Reads sender, receiver and template ID in that order. They are added to the list
                // in a different order, shown below.
                uint un32SenderID = pcMsg.GetUInt32();
                uint un32ReceiverID = pcMsg.GetUInt32();
                uint un32MagicExpressionTempID = pcMsg.GetUInt32();


                // Each key is checked before indexing, and the count must be above zero, so a
                // missing entry or an empty stack is left alone and the count never drops below
                // zero here. Receiving a magic expression uses up one unit of entry [4][16].
                if (PackListItem.ContainsKey(4) && PackListItem[4].ContainsKey(16) && PackListItem[4][16].num > 0)
                {
                    PackListItem[4][16].num -= 1;


                    // The Umeng analytics call runs only on Android and iOS players. It reports
                    // one use under "16", the same key that was just decremented.
                    if (Application.platform == RuntimePlatform.Android ||
                        Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        Umeng.GA.Use("16", 1, 0);
                    }
                }

                // Resulting list for a magic expression: [type, templateID, senderID, receiverID].
                // The template ID comes second even though it was read third.
                data.list.Add(un32MagicExpressionTempID);
                data.list.Add(un32SenderID);
                data.list.Add(un32ReceiverID);
            }
            else if (n8ChatType == EGameChatType.eGameChatType_Expression)
            {
                // Expression notices carry the expression ID before the sender, and the list keeps
                // that order: [type, expressionID, senderID].
                uint un32ExpressionID = pcMsg.GetUInt32();
                uint un32SenderID = pcMsg.GetUInt32();

                data.list.Add(un32ExpressionID);
                data.list.Add(un32SenderID);
            }
            else if (n8ChatType == EGameChatType.eGameChatType_Chat)
            {
                // Chat notices carry an index, the sender's user ID and a length-prefixed string.
                // The length is read as Int32 and cast to uint before it is passed to GetString.
                uint n32idx = pcMsg.GetUInt32();
                uint un32UserID = pcMsg.GetUInt32();

                uint n32Length = (uint)pcMsg.GetInt32();
                string chatString = pcMsg.GetString(n32Length, Encoding.UTF8, Encoding.Unicode);
                ChatData chatdata = new ChatData();
                chatdata.n32idx = n32idx;
                chatdata.un32UserID = un32UserID;
                chatdata.msg = chatString;
                // Chat goes out as a ChatData object on its own event rather than as the uint
                // list, which is why this branch returns before the shared broadcast at the end.
                Common_GameEvent.BroadCast((int)EGamePlazaEvent.eGamePlazaEvent_NotifyCommonChat, chatdata);
                return 0;
            }
            else if (n8ChatType == EGameChatType.eGameChatType_Speek)
            {
                uint un32UserID = pcMsg.GetUInt32();


                // The length on the wire is read as a byte count for the float payload.
                uint length = pcMsg.GetUInt32();

                // Divides by 4 to turn bytes into floats. For example, 400 bytes gives 100 floats.
                // Integer division drops any remainder, so a value of 10 gives 2 floats and the
                // last 2 bytes are not read.
                length = length / 4;

                float[] data1 = new float[length];

                // Reads exactly 'length' floats in sequence into the new array, which was sized
                // from the same value.
                for (uint i = 0; i < length; i++)
                {
                    data1[i] = pcMsg.GetFloat();
                }

                var speekData = new SpeekData();
                speekData.un32UserID = un32UserID;
                // n32StrLen holds the float count after the division, not the byte count that came
                // over the wire.
                speekData.n32StrLen = length;
                speekData.pData = data1;
                // Speech data has its own event and returns early, as chat does.
                Common_GameEvent.BroadCast((int)EGamePlazaEvent.eGamePlazaEvent_NotifyCommonSpeek, speekData);
                return 0;
            }


            // Reached only for magic-expression, expression and unrecognised types, each with the
            // list built above.
            Common_GameEvent.BroadCast((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMagicExpression, data);
            return 0;
        }

        /// <summary>
        /// Reads a template ID and a quantity, deducts the quantity from the matching entry under
        /// key 4 when that entry exists, and broadcasts [tempId, num] either way.
        /// </summary>
        private int OnMsg_NotifyUseItem(CMsg pcMsg)
        {
            uint tempId = pcMsg.GetUInt32();
            uint num = pcMsg.GetUInt32();


            CGameEventDataList<uint> data = new CGameEventDataList<uint>();
            data.list = new List<uint>();
            // The event payload is built from the raw message values before any inventory change,
            // so listeners get the used amount, not the remaining count.
            data.list.Add(tempId);
            data.list.Add(num);

            // Only the inner key is checked here. PackListItem[4] is indexed directly, so this
            // handler expects key 4 to be present already.
            if (PackListItem[4].ContainsKey((int)tempId))
            {
                // num arrives as uint and is cast to int for the subtraction.
                PackListItem[4][(int)tempId].num -= (int)num;


                // Clamps to zero when more is used than was held. For example, holding 3 and using
                // 5 gives -2, which is reset to 0.
                if (PackListItem[4][(int)tempId].num < 0)
                {
                    PackListItem[4][(int)tempId].num = 0;
                }

            }


            // The broadcast happens whether or not the item was found in the pack.
            Common_GameEvent.BroadCast((int)EGamePlazaEvent.eGamePlazaEvent_NotifyUseItem, data);
            return 0;
        }

        /// <summary>
        /// The first Int32 is read and thrown away; it has to be read anyway so the position moves
        /// to the total. The second value replaces SelfUser.n32Payment, and a payment event with a
        /// null payload tells listeners to read the new value from SelfUser.
        /// </summary>
        private int OnMsg_NotifyPayment(CMsg pcMsg)
        {
            pcMsg.GetInt32();
            int total = pcMsg.GetInt32();
            SelfUser.n32Payment = total;
            Common_GameEvent.BroadCast((int)EGamePlazaEvent.eGamePlazaEvent_NotifyPayment, null);
            return 0;
        }

        /// <summary>
        /// 处理游戏服务器消息
        /// </summary>
        /// <param name="pcMsg"></param>
        public virtual void HandleMsg_Game(CMsg pcMsg)
        {
        }

        #endregion

        #region Post Msg Func

        /// <summary>
        /// Heartbeat request with no body. 1 &lt;&lt; 4 = 16 is the value given to CMsg. It returns
        /// PostMsgToServer's result, while most other senders return 0 whatever happens.
        /// </summary>
        int PostMsgToCS_AskConnectHeartBeat()
        {
            CMsg cMsg = new CMsg(1 << 4);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskConnectHeartBeat);
            // Every sender in this region passes the same trailing arguments (true, 1, 5) to
            // PostMsgToServer.
            return PostMsgToServer(cMsg, true, 1, 5);
        }


        /// <summary>
        /// Sends the rank kind as an int. 1 &lt;&lt; 7 = 128 is the value given to CMsg.
        /// </summary>
        int PostMsgToCS_AskRankingList(ERankKindID eRankKindID)
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskRankingList);
            cMsg.Add((int)eRankKindID);
            this.PostMsgToServer(cMsg, true, 1f, 5f);
            return 0;
        }

        /// <summary>
        /// Request with no body; the protocol ID alone identifies it.
        /// </summary>
        int PostMsgToCS_AskKnapsackInfo()
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskKnapsackInfo);
            this.PostMsgToServer(cMsg, true, 1f, 5f);
            return 0;
        }

        int PostMsgToCS_AskCollectionInfo()
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskCollectionInfo);
            this.PostMsgToServer(cMsg, true, 1f, 5f);
            return 0;
        }

        /// <summary>
        /// Sends the collection id as a single int.
        /// </summary>
        int PostMsgToCS_AskUseCollection(int id)
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskUseCollection);
            cMsg.Add(id);
            this.PostMsgToServer(cMsg, true, 1f, 5f);
            return 0;
        }

        /// <summary>
        /// Despite the method name, the protocol ID used is AskRoomKindList. It returns
        /// PostMsgToServer's result, like the heartbeat.
        /// </summary>
        int PostMsgToCS_AskGoldRoomKindList()
        {
            CMsg cMsg = new CMsg(1 << 4);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskRoomKindList);
            return PostMsgToServer(cMsg, true, 1, 5);
        }

        //发送  Login_SCENE_GS_RET 协议  完成 login login_scene_gs_ret  handle
        protected int PostMsgToCS_AskLogin(string pszUserName, string pszUserPwd, int n32MerchantID, int ProductID)
        {
            // Account login: user name, password, merchant ID and product ID, in that order. The
            // two strings are added with UTF8 given for both encoding arguments. 1 << 8 = 256 is
            // the value given to CMsg.
            CMsg cMsg = new CMsg(1 << 8);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskLogin);
            cMsg.Add(pszUserName, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pszUserPwd, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(n32MerchantID);
            cMsg.Add(ProductID);
            Debug.Log("GamePlaza_MainLogic.PostMsgToCS_AskLogin() pszUserName:" + pszUserName);
            // Marks the session as a non-third-party login before posting. The QQ, WeiXin and
            // ShareSDK paths set this flag to true instead.
            SelfUser.IfThirdpartyLogin = false;
            int result = PostMsgToServer(cMsg, true, 1, 5);
            // When PostMsgToServer returns -999998, the built message is kept in m_cLoginData and
            // Connect(null) is called. The method returns 0 either way.
            if (result == -999998)
            {
                m_cLoginData = cMsg;
                this.Connect(null);
            }
            return 0;
        }


        /// <summary>
        /// Wraps the login object as JSON of the form {"n32ProtocolID": AskLogin, "data": {...}}
        /// and puts that string into a CMsg whose protocol ID is AskFormatMsg. The AskLogin ID
        /// travels inside the JSON instead. It then parses the same string back into a new
        /// CMsgToCSFromGC_AskLogin and logs its user name.
        /// </summary>
        int PostMsgToCS_AskLogin(CMsgToCSFromGC_AskLogin pcMsgObj)
        {

            JsonData pRootNode = new JsonData();
            pRootNode["n32ProtocolID"] = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskLogin;

            JsonData pNode = pcMsgObj.ToJsonData();
            pRootNode["data"] = pNode;

            string jsonstr = pRootNode.ToString();

            Debug.Log("PostMsgToCS_AskLogin() jsonstr:" + jsonstr);
            // The value given to CMsg grows with the JSON text: twice the character count plus 16.
            // For example, a 100-character string gives 216.
            CMsg cMsg = new CMsg(jsonstr.Length * 2 + 16);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskFormatMsg);
            cMsg.Add(jsonstr, Encoding.UTF8, Encoding.UTF8);

            CMsgToCSFromGC_AskLogin newObj = new CMsgToCSFromGC_AskLogin();
            // The parsed root is the whole {"n32ProtocolID", "data"} object, not just the "data"
            // node, and it is passed to FromJsonData as is.
            var jsonTest = JsonMapper.ToObject(jsonstr);
            newObj.FromJsonData(jsonTest);
            Debug.Log("PostMsgToCS_AskLogin() new json data:"+ newObj.pszUserName);
            return 0;
        }

        /// <summary>
        /// Same body as AskRankingList, a single rank-kind int, but with the AskRanking protocol ID
        /// and the value 32 for CMsg.
        /// </summary>
        int PostMsgToCS_AskRanking(ERankKindID eRankKindID)
        {
            CMsg cMsg = new CMsg(32);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskRanking);
            cMsg.Add((int)eRankKindID);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Sends the target user's ID as a uint.
        /// </summary>
        int PostMsgToCS_AskUserInfo(uint u32GameUserID)
        {
            CMsg cMsg = new CMsg(32);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskUserInfo);
            cMsg.Add(u32GameUserID);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The sign-in, wheel-of-fortune, treasure and share-activity requests below have no body.
        /// 1 &lt;&lt; 5 = 32 is the value given to CMsg.
        /// </summary>
        int PostMsgToCS_AskSignRecord()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskSignRecord);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskSign()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskSign);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskWheelOfFortuneInfo()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskWheelOfFortuneInfo);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskRollWheelOfFortune()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskRollWheelOfFortune);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskGotWheelOfFortuneAward()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskGotWheelOfFortuneAward);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskTreasureInfo()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskTreasureInfo);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskTreasureTreeSaveMoney()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskTreasureTreeSaveMoney);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskTreasureTreeWidthdrawMoney()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskTreasureTreeWidthdrawMoney);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The three month-card requests each send the card type as a uint. They differ only in
        /// protocol ID.
        /// </summary>
        int PostMsgToCS_AskMonthCardInfo(EWelfareCardType eWelfareCardType)
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskMonthCardInfo);
            cMsg.Add((uint)eWelfareCardType);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskReceiveMonthCardAward(EWelfareCardType eWelfareCardType)
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskReceiveMonthCardAward);
            cMsg.Add((uint)eWelfareCardType);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskBuyMonthCard(EWelfareCardType eWelfareCardType)
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskBuyMonthCard);
            cMsg.Add((uint)eWelfareCardType);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskActivityInfo_Share()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskActivityInfo_Share);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskApplyList()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskApplyList_FriendNotice);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The three uints must stay in this order, as the receiver reads them positionally.
        /// </summary>
        int PostMsgToCS_AskDeleteFriend(uint OperationID, uint CurGameUserID, uint Contenttype)
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskDeleteFriend);
            cMsg.Add(OperationID);//對方的遊戲UserID
            cMsg.Add(CurGameUserID);//自己的遊戲UserID
            cMsg.Add(Contenttype);//拒絕還是刪除 0是拒絕的
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskActivityAward_Share()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskActivityAward_Share);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The item ID goes before the product ID on the wire, although the parameters list them
        /// the other way round. The pay certificate string comes last.
        /// </summary>
        int PostMsgToCS_AskBuyShopItem(EProductID eProductID, int n32ItemID, int n32ItemNum, EPayCate ePayCate, string cpszPayCertificate)
        {
            CMsg cMsg = new CMsg(1 << 6);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskBuyShopItem);
            cMsg.Add(n32ItemID);
            cMsg.Add((int)eProductID);
            cMsg.Add(n32ItemNum);
            cMsg.Add((int)ePayCate);
            cMsg.Add(cpszPayCertificate, Encoding.UTF8, Encoding.UTF8);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }
        // 苹果内购
        int PostMsgToCS_AskBuyShopItemFromIAP(EProductID eProductID, int n32ItemID, int n32ItemNum, EPayCate ePayCate, string pszTransactionID, string pszReceipt)
        {
            // 512 * 1024 = 524288, sized to hold a large receipt string. The transaction ID and
            // then the receipt follow the same four ints used by AskBuyShopItem.
            CMsg cMsg = new CMsg(512 * 1024);   //上限512K
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskBuyShopItemFromIAP);
            cMsg.Add(n32ItemID);
            cMsg.Add((int)eProductID);
            cMsg.Add(n32ItemNum);
            cMsg.Add((int)ePayCate);
            cMsg.Add(pszTransactionID, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pszReceipt, Encoding.UTF8, Encoding.UTF8);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Longitude then latitude, each as a double.
        /// </summary>
        int PostMsgToCS_AskReportGCPosition(double dLongitude, double dLatitude)
        {
            CMsg cMsg = new CMsg(1 << 6);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskReportGCPosition);
            cMsg.Add(dLongitude);
            cMsg.Add(dLatitude);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskQueryGameRoundRecord()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskQueryGameRoundRecord);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// 1 &lt;&lt; 10 = 1024 bytes of text plus 32 gives 1056 for CMsg.
        /// </summary>
        int PostMsgToCS_AskFeedback(string szFeedbackContent)
        {
            CMsg cMsg = new CMsg((1 << 10) + 32);      //+32
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskFeedback);
            // The length test measures the text in Encoding.Default, the platform's default
            // encoding, even though the string is written below with UTF8 given for both encoding
            // arguments.
            byte[] conentBytes = Encoding.Default.GetBytes(szFeedbackContent);
            // Text longer than 1024 bytes in that encoding is replaced by the decoding of its
            // first 1024 bytes. Shorter text is sent unchanged.
            if (conentBytes.Length > 1024)
            {
                szFeedbackContent = Encoding.Default.GetString(conentBytes, 0, 1024);
            }
            cMsg.Add(szFeedbackContent, Encoding.UTF8, Encoding.UTF8);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskMailInfo()
        {
            CMsg cMsg = new CMsg(1 << 5);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskMailInfo);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The mail ID is a 64-bit unsigned value.
        /// </summary>
        int PostMsgToCS_AskMailAward(ulong un64MailID)
        {
            CMsg cMsg = new CMsg(1 << 6);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskMailAward);
            cMsg.Add(un64MailID);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskEnterGamePlaza()
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskEnterGamePlazzaServer);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Serialises the room rules for the game kind named by pcRule.eGameKindID. pcRule must
        /// actually be the matching CGameKindRule_ subclass, or the cast throws
        /// InvalidCastException. A kind with no case here is still posted, carrying only the
        /// protocol ID.
        /// </summary>
        int PostMsgToCS_AskCreateGameRoom(CGameKindRule pcRule)
        {
            EGameKindID eGameKindID = pcRule.eGameKindID;

            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskCreateGameRoom);

            switch (eGameKindID)
            {
                case EGameKindID.eGameKindID_CQMJ:
                    // Every case starts with the same five fields: kind, play-way ID, pay way,
                    // player count, round count. After that the layout is specific to each kind,
                    // and the order must match what the receiver reads.
                    CGameKindRule_CQMJ rule = (CGameKindRule_CQMJ)pcRule;

                    cMsg.Add((int)rule.eGameKindID);
                    cMsg.Add(rule.n32GamePlayWayID);
                    cMsg.Add((int)rule.eFriendPayWay);
                    // Player and round counts are uint on the rule object but are written as int.
                    // un32MaxTimes is added without a cast, so its own type decides how it is
                    // written.
                    cMsg.Add((int)rule.un32PlayerNum);
                    cMsg.Add((int)rule.un32RoundNum);
                    cMsg.Add(rule.un32MaxTimes);
                    cMsg.Add(rule.bIfZhuangDaHu);
                    cMsg.Add(rule.bIfWZXZ);
                    cMsg.Add(rule.bIfYaoJiTiYong);
                    cMsg.Add(rule.bIfYaoJiLuoDi);
                    cMsg.Add(rule.bIfBaoJiao);
                    cMsg.Add(rule.bIfMaiPai);
                    cMsg.Add(rule.bIf235);
                    cMsg.Add(rule.bIf360);
                    cMsg.Add(rule.bIfHuanSanZhang);
                    cMsg.Add(rule.bIfHuJiaoZhuanYi);
                    cMsg.Add(rule.bIfDaiYaoJiu4Time);
                    cMsg.Add(rule.bIfDuanYaoJiu2Time);
                    cMsg.Add(rule.bIfJiangDui8Time);
                    cMsg.Add(rule.bIfMengQing2Times);
                    cMsg.Add(rule.bIfTianDiHu32Times);
                    cMsg.Add(rule.bIfHaiDiLaoYue2Times);
                    // Enum-valued rules are cast to int. The bool flags above are passed straight
                    // to Add.
                    cMsg.Add((int)rule.eZhiMoTimes);
                    cMsg.Add((int)rule.eDianTangHua);
                    break;
                case EGameKindID.eGameKindID_JLMJ:
                    // The JLMJ layout follows the shared five fields with max times, the GuangGuo
                    // score and the end condition, then its own set of bool flags.
                    CGameKindRule_JLMJ ruleJLMJ = (CGameKindRule_JLMJ)pcRule;
                    cMsg.Add((int)ruleJLMJ.eGameKindID);
                    cMsg.Add(ruleJLMJ.n32GamePlayWayID);
                    cMsg.Add((int)ruleJLMJ.eFriendPayWay);
                    cMsg.Add((int)ruleJLMJ.un32PlayerNum);
                    cMsg.Add((int)ruleJLMJ.un32RoundNum);
                    cMsg.Add(ruleJLMJ.un32MaxTimes);
                    cMsg.Add(ruleJLMJ.un32GuangGuoScore);
                    cMsg.Add((int)ruleJLMJ.eGameRoomEndCondition);
                    cMsg.Add(ruleJLMJ.bIfDianPaoBaoXJia);
                    cMsg.Add(ruleJLMJ.bIfXiaoJiFeiDan);
                    cMsg.Add(ruleJLMJ.bIfYaoJiuDan);
                    cMsg.Add(ruleJLMJ.bIfAnBao);
                    cMsg.Add(ruleJLMJ.bIfKuaiBao);
                    cMsg.Add(ruleJLMJ.bIfYaoJiWanLenBao);
                    cMsg.Add(ruleJLMJ.bIfYaoJiDanDingShanShe);
                    cMsg.Add(ruleJLMJ.bIfBiDuiBi);
                    cMsg.Add(ruleJLMJ.bIfPlayToTheLastCard);
                    cMsg.Add(ruleJLMJ.bIfSouBaYi);
                    cMsg.Add(ruleJLMJ.bIfDaManQuanShu);
                    cMsg.Add(ruleJLMJ.bIfMeiFenJiuTing);
                    break;
                case EGameKindID.eGameKindID_TotalMJ:
                    // TotalMJ is a superset layout. It adds un32CircleNum right after the round
                    // count, then the shared flag block, a run of enum options, the JLMJ-style
                    // fields and the score values.
                    CGameKindRule_TotalMJ rule1 = (CGameKindRule_TotalMJ)pcRule;

                    cMsg.Add((int)rule1.eGameKindID);
                    cMsg.Add(rule1.n32GamePlayWayID);
                    cMsg.Add((int)rule1.eFriendPayWay);
                    cMsg.Add((int)rule1.un32PlayerNum);
                    cMsg.Add((int)rule1.un32RoundNum);
                    // Circle count is the one field that appears only in this layout, placed
                    // between round count and max times.
                    cMsg.Add((int)rule1.un32CircleNum);
                    cMsg.Add(rule1.un32MaxTimes);
                    cMsg.Add(rule1.bIfZhuangDaHu);
                    cMsg.Add(rule1.bIfWZXZ);
                    cMsg.Add(rule1.bIfYaoJiTiYong);
                    cMsg.Add(rule1.bIfYaoJiLuoDi);
                    cMsg.Add(rule1.bIfBaoJiao);
                    cMsg.Add(rule1.bIfMaiPai);
                    cMsg.Add(rule1.bIf235);
                    cMsg.Add(rule1.bIf360);
                    cMsg.Add(rule1.bIfHuanSanZhang);
                    cMsg.Add(rule1.bIfHuJiaoZhuanYi);
                    cMsg.Add(rule1.bIfDaiYaoJiu4Time);
                    cMsg.Add(rule1.bIfDuanYaoJiu2Time);
                    cMsg.Add(rule1.bIfJiangDui8Time);
                    cMsg.Add(rule1.bIfMengQing2Times);
                    cMsg.Add(rule1.bIfTianDiHu32Times);
                    cMsg.Add(rule1.bIfHaiDiLaoYue2Times);
                    cMsg.Add((int)rule1.eZhiMoTimes);
                    // This reads eDianGangHua, whereas the CQMJ case reads eDianTangHua, so the
                    // two rule classes do not share this member name.
                    cMsg.Add((int)rule1.eDianGangHua);
                    cMsg.Add((int)rule1.eLaiPi);
                    cMsg.Add((int)rule1.eKouHuan);
                    cMsg.Add((int)rule1.eBaoCate);
                    cMsg.Add((int)rule1.ePingDao);
                    cMsg.Add((int)rule1.eChaJiao);
                    cMsg.Add((int)rule1.eMaiMa);
                    cMsg.Add((int)rule1.ePiao);
                    cMsg.Add(rule1.bIfLianJingHuanJing);
                    cMsg.Add(rule1.bIfHongZhongLaiZiCanGang);
                    cMsg.Add(rule1.bIfHongZhongFaCaiLaiZiGang);
                    // The GuangGuo score and its category come before the end condition here, in
                    // contrast to the JLMJ layout.
                    cMsg.Add(rule1.un32GuangGuoScore);
                    cMsg.Add((int)rule1.eEGuangGuoCate);
                    cMsg.Add((int)rule1.eGameRoomEndCondition);

                    cMsg.Add(rule1.bIfDianPaoBaoXJia);
                    cMsg.Add(rule1.bIfXiaoJiFeiDan);
                    cMsg.Add(rule1.bIfYaoJiuDan);
                    cMsg.Add(rule1.bIfAnBao);
                    cMsg.Add(rule1.bIfKuaiBao);
                    cMsg.Add(rule1.bIfYaoJiWanLenBao);
                    cMsg.Add(rule1.bIfYaoJiDanDingShanShe);
                    cMsg.Add(rule1.bIfBiDuiBi);
                    cMsg.Add(rule1.bIfPlayToTheLastCard);
                    cMsg.Add(rule1.bIfSouBaYi);
                    // Four int score values, then the red-dragon count as an int, then four more
                    // bool flags that close the message.
                    cMsg.Add(rule1.n32DiFen);
                    cMsg.Add(rule1.n32DanFen);
                    cMsg.Add(rule1.n32DianFen);
                    cMsg.Add(rule1.n32HuaFen);
                    cMsg.Add((int)rule1.eHongZhongNum);

                    cMsg.Add(rule1.bIfMaoYan);
                    cMsg.Add(rule1.bIfAnDanMingPai);
                    cMsg.Add(rule1.bIfGangShangJieHua);
                    cMsg.Add(rule1.bIfDianPaoHu);

                    break;
            }
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Public, unlike most senders. Fields in order: game kind, GS ID, 64-bit room ID, room
        /// password as int, seat ID.
        /// </summary>
        public int PostMsgToCS_AskCheckEnterGameHall(EGameKindID eGameKindID, uint un32GSID, ulong un64GameRoomID, int n32GameRoomPwd, uint un32GameSeatID)
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskCheckEnterGameHall);
            cMsg.Add((int)eGameKindID);
            cMsg.Add(un32GSID);
            cMsg.Add(un64GameRoomID);
            cMsg.Add(n32GameRoomPwd);
            cMsg.Add(un32GameSeatID);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The third field is a bool that says whether to leave the current game room before
        /// matching.
        /// </summary>
        int PostMsgToCS_AskQuickBeginGame(EGameKindID eGameKindID, uint un32TemplateID, bool bIfExitCurGameRoom)
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskQuickBeginGame);
            cMsg.Add((int)eGameKindID);
            cMsg.Add(un32TemplateID);
            cMsg.Add(bIfExitCurGameRoom);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskFriendList()
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskFriendList);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Change type and user ID go first, then the new value as a string, so the same message
        /// carries whichever field un32ChangeType selects.
        /// </summary>
        int PostMsgToCS_AskChangeGameUserInfo(uint un32ChangeType, uint GameUserID, string userInfo)
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskChangeGameUserInfo);
            cMsg.Add(un32ChangeType);
            cMsg.Add(GameUserID);
            cMsg.Add(userInfo, Encoding.UTF8, Encoding.UTF8);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskCancelWaitQuickBeginGame()
        {
            CMsg cMsg = new CMsg(1 << 7);
            // The protocol constant here is CancelWaitQuickBeginGame, without the Ask prefix the
            // others use.
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_CancelWaitQuickBeginGame);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskSearchFriendByID(uint UserID)
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskSearchFriendByID);
            cMsg.Add(UserID);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Applicant ID, own ID and a count, all uint, in that order.
        /// </summary>
        int PostMsgToCS_AskApplyFriendList(uint un32ApplicantID, uint MySelfID, uint Count)
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskApplyFriendList);
            cMsg.Add(un32ApplicantID);
            cMsg.Add(MySelfID);
            cMsg.Add(Count);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskQQLogin(string pszAppID, string pszSecurityKey, string pszOpenID, string pszAccessToken, string pszNickName,
             string pszHeadUrl, int n32Sex, int n32MerchantID,
             string pf, string pfkey, string payToken)
        {
            // QQ login: product ID, the literal 4, merchant ID and sex as ints, then nine strings.
            // 1 << 10 = 1024 is the value given to CMsg.
            CMsg cMsg = new CMsg(1 << 10);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskQQLogin);
            cMsg.Add((int)Framework.Framework_Entry.ProductID);
            cMsg.Add(4);
            cMsg.Add(n32MerchantID);
            cMsg.Add(n32Sex);
            cMsg.Add(pszAppID, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pszSecurityKey, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pszOpenID, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pszAccessToken, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pszNickName, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pszHeadUrl, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pf, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pfkey, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(payToken, Encoding.UTF8, Encoding.UTF8);
            // Marks the session as a third-party login, in contrast to the account login, which
            // sets false.
            SelfUser.IfThirdpartyLogin = true;
            this.PostMsgToServer(cMsg, true, 1, 5);
            // m_bPendingLogin is set only after posting, and PostMsgToServer's result is not
            // checked here, unlike in the account login.
            m_bPendingLogin = true;
            return 0;
        }

        int PostMsgToCS_AskWeiXinLogin(string pszUnionId, string pszSecurityKey, string pszOpenID, string accessToken,
             string pszNickName, string pszHeadUrl, int n32Sex, int n32MerchantID,
             string pf, string pfkey, string payToken)
        {
            // Same layout as the QQ login except for the protocol ID and the literal 3 in place of
            // 4. The first string is the union ID instead of an app ID.
            CMsg cMsg = new CMsg(1 << 10);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskWeiXinLogin);
            cMsg.Add((int)Framework.Framework_Entry.ProductID);
            cMsg.Add(3);
            cMsg.Add(n32MerchantID);
            cMsg.Add(n32Sex);
            cMsg.Add(pszUnionId, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pszSecurityKey, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pszOpenID, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(accessToken, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pszNickName, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pszHeadUrl, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pf, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(pfkey, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(payToken, Encoding.UTF8, Encoding.UTF8);
            SelfUser.IfThirdpartyLogin = true;
            this.PostMsgToServer(cMsg, true, 1, 5);
            m_bPendingLogin = true;
            return 0;
        }

        //shareSDK login
        int PostMsgToCS_AskLoginShareSDK(string content)
        {
            // ShareSDK login: product ID, the literal 3, then a single content string. The
            // Debug.Log calls write the product ID and the content to the log.
            CMsg cMsg = new CMsg(1 << 10);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskLoginShareSDK);
            cMsg.Add((int)Framework.Framework_Entry.ProductID);
            Debug.Log("PostMsgToCS_AskLoginShareSDK1--->"+ (int)Framework.Framework_Entry.ProductID);
            cMsg.Add(3);
            Debug.Log("PostMsgToCS_AskLoginShareSDK2--->" + 3);
            cMsg.Add(content, Encoding.UTF8, Encoding.UTF8);
            Debug.Log("Content    ->" + content);
            SelfUser.IfThirdpartyLogin = true;
            this.PostMsgToServer(cMsg, true, 1, 5);
            m_bPendingLogin = true;
            return 0;
        }

        int PostMsgToCS_AskShowGeneralizePanel()
        {
            CMsg cMsg = new CMsg(1 << 6);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskShowGeneralizePanel);

            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Sends the chosen head icon number as an int.
        /// </summary>
        int PostMsgToCS_AskChangeGameUserHeadIconNo(int n32HeadID)
        {
            CMsg cMsg = new CMsg(1 << 6);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskChangeGameUserHeadIconNo);
            cMsg.Add(n32HeadID);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// WeiXin code login: product ID, code string, WeiXin ID string, then the verify code as an
        /// int. Unlike the other third-party logins, m_bPendingLogin is set before posting, and
        /// SelfUser.IfThirdpartyLogin is left unchanged.
        /// </summary>
        int PostMsgToCS_AskThirdLogin_WeiXin(string pszCode, string WeiXinID, int n32VerifyCode)
        {
            CMsg cMsg = new CMsg(1 << 10);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskThirdLogin_WeiXin);
            cMsg.Add((int)Framework.Framework_Entry.ProductID);
            cMsg.Add(pszCode, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(WeiXinID, Encoding.UTF8, Encoding.UTF8);
            cMsg.Add(n32VerifyCode);
            m_bPendingLogin = true;
            Debug.LogError("PostMsgToCS_AskThirdLogin_WeiXin");
            int result = PostMsgToServer(cMsg, true, 1, 5);
            // As in the account login, a -999998 return keeps the message in m_cLoginData and
            // calls Connect(null).
            if (result == -999998)
            {
                m_cLoginData = cMsg;
                this.Connect(null);
            }
            return 0;
        }

        /// <summary>
        /// Reads the shop item ID and then seven strings, each preceded by an Int32 length: app ID,
        /// merchant ID, prepay ID, package, nonce, timestamp and sign. Each length is read just
        /// before its own string, so every pair must stay together and in order.
        /// </summary>
        int OnMsg_NotifyWeiXinPrepayInfo(CMsg pcMsg)
        {
            Common_UserWeiXinPayInfo cPayInfo = new Common_UserWeiXinPayInfo();
            cPayInfo.un32ShopItemID = pcMsg.GetUInt32();
            uint u32Length = (uint)pcMsg.GetInt32();
            cPayInfo.pszAppID = pcMsg.GetString(u32Length, Encoding.UTF8, Encoding.Unicode);
            u32Length = (uint)pcMsg.GetInt32();
            cPayInfo.pszMerchantID = pcMsg.GetString(u32Length, Encoding.UTF8, Encoding.Unicode);
            u32Length = (uint)pcMsg.GetInt32();
            cPayInfo.pszPrepayID = pcMsg.GetString(u32Length, Encoding.UTF8, Encoding.Unicode);
            u32Length = (uint)pcMsg.GetInt32();
            cPayInfo.pszPackage = pcMsg.GetString(u32Length, Encoding.UTF8, Encoding.Unicode);
            u32Length = (uint)pcMsg.GetInt32();
            cPayInfo.pszNonceStr = pcMsg.GetString(u32Length, Encoding.UTF8, Encoding.Unicode);
            u32Length = (uint)pcMsg.GetInt32();
            cPayInfo.pszTimeStamp = pcMsg.GetString(u32Length, Encoding.UTF8, Encoding.Unicode);
            u32Length = (uint)pcMsg.GetInt32();
            cPayInfo.pszSign = pcMsg.GetString(u32Length, Encoding.UTF8, Encoding.Unicode);
            // WeiXin_Pay takes the package after the nonce and timestamp, not in the order read
            // above. un32ShopItemID is decoded but not passed on, and no event is broadcast.
            GameFramework_ECCMgr.WeiXin_Pay(cPayInfo.pszAppID, cPayInfo.pszMerchantID, cPayInfo.pszPrepayID, cPayInfo.pszNonceStr, cPayInfo.pszTimeStamp, cPayInfo.pszPackage, cPayInfo.pszSign);
            return 0;
        }

        /// <summary>
        /// The QR-code and VIP recharge requests carry no body.
        /// </summary>
        int PostMsgToCS_AskQRCodeUR()
        {
            CMsg cMsg = new CMsg(1 << 6);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskQRCodeUR);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        int PostMsgToCS_AskVipReChargeWeiXinID()
        {
            CMsg cMsg = new CMsg(1 << 6);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskVipReChargeWeiXinID);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        //同步任务列表
        int PostMsgToCS_AskTaskList()
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskTaskList);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        //领取任务奖励
        int PostMsgToCS_AskGotTaskAward(uint un32TaskTempID)
        {
            // Sends the task template ID as a uint.
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskGotTaskAward);
            cMsg.Add(un32TaskTempID);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Game kind ID then play-way ID, both as ints.
        /// </summary>
        int PostMsgToCS_AskGameKindBaseInfo(int GameKindID, int GamePlayWayID)
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskGameKindBaseInfo);
            cMsg.Add(GameKindID);
            cMsg.Add(GamePlayWayID);
            this.PostMsgToServer(cMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The message carries the game kind and play-way ID only. The GameUserID parameter is not
        /// added to it.
        /// </summary>
        int PostMsgToCS_AskGameUserBaseBattleRecord(int GameKind, int GamePlayWayID, uint GameUserID)
        {
            CMsg cMsg = new CMsg(1 << 7);
            cMsg.SetProtocalID((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskGameUserBaseBattle);
            cMsg.Add(GameKind);
            cMsg.Add(GamePlayWayID);
            this.PostMsgToServer(cMsg, true, 1, 5);

            return 0;
        }


        #endregion
    }
}
