/*
 * Static helpers for a four-seat mahjong table: turning absolute seats into seats relative to the
 * local player, turning card IDs into asset and sprite names and loading the prefab, working out
 * per-seat layout offsets and dice rotations, and mapping wall tile numbers to the seat whose run
 * of the wall holds them. Seats are numbered 1 to 4, and the seat helpers wrap results back into
 * that range with a single +4 or a modulo. Card IDs carry the face value in the units digit, and
 * range checks on the whole ID pick the suit. The wall helpers answer only for a 108-tile set,
 * split into runs of 28, 26, 28 and 26 that start at 1, 29, 55 and 83, and GetPickMJNOByDice
 * builds on GetTableMJBeginNOByGameSeatID to choose where drawing begins.
 */
using UnityEngine;
using Framework;
namespace Common.Logic
{
    #region 麻将AI常用函数

    /// <summary>
    /// Every method is static and uses only its arguments, apart from GetMJPrefabByCardID, which
    /// reads through the framework's asset manager.
    /// </summary>
    public class Function_CQMJ
    {
        //获取相对座位号
        public static uint GetRelativeGameSeatID(uint un32SelfGameSeatID, uint un32TarGameSeatID)
        {
            // This offset moves the caller's own seat to 1. The subtraction runs in uint and wraps
            // for seats above 1, but the cast to int turns it back into the small negative value,
            // so self 3 gives -2.
            int n32RelativeGameSeatID = (int)(1 - un32SelfGameSeatID);

            n32RelativeGameSeatID = (int)un32TarGameSeatID + n32RelativeGameSeatID;
            // One +4 is enough only when both seats are in 1–4. Example: self 3, target 1 gives 1
            // - 2 = -1, then 3; self 2, target 1 gives 0, then 4.
            if (0 >= n32RelativeGameSeatID)
            {
                n32RelativeGameSeatID += 4;
            }

            return (uint)n32RelativeGameSeatID;
        }

        //根据牌的cardid取预设名
        public static string GetMJPrefabNameByCardID(byte bCardID)
        {
            string strPrefabName = null;

            // The units digit is the face value, and the range checks below pick the suit, so card
            // 25 becomes "tong_5" and card 13 becomes "wan_3".
            int n32MJValue = (int)(bCardID % 10);//牌的数值

            //判断类型
            if (0 == bCardID)
            {
                // Card ID 0 gets a fixed name rather than a suit-and-value name, the same one that
                // card 43 produces.
                strPrefabName = "zi_3";
            }
            else if (bCardID <= 19)
            {
                //万
                strPrefabName = "wan_" + n32MJValue;
            }
            else if (bCardID <= 29)
            {
                //筒
                strPrefabName = "tong_" + n32MJValue;
            }
            else if (bCardID <= 39)
            {
                //条
                strPrefabName = "tiao_" + n32MJValue;
            }
            else if (bCardID <= 49)
            {
                //东南西北中发白
                strPrefabName = "zi_" + n32MJValue;
            }
            else if (bCardID <= 59)
            {
                //字牌（风牌）
                strPrefabName = "dir_" + n32MJValue;
            }

            // The suffix is always appended. An ID above 59 leaves the name null, and string
            // concatenation treats null as empty, so the result is just ".prefab".
            strPrefabName += ".prefab";//补后缀

            return strPrefabName;

        }
        //根据牌的cardid取预设名
        public static string GetMJSpriteNameByCardID(byte bCardID)
        {
            // This uses the same range split as the prefab name, but only the three numbered suits
            // get sprite names. IDs above 39 return null, and no suffix is added.
            string strPrefabName = null;
            int n32MJValue = (int)(bCardID % 10);//牌的数值

            //判断类型
            if (0 == bCardID)
            {
                strPrefabName = "Dragon_Blank";
            }
            else if (bCardID <= 19)
            {
                //万
                strPrefabName = "Crak_" + n32MJValue;
            }
            else if (bCardID <= 29)
            {
                //筒
                strPrefabName = "Dot_" + n32MJValue;
            }
            else if (bCardID <= 39)
            {
                //条
                strPrefabName = "Bam_" + n32MJValue;
            }

            return strPrefabName;

        }
        //根据牌的cardid取对应Prefab
        public static UnityEngine.GameObject GetMJPrefabByCardID(byte bCardID)
        {
            string strPrefabName = GetMJPrefabNameByCardID(bCardID);
            // Loads the ".prefab" name from the "CQMJ" asset group and casts the result to
            // GameObject.
            GameObject pcGO = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("CQMJ", strPrefabName);
            return pcGO;
        }
        //跳牌
        public static Vector3 GetArrangeSkipSize(uint un32RelativeGameSeatID, Vector3 sBoundSize, float fSkipTimes)
        {
            // Seats 1 and 3 shift along x and seats 2 and 4 along z, with opposite seats moving in
            // opposite directions, and every seat scales by the tile's x extent. Seats outside 1–4
            // get zero. Example: width 2, fSkipTimes 1.5 and seat 3 give x = -3.
            Vector3 posSkipTimes = Vector3.zero;
            if (1 == un32RelativeGameSeatID)
            {
                //自己  向右跳
                posSkipTimes.x = sBoundSize.x * fSkipTimes;
            }
            else if (2 == un32RelativeGameSeatID)
            {
                //右手边第1位玩家  向后跳
                posSkipTimes.z = sBoundSize.x * fSkipTimes;
            }
            else if (3 == un32RelativeGameSeatID)
            {
                //对面（右手边第2位玩家）  向左跳
                posSkipTimes.x = -sBoundSize.x * fSkipTimes;
            }
            else if (4 == un32RelativeGameSeatID)
            {
                //右手边第3位玩家  向前跳
                posSkipTimes.z = -sBoundSize.x * fSkipTimes;
            }
            return posSkipTimes;

        }

        //根据骰子数字取欧拉角
        public static Vector3 GetDiceEulerByValue(byte bDiceValue)
        {
            // Values 1–5 each get a fixed rotation in degrees on x and z; 6 or any other value
            // keeps the zero rotation.
            Vector3 dirEuler = Vector3.zero;
            if (1 == bDiceValue)
            {
                dirEuler.x = 180;
            }
            else if (2 == bDiceValue)
            {
                dirEuler.x = 180;
                dirEuler.z = 270;
            }
            else if (3 == bDiceValue)
            {
                dirEuler.x = 270;
                dirEuler.z = 270;
            }
            else if (4 == bDiceValue)
            {
                dirEuler.x = 180;
                dirEuler.z = 90;
            }
            else if (5 == bDiceValue)
            {
                dirEuler.x = 90;
                dirEuler.z = 90;
            }

            return dirEuler;
        }

        //根据传进来的保证落位号，返回真正的落位号
        public static uint GetRealGameSeatID(uint un32GameSeatID, uint un32MaxGameSeatNum)
        {
            // A zero seat count would make the modulo below divide by zero, so the method returns
            // 0 first.
            if (0 == un32MaxGameSeatNum)
            {
                return 0;
            }

            // Maps any number onto 1..max instead of 0..max-1. With max 4, 6 gives 2, while 8 and
            // 0 give 0, which is then replaced by 4.
            uint un32GameSeatID_New = un32GameSeatID % un32MaxGameSeatNum;
            if (0 == un32GameSeatID_New)
            {
                un32GameSeatID_New = un32MaxGameSeatNum;

            }
            return un32GameSeatID_New;
        }
        //获取发牌起使位置
        public static Vector3 GetDealMJPaiBeginPos(uint un32GameSeatID, Vector3 sBoundSize)
        {
            Vector3 vecDealMJBeginPos = Vector3.zero;
            if (1 == un32GameSeatID)
            {
                // With tile width w, seat 1 starts at x = -9w - w/2 and seats 2–4 start 9w plus a
                // full tile out along their own axis. With w = 1 that gives seat 1 x = -9.5, seat
                // 2 z = -10, seat 3 x = 10 and seat 4 z = 10.
                vecDealMJBeginPos.x = -sBoundSize.x * 18 / 2 - sBoundSize.x / 2;
            }
            else if (2 == un32GameSeatID)
            {
                vecDealMJBeginPos.z = (-sBoundSize.x * 18 / 2 - sBoundSize.x);
            }
            else if (3 == un32GameSeatID)
            {
                vecDealMJBeginPos.x = (sBoundSize.x * 18 / 2 + sBoundSize.x);
            }
            else if (4 == un32GameSeatID)
            {
                vecDealMJBeginPos.z = (sBoundSize.x * 18 / 2 + sBoundSize.x);
            }

            // The height is set for every seat, including unknown ones, whose x and z otherwise
            // stay at 0.
            vecDealMJBeginPos.y = sBoundSize.y;

            return vecDealMJBeginPos;
        }

        //获取牌桌落位号
        public static uint GetTableMJGameSeatIDByMJNO(uint un32GamePlayWayTotalMJPaiNum, uint un32GameBankerLocalGameSeatID, byte bMJNO)
        {
            // This stays 0, and is returned as 0, when the total is anything but 108.
            int n32GameSeatID = 0;
            //总张数等于108张
            if (108 == un32GamePlayWayTotalMJPaiNum)
            {
                // Wall numbers fall into four runs of 28, 26, 28 and 26; the first run is at the
                // banker's seat and each later run is one seat lower. Example: banker 2 and tile
                // 60 give 2 - 2 = 0, which wraps to 4.
                if (bMJNO <= 28)
                {
                    //1-28张牌在各自庄家位
                    n32GameSeatID = (int)un32GameBankerLocalGameSeatID;
                }
                else if (bMJNO <= 54)
                {
                    n32GameSeatID = (int)un32GameBankerLocalGameSeatID - 1;
                }
                else if (bMJNO <= 82)
                {
                    n32GameSeatID = (int)un32GameBankerLocalGameSeatID - 2;
                }
                else if (bMJNO <= 108)
                {
                    n32GameSeatID = (int)un32GameBankerLocalGameSeatID - 3;
                }

                // A single +4 keeps the result in 1–4 while the banker seat is 1–4, because the
                // largest drop is 3.
                if (0 >= n32GameSeatID)
                {
                    n32GameSeatID += 4;
                }
            }
            return (uint)n32GameSeatID;
        }

        //获取牌桌落位号的牌数
        public static uint GetTableMJGameSeatNumByMJNO(uint un32GamePlayWayTotalMJPaiNum, byte bMJNO)
        {
            // These run lengths match the ranges in GetTableMJGameSeatIDByMJNO and sum to 108; any
            // other total gives 0.
            uint un32GameSeatNum = 0;
            //总张数等于108张
            if (108 == un32GamePlayWayTotalMJPaiNum)
            {
                if (bMJNO <= 28)
                {
                    //1-28张牌在各自庄家位
                    un32GameSeatNum = 28;
                }
                else if (bMJNO <= 54)
                {
                    un32GameSeatNum = 26;
                }
                else if (bMJNO <= 82)
                {
                    un32GameSeatNum = 28;
                }
                else if (bMJNO <= 108)
                {
                    un32GameSeatNum = 26;
                }
            }
            return un32GameSeatNum;
        }

        //获取返回落位号的起使牌号
        public static byte GetTableMJGameSeatBeginNO(uint un32GamePlayWayTotalMJPaiNum, byte bMJNO)
        {
            // Gives the first wall number of the run that holds bMJNO, so 60 lies in 55–82 and
            // returns 55. Each start is one more than the running sum of the 28/26/28/26 lengths.
            byte bMJNOBegin = 0;
            //总张数等于108张
            if (108 == un32GamePlayWayTotalMJPaiNum)
            {
                if (bMJNO <= 28)
                {
                    //1-28张牌在各自庄家位
                    bMJNOBegin = 1;
                }
                else if (bMJNO <= 54)
                {
                    bMJNOBegin = 29;
                }
                else if (bMJNO <= 82)
                {
                    bMJNOBegin = 55;
                }
                else if (bMJNO <= 108)
                {
                    bMJNOBegin = 83;
                }
            }
            return bMJNOBegin;
        }

        //根据座位id获取牌号起始
        public static byte GetTableMJBeginNOByGameSeatID(uint un32GameSeatID)
        {
            // Uses the same run starts, but keyed by seat 1–4 directly with no banker rotation;
            // any other seat gives 0.
            byte bGameSeatID = 0;

            if (1 == un32GameSeatID)
            {
                bGameSeatID = 1;
            }
            else if (2 == un32GameSeatID)
            {
                bGameSeatID = 29;
            }
            else if (3 == un32GameSeatID)
            {
                bGameSeatID = 55;
            }
            else if (4 == un32GameSeatID)
            {
                bGameSeatID = 83;
            }

            return bGameSeatID;
        }

        //根据本局庄家位和骰子数值获取牌号
        public static byte GetPickMJNOByDice(uint un32ZhuangJiaGameSeatID, byte bDice1, byte bDice2)
        {
            // Counts the dice total around the table from the banker, with the banker counted as
            // one. Banker 1 with dice 3 and 5 gives (1 + 8 - 1) % 4 = 0, which becomes seat 4.
            uint un32TotalDice = (uint)(bDice1 + bDice2);

            uint un32CurOPGameSeatID = (un32ZhuangJiaGameSeatID + un32TotalDice - 1) % 4;
            if (0 == un32CurOPGameSeatID)
            {
                un32CurOPGameSeatID = 4;
            }
            byte bMJNOBegin = GetTableMJBeginNOByGameSeatID(un32CurOPGameSeatID);

            // The tile number is that seat's run start plus two tiles for each pip on the smaller
            // die; in the example, 83 + 2 × 3 = 89. With dice 1–6 the largest result is 83 + 12 =
            // 95, so the byte cast holds it.
            byte bDiceValue = (bDice1 < bDice2 ? bDice1 : bDice2);

            byte bReturnMJNO = (byte)(bDiceValue * 2 + bMJNOBegin);

            return bReturnMJNO;
        }

        ///获取下一个落位操作
        public static uint GetNextOPGameSeatID(uint un32CurGameSeatID, int n32MaxGameSeatInGameRoom)
        {
            // Moves on one seat and wraps to 1 past the room size, so 4 in a room of 4 gives 1. An
            // input already above the limit also lands on 1.
            uint un32GameSeatID = (uint)(un32CurGameSeatID + 1);
            if (un32GameSeatID > (uint)n32MaxGameSeatInGameRoom)
            {
                un32GameSeatID = 1;
            }

            return un32GameSeatID;
        }
        //根据英文枚举取牌型名称
        public static string GetHuPaiCateName(EMJHuPaiCate_CQMJ eMJHuPaiCate)
        {
            // Gives the display text for each hu type, most with its fan count in the label; any
            // type not listed returns the empty string.
            string strPaiXing = "";
            if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_PingHu == eMJHuPaiCate)
            {
                strPaiXing = "平胡(0翻)";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_DuiDuiHu == eMJHuPaiCate)
            {
                strPaiXing = "对对胡(1翻)";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_QingYiShe == eMJHuPaiCate)
            {
                strPaiXing = "清一色(2翻";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_JiangDui == eMJHuPaiCate)
            {
                strPaiXing = "将对（3翻）";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_DaiYaoJiu == eMJHuPaiCate)
            {
                strPaiXing = "带幺九";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_JinGouGou == eMJHuPaiCate)
            {
                strPaiXing = "金钩钩（2翻 底金）";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_QiaoQiDui == eMJHuPaiCate)
            {
                strPaiXing = "巧七对";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_LongQiDui == eMJHuPaiCate)
            {
                strPaiXing = "龙七对（4翻）";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_QingDui == eMJHuPaiCate)
            {
                strPaiXing = "清对（3翻）";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_QingQiDui == eMJHuPaiCate)
            {
                strPaiXing = "清七对（4翻）";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_QingYaoJiu == eMJHuPaiCate)
            {
                strPaiXing = "清幺九（4翻）";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_JiangJinGouGou == eMJHuPaiCate)
            {
                strPaiXing = "将金钩钩";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_QingJinGouGou == eMJHuPaiCate)
            {
                strPaiXing = "清金钩钩";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_TianHu == eMJHuPaiCate)
            {
                strPaiXing = "天胡（5翻）";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_DiHu == eMJHuPaiCate)
            {
                strPaiXing = "地胡（5翻）";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_QingLongQiDui == eMJHuPaiCate)
            {
                strPaiXing = "清龙七对（5翻）";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_ShiBuaLeHan == eMJHuPaiCate)
            {
                strPaiXing = "十八罗汉";
            }
            else if (EMJHuPaiCate_CQMJ.eMJHuPaiCate_QingShiBuaLeHan == eMJHuPaiCate)
            {
                strPaiXing = "清十八罗汉";
            }

            return strPaiXing;
        }
        public static string GetGamePlayWayName(EGameKindID eGameKndID, int n32GamePlayWayID)
        {
            // Play-way IDs 1–4 name the modes of this game kind; any other ID or game kind gives
            // null.
            if (EGameKindID.eGameKindID_CQMJ == eGameKndID)
            {
                if (1 == n32GamePlayWayID)
                {
                    return "万州麻将";
                }
                else if (2 == n32GamePlayWayID)
                {
                    return "荣昌麻将";
                }
                else if (3 == n32GamePlayWayID)
                {
                    return "血战到底";
                }
                else if (4 == n32GamePlayWayID)
                {
                    return "血流成河";
                }
            }

            return null;
        }
    }
    #endregion

    //吃碰杠数据选择结构
    public class SOPChoice_CQMJ
    {
        /// <summary>
        /// All eight slots start at 0, so a chi or peng choice leaves slots 3 and 4 at 0.
        /// </summary>
        public byte bChoiceMJNO1 = 0;//吃碰杠都有
        public byte bChoiceMJNO2 = 0;//吃碰杠都有
        public byte bChoiceMJNO3 = 0;//杠有
        public byte bChoiceMJNO4 = 0;//杠有
        public byte bChoiceCardID1 = 0;//吃碰杠都有
        public byte bChoiceCardID2 = 0;//吃碰杠都有
        public byte bChoiceCardID3 = 0;//杠有
        public byte bChoiceCardID4 = 0;//杠有
    }

}
