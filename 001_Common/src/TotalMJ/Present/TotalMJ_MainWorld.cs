/*
 * Drives the 3D mahjong table scene: Awake caches scene transforms and applies the user's table
 * and background choices, Start subscribes to the game and plaza event buses, and each handler
 * then turns one game event (deal, draw, discard, peng, eat, gang, hu, swap-three, bao, room state
 * change) into tile objects, shadows, layout calls, sounds and animations. Server seat IDs are
 * mapped to the local containers GameSeat1 to GameSeat4 through
 * Function_TotalMJ.GetRelativeGameSeatID, and a result of 0 makes most handlers stop early. Tile
 * objects come from TotalMJ_MJPai.Create3DMJPai and are handed back with PushAFreeMJPai, and
 * changes to a seat's lists are followed by TotalMJ_MJLayout arrange calls, usually paired with a
 * move or jump call. Several handlers share scratch fields (seat, relative seat ID, swap-three
 * flags) that only hold meaning during one call. InitMainWorld rebuilds the whole table from the
 * current room's data and is rerun on scene init, round begin and some user state changes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using DG.Tweening;
using Framework;
using GamePlaza.Present;
using GamePlaza.Logic;
using Common.Logic;
using TotalMJ.Logic;
using UnityEngine.UI;
using Common.Present;

namespace TotalMJ.Present
{
    /// <summary>
    /// 描述：麻将的主世界，3D场景的根节点。
    /// </summary>
    public class TotalMJ_MainWorld : MonoBehaviour
    {
        /// <summary>
        /// Shared by all instances: Awake sets it from the scene's StandardMJPai child and
        /// StandardMJPai exposes it. Unity's overloaded null check treats a destroyed object as
        /// null, so a later scene instance re-captures its own child once the earlier one has been
        /// destroyed.
        /// </summary>
        private static GameObject m_pcStandardMJPai;

        //加载牌对象的父对象
        private Transform m_pcTableMJList;

        /// <summary>
        /// Dice models under the chosen table's DiceArea; the state handler hides them once the
        /// room reaches the swap-three, ding-que, playing or round-end state.
        /// </summary>
        private Transform m_pcDice1;
        private Transform m_pcDice2;

        //显示麻将上指示标记的区域
        private Transform m_pcFocusMJPaiFlagTrans;
        //焦点指针
        private Transform m_pcFocusPointerTrans;
        //控制住上开始倒计时的图片
        private SpriteRenderer m_pcTimer1;
        /// <summary>
        /// Ones digit of the two-sprite countdown; m_pcTimer1 shows the tens digit, and the active
        /// state of m_pcTimer1 alone decides whether CheckShowTimer counts down.
        /// </summary>
        private SpriteRenderer m_pcTimer2;

        private Vector3 m_sTempVec3;

        //布局系统的最后一次调用
        private float m_fHeartBeatTimer;

        //消息事件添加FLAG
        private bool m_bIfListenerAdd;

        //倒计时值
        private float m_fTimerValue;
        //上一次显示的时间值
        private uint m_un32LastShowTimerValue;

        //临时用的删除麻将列表
        private List<TotalMJ_MJPai> m_pcTempDelList;
        //记录删除的牌号
        private List<byte> m_pcTempDelMJNOList;

        //位置信息
        private Transform[] m_pacGameSeatTrans;

        //牌桌上的3D麻将牌的管理组件
        private TotalMJ_MJLayout m_pcTableMJLayout;

        //是否为调试模式，调试模式有一个虚拟玩家存在
        private bool m_bIfTestModel;

        //记录当前0为没有显示焦点麻将
        private byte m_bFocusMJNO;
        private Transform m_pcFoucsMJTrans;

        //游戏的背景音乐
        private AudioSource m_pcAudioSource_BG;
        //播放
        private AudioSource m_pcAudioSource_Play1;
        /// <summary>
        /// Extra audio sources fetched in Awake. Received voice data is played on the first idle
        /// source among Play1 to Play3 only.
        /// </summary>
        private AudioSource m_pcAudioSource_Play2;
        private AudioSource m_pcAudioSource_Play3;
        private AudioSource m_pcAudioSource_Play4;
        private AudioSource m_pcAudioSource_Play5;
        private AudioSource m_pcAudioSource_Play6;

        //背景音乐停顿的秒数
        private float m_fMuteBGSec;

        //转盘区域
        private Transform m_pcZhaunPan;
        //时间区域
        private Transform m_pcTime;

        /// <summary>
        /// Bao tile transform, looked up in InitMainWorld only while the 4TingNoHu play way is
        /// being played; OnMJEvent_BaoMJInfo looks up the same Baopai child by name on its own.
        /// </summary>
        private Transform m_pcBaoPai;

        //-------------------------------------------------
        //是否初始化成功了
        private bool m_bIfInited;

        /// <summary>
        /// Written only by the CurGameRoom getter, which refreshes it on every read, so it mirrors
        /// TotalMJ_MainLogic.Instance.CurGameRoom as of the last access.
        /// </summary>
        private TotalMJ.Logic.TotalMJ_GameRoom m_pcCurGameRoom;
        /// <summary>
        /// Cached by the SelfGameUser getter on its first non-null read and not replaced
        /// afterwards; Awake clears it first so each scene instance starts from a fresh lookup.
        /// </summary>
        private Common_User m_pcSelfGameUser;

        //主摄像机
        private Transform pc_MainCamera;

        private Transform pc_PingFeng;

        /// <summary>
        /// Default avatar prefabs loaded in Awake from the GamePlaza assets;
        /// RefreshGameSeatChairAndGameRole instantiates one of them when the occupant's RoleModel
        /// is 0, the boy model for sex 1 and the girl model otherwise.
        /// </summary>
        private GameObject m_pcGameRoleBoy;
        private GameObject m_pcGameRoleGirl;

        //设置阴影的位置
        private enum EMJShadowState
        {
            /// <summary>
            /// None hides the shadow; Stand and LieDown place it under an upright or a flat tile
            /// with the offsets, angles and scales set in SetMJShadowPosInfo.
            /// </summary>
            eMJShadowState_None,
            eMJShadowState_Stand,
            eMJShadowState_LieDown,
        }
        /// <summary>
        /// Scratch vector reused by SetMJShadowPosInfo for position, Euler angles and scale in
        /// turn, so its value between calls carries no meaning.
        /// </summary>
        private Vector3 m_pcMJShadowPos;
        //游戏背景音乐
        private AudioClip pcBGAudio;
        //时间转化字典
        private Dictionary<int, Sprite> m_pcTimeDic;
        /// <summary>
        /// Root of the table model. Awake replaces it with the user's chosen table prefab when one
        /// is configured, and the swap pointer, dice area, dice group and bao dice animation are
        /// all looked up beneath it, so every table prefab must contain them.
        /// </summary>
        private Transform m_pcTableTra;

        //当前房间
        public TotalMJ_GameRoom CurGameRoom
        {
            get
            {
                // No caching here: the room is re-read from TotalMJ_MainLogic on every access, and
                // a missing logic instance yields null, so callers always get the current room or
                // null.
                if (null != TotalMJ_MainLogic.Instance)
                {
                    m_pcCurGameRoom = TotalMJ_MainLogic.Instance.CurGameRoom;
                }
                else
                {
                    m_pcCurGameRoom = null;
                }

                return m_pcCurGameRoom;
            }
        }

        //当前游戏用户
        public Common_User SelfGameUser
        {
            get
            {
                // Fills the cache only while it is empty; once a user is cached it is returned
                // even if TotalMJ_MainLogic later exposes a different one.
                if (m_pcSelfGameUser == null)
                {
                    if (null != TotalMJ_MainLogic.Instance)
                    {
                        m_pcSelfGameUser = TotalMJ_MainLogic.Instance.SelfGameUser;
                    }
                }

                return m_pcSelfGameUser;
            }
        }
        //获取游戏用户的语音
        private int TryPlayGameUserSound(Byte bSex, String pszModelName, String pszSoundName)
        {
            // Builds a clip name from a voice prefix plus pszSoundName. Only the WuHan_QiangKa
            // product varies the prefix by the LanguageEnabled preference: 1 picks woman or man,
            // any other value (0 when the key is missing) picks ptwoman or ptman. Other products
            // use woman, or man when bSex is 1. Example: bSex 1 on another product with sound
            // _huanbao plays man_huanbao from the given model.
            string tempSex = "woman";
            if (Framework_Entry.ProductID == EProductID.ePID_CQMJ_WuHan_QiangKa)
            {
                if (PlayerPrefs.GetInt("LanguageEnabled") == 1)
                {
                    tempSex = "woman";
                    if (1 == bSex)
                    {
                        tempSex = "man";
                    }
                }
                else
                {
                    tempSex = "ptwoman";
                    if (1 == bSex)
                    {
                        tempSex = "ptman";
                    }
                }
            }


            else
            {
                if (1 == bSex)
                {
                    tempSex = "man";
                }
            }
            

            String pszSoundByGender = tempSex + pszSoundName;
            TryPlaySound(pszModelName, pszSoundByGender);

            // Returns 0 in every case; the callers in this class do not read the result.
            return 0;
        }

        //------------------------------------------------------------------------------------
        //获取桌面的牌
        private TotalMJ_MJPai GetTableMJPai(Byte bMJNO)
        {
            // Linear scan over the children of the object that carries m_pcTableMJLayout, which
            // Awake adds onto TableMJList; children without a TotalMJ_MJPai are skipped, the first
            // tile whose MJPaiInfo.bMJNO matches is returned, and null comes back when none
            // matches.
            TotalMJ_MJPai pcTotalMJ_MJPai = null;

            int n32Child;
            for (n32Child = 0; n32Child < m_pcTableMJLayout.transform.childCount; n32Child++)
            {
                TotalMJ_MJPai pcTempTotalMJ_MJPai = m_pcTableMJLayout.transform.GetChild(n32Child).gameObject.GetComponent<TotalMJ_MJPai>();
                if ((null != pcTempTotalMJ_MJPai) && (pcTempTotalMJ_MJPai.MJPaiInfo.bMJNO == bMJNO))
                {
                    pcTotalMJ_MJPai = pcTempTotalMJ_MJPai;
                    break;
                }
            }

            return pcTotalMJ_MJPai;
        }

        //初始化桌面麻将牌
        void CheckInitTableMJPaiList()
        {
            // Does nothing without a room. Once the room state's integer value is 2 or more, it
            // creates one tile for each number 1 to 136 under TableMJList, with real card, work
            // card and sort numbers left at 0 and the state set to None, so no face is known yet.
            TotalMJ_GameRoom pcTotalMJ_GameRoom = CurGameRoom;
            if (null == pcTotalMJ_GameRoom)
            {
                return;
            }

            //如果游戏房间状态已经发牌了的话，则把所有的牌加入
            if (2 <= (Int32)pcTotalMJ_GameRoom.CurGameRoomState)
            {
                int n32MJNO;
                for (n32MJNO = 1; n32MJNO <= 136; n32MJNO++)
                {
                    //实例牌对象信息
                    MJInfo_TotalMJ pcMJInfo_TotalMJ = new MJInfo_TotalMJ();
                    //根据牌的编号得到牌
                    pcMJInfo_TotalMJ.bMJNO = (Byte)n32MJNO;
                    //得到编号对印的牌编号，此时还真正看不到牌面
                    pcMJInfo_TotalMJ.bRealCardID = 0;
                    //最后显示的工作编号，准备翻牌的编号，所有的牌皆往上翻一次
                    pcMJInfo_TotalMJ.bWorkCardID = 0;
                    //排序编号
                    pcMJInfo_TotalMJ.bPaiXinNO = 0;
                    //初始牌没有出现
                    pcMJInfo_TotalMJ.eMJState = EMJState_TotalMJ.eMJPaiState_TotalMJ_None;

                    //创建牌来放置
                    TotalMJ_MJPai pcTotalMJ_MJPai = TotalMJ_MJPai.Create3DMJPai(pcMJInfo_TotalMJ, "EnableMJ");
                    //调整位置
                    pcTotalMJ_MJPai.transform.SetParent(m_pcTableMJList);
                    // The info and the tile object point at each other, pcMJPaiGO on the info and
                    // MJPaiInfo on the tile; GetTableMJPai depends on MJPaiInfo to match numbers.
                    pcMJInfo_TotalMJ.pcMJPaiGO = pcTotalMJ_MJPai.gameObject;
                    pcTotalMJ_MJPai.MJPaiInfo = pcMJInfo_TotalMJ;
                }
            }
        }
        //检查初始化游戏位置桌面的牌
        void CheckInitGameSeatHandMJPaiList()
        {
            // Rebuilds hand and meld tiles for local seats 1 to 4 in turn; the numbers passed on
            // are local positions, not server seat IDs.
            int n32GameSeatID;
            for (n32GameSeatID = 0; n32GameSeatID < 4; n32GameSeatID++)
            {
                CheckInitGameSeatHandMJPaiList((uint)(n32GameSeatID + 1));
            }
        }
        void CheckInitGameSeatHandMJPaiList(uint un32LocalGameSeatID)
        {
            //牌局管理对象不存在则不要初始化
            TotalMJ_GameRoom pcTotalMJ_GameRoom = CurGameRoom;
            // SelfGameUser must be set, since its seat is read below without a check. The local
            // position is turned back into a server seat ID with GetServerSideGameSeatID, and when
            // the room has no seat for that ID the containers are still emptied but nothing is
            // placed.
            if (null == pcTotalMJ_GameRoom)
            {
                return;
            }
            //得到游戏位置的编号
            uint un32ServerSideGameSeatID = Function_TotalMJ.GetServerSideGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32LocalGameSeatID);

            //得到游戏位置的对象
            TotalMJ_GameSeat pcTotalMJ_GameSeat = null;
            if (null != pcTotalMJ_GameRoom)
            {
                pcTotalMJ_GameSeat = pcTotalMJ_GameRoom.GetGameSeatByID(un32ServerSideGameSeatID);
            }

            //手上的牌
            Transform pcEnableMJList = ((Transform)transform.Find("GameSeat" + un32LocalGameSeatID)).Find("EnableMJList");
            //已经出的牌
            Transform pcDisableMJList = ((Transform)transform.Find("GameSeat" + un32LocalGameSeatID)).Find("DisableMJList");

			//先缓存删除已经存在的牌
			m_pcTempDelList.Clear();
            // Existing hand tiles are collected in one pass and released in a second, so that
            // releasing a tile, which may detach or reparent it, cannot shift the child indices
            // being walked.
            int n32Child;
			for (n32Child = 0; n32Child < pcEnableMJList.childCount; n32Child++)
			{
				TotalMJ_MJPai pcTotalMJ_MJPai = pcEnableMJList.GetChild(n32Child).GetComponent<TotalMJ_MJPai>();
				if (null != pcTotalMJ_MJPai)
				{
					m_pcTempDelList.Add(pcTotalMJ_MJPai);
				}
			}
			//再进行真正的删除
			for (n32Child = 0; n32Child < m_pcTempDelList.Count; n32Child++)
			{
				TotalMJ_MJPai.PushAFreeMJPai(m_pcTempDelList[n32Child]);
			}

            //放置牌
            if ((null != pcTotalMJ_GameSeat) && (null != pcTotalMJ_GameSeat.EnableMJList) && (null != SelfGameSeat))
            {
                // Placement also needs SelfGameSeat, so a viewer who holds no seat sees the hand
                // container emptied but not refilled.
                int n32EnableMJ;
                for (n32EnableMJ = 0; n32EnableMJ < pcTotalMJ_GameSeat.EnableMJList.Count; n32EnableMJ++)
                {
                    TotalMJ_MJPai pcTotalMJ_MJPai;
                    // Self detection compares server seat IDs, not local positions.
                    if (pcTotalMJ_GameSeat.GameSeatID == SelfGameSeat.GameSeatID)
                    {
                        // The viewer's own tiles use the EnableMJSelf style and go to layer 5, the
                        // UI layer in Unity's default layer set, together with their MJ child and
                        // shadow. They skip SetMJShadowPosInfo, which would put all three back on
                        // layer 0.
                        pcTotalMJ_MJPai = TotalMJ_MJPai.Create3DMJPai(pcTotalMJ_GameSeat.EnableMJList[n32EnableMJ], "EnableMJSelf");

                        pcTotalMJ_MJPai.gameObject.layer = 5;
                        pcTotalMJ_MJPai.transform.Find("MJ").gameObject.layer = 5;
                        pcTotalMJ_MJPai.MJShadow.gameObject.layer = 5;

                    }
                    else
                    {
                        pcTotalMJ_MJPai = TotalMJ_MJPai.Create3DMJPai(pcTotalMJ_GameSeat.EnableMJList[n32EnableMJ], "EnableMJ");
                        // A seat that has declared ting shows its tiles without shadows and has
                        // its hand container's X rotation set to 0, the same pose
                        // OnMJEvent_TingPaiFlag applies; otherwise tiles get the standing shadow
                        // and keep the container's 90-degree tilt from InitGamSeatHandTra.
                        if (pcTotalMJ_GameSeat.IfTingPai)
                        {
                            SetMJShadowPosInfo(pcTotalMJ_MJPai, EMJShadowState.eMJShadowState_None);
                            Vector3 rotateTemp = pcEnableMJList.localEulerAngles;
                            rotateTemp.x = 0;
                            pcEnableMJList.localEulerAngles = rotateTemp;
                        }
                        else
                        {
                            SetMJShadowPosInfo(pcTotalMJ_MJPai, EMJShadowState.eMJShadowState_Stand);
                        }
                    }
                       

                    // Linking the info to its object lets later handlers reach the tile through
                    // pcMJPaiGO, and the name from GetEnableMJNameByMJNO gives the object a lookup
                    // key based on its tile number.
                    pcTotalMJ_GameSeat.EnableMJList[n32EnableMJ].pcMJPaiGO = pcTotalMJ_MJPai.gameObject;
                    pcTotalMJ_MJPai.transform.SetParent(pcEnableMJList);

                    pcTotalMJ_MJPai.name = TotalMJ_MJLayout.GetEnableMJNameByMJNO(pcTotalMJ_GameSeat.EnableMJList[n32EnableMJ].bMJNO);
                }

                //首先进行布局
                TotalMJ_MJLayout.CheckArrangeEnableMJList(pcEnableMJList, SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);
                //检查移动正在调整的手牌
                TotalMJ_MJLayout.CheckMoveEnableMJPai(pcTotalMJ_GameSeat.EnableMJList, null, pcTotalMJ_GameSeat);
            }
			//先缓存删除已经存在的牌
			m_pcTempDelList.Clear();
			// Same collect-then-release pass for the meld row (peng, gang, eat); it runs whether
			// or not the hand block above placed anything.
			for (n32Child = 0; n32Child < pcDisableMJList.childCount; n32Child++)
			{
				TotalMJ_MJPai pcTotalMJ_MJPai = pcDisableMJList.GetChild(n32Child).GetComponent<TotalMJ_MJPai>();
				if (null != pcTotalMJ_MJPai)
				{
					m_pcTempDelList.Add(pcTotalMJ_MJPai);
				}
			}
			//再进行真正的删除
			for (n32Child = 0; n32Child < m_pcTempDelList.Count; n32Child++)
			{
				TotalMJ_MJPai.PushAFreeMJPai(m_pcTempDelList[n32Child]);
			}

            //碰杠吃的牌放到桌面展示区域
            if ((null != pcTotalMJ_GameSeat) && (null != pcTotalMJ_GameSeat.DisableMJList))
            {
                int n32DisableMJ;
                for (n32DisableMJ = 0; n32DisableMJ < pcTotalMJ_GameSeat.DisableMJList.Count; n32DisableMJ++)
                {
                    // Meld tiles lie flat and get the LieDown shadow; after arranging, the meld
                    // list goes through CheckJumpMJPai rather than a move call.
                    TotalMJ_MJPai pcTotalMJ_MJPai = TotalMJ_MJPai.Create3DMJPai(pcTotalMJ_GameSeat.DisableMJList[n32DisableMJ], "DisableMJ");
                    pcTotalMJ_GameSeat.DisableMJList[n32DisableMJ].pcMJPaiGO = pcTotalMJ_MJPai.gameObject;
                    pcTotalMJ_MJPai.transform.SetParent(pcDisableMJList);

                    pcTotalMJ_MJPai.name = TotalMJ_MJLayout.GetDisableMJNameByMJNO(pcTotalMJ_GameSeat.DisableMJList[n32DisableMJ].bMJNO);
                    SetMJShadowPosInfo(pcTotalMJ_MJPai, EMJShadowState.eMJShadowState_LieDown);
                }

                //先布局
                TotalMJ_MJLayout.CheckArrangeDisableMJList(pcDisableMJList, SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);
                //检查碰杠吃的区域是否有变化
                TotalMJ_MJLayout.CheckJumpMJPai(pcTotalMJ_GameSeat.DisableMJList, null);

            }
        }

        //游戏位置已经出的麻将列表
        void CheckInitGameSeatOutMJPaiList()
        {
            // Rebuilds the discard rows of local seats 1 to 4.
            int n32GameSeatID;
            for (n32GameSeatID = 0; n32GameSeatID < 4; n32GameSeatID++)
            {
                CheckInitGameSeatOutMJPaiList((uint)(n32GameSeatID + 1));
            }
        }
        void CheckInitGameSeatOutMJPaiList(uint un32LocalGameSeatID)
        {
            //牌局管理对象不存在则不要初始化
            TotalMJ_GameRoom pcTotalMJ_GameRoom = CurGameRoom;
            if (null == pcTotalMJ_GameRoom)
            {
                return;
            }
            //得到游戏位置的编号
            uint un32ServerSideGameSeatID = Function_TotalMJ.GetServerSideGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32LocalGameSeatID);

            //得到游戏位置的对象
            TotalMJ_GameSeat pcTotalMJ_GameSeat = null;
            if (null != pcTotalMJ_GameRoom)
            {
                pcTotalMJ_GameSeat = pcTotalMJ_GameRoom.GetGameSeatByID(un32ServerSideGameSeatID);
            }

            //得到游戏位置已经出的麻将列表区域
            Transform pcOutMJList = ((Transform)transform.Find("GameSeat" + un32LocalGameSeatID)).Find("OutMJList");

            //以防万一，先缓存删除已经存在的牌
            m_pcTempDelList.Clear();
            // Tiles already in the discard row are released first, so a rerun of InitMainWorld
            // does not leave duplicates behind.
            int n32Child;
            for (n32Child = 0; n32Child < pcOutMJList.childCount; n32Child++)
            {
                TotalMJ_MJPai pcTotalMJ_MJPai = pcOutMJList.GetChild(n32Child).GetComponent<TotalMJ_MJPai>();
                if (null != pcTotalMJ_MJPai)
                {
                    m_pcTempDelList.Add(pcTotalMJ_MJPai);
                }
            }
            //再进行真正的删除
            for (n32Child = 0; n32Child < m_pcTempDelList.Count; n32Child++)
            {
                TotalMJ_MJPai.PushAFreeMJPai(m_pcTempDelList[n32Child]);
            }

            //放置牌
            if ((null != pcTotalMJ_GameSeat) && (null != pcTotalMJ_GameSeat.OutMJList))
            {
                //得到游戏位置的编号
                uint un32LocalGameSeatID2 = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcTotalMJ_GameSeat.GameSeatID);

                // Each discard is recreated with the OutMJ style, a lying shadow and the name from
                // GetOutMJNameByMJNO; FindOutMJTransByMJNO finds discards by that name when
                // CheckShowFocusMJFlag places the focus flag.
                int n32OutMJ;
                for (n32OutMJ = 0; n32OutMJ < pcTotalMJ_GameSeat.OutMJList.Count; n32OutMJ++)
                {
                    TotalMJ_MJPai pcTotalMJ_MJPai = TotalMJ_MJPai.Create3DMJPai(pcTotalMJ_GameSeat.OutMJList[n32OutMJ], "OutMJ");
                    pcTotalMJ_GameSeat.OutMJList[n32OutMJ].pcMJPaiGO = pcTotalMJ_MJPai.gameObject;
                    pcTotalMJ_MJPai.transform.SetParent(pcOutMJList);

                    pcTotalMJ_MJPai.name = TotalMJ_MJLayout.GetOutMJNameByMJNO(pcTotalMJ_GameSeat.OutMJList[n32OutMJ].bMJNO);
                    SetMJShadowPosInfo(pcTotalMJ_MJPai, EMJShadowState.eMJShadowState_LieDown);
                }

                //首先进行布局
                TotalMJ_MJLayout.CheckArrangeOutMJList(pcOutMJList, SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);
                //检查移动正在调整的手牌
                TotalMJ_MJLayout.CheckMoveOutMJPai(pcTotalMJ_GameSeat.OutMJList, null, pcTotalMJ_GameSeat.GameSeatID);
            }
        }

        /// <summary>
        /// Scratch list of tile numbers, created on first access.
        /// </summary>
        private List<Byte> TempMJNOList
        {
            get
            {
                if (m_pcTempMJNOList == null)
                {
                    m_pcTempMJNOList = new List<Byte>();
                }
                return m_pcTempMJNOList;
            }
        }

        // Use this for initialization
        void Awake()
        {
            // Resets per-instance state before anything reads it; m_pcSelfGameUser is cleared so
            // the SelfGameUser reads further down fetch the user from TotalMJ_MainLogic.
            m_bIfListenerAdd = false;
            m_bFocusMJNO = 0;
            m_pcFoucsMJTrans = null;
            m_bIfInited = false;
            m_pcSelfGameUser = null;
            m_pcCurGameRoom = null;
            m_un32LastShowTimerValue = 0;
            m_fTimerValue = 0.0f;
            //获取列表对象
            m_pcTableMJList = transform.Find("TableMJList");

            //获取焦点指示麻将牌的区域
            m_pcFocusMJPaiFlagTrans = transform.Find("FocusMJPaiFlag");
            //获取游戏音频播放组件
            m_pcAudioSource_BG = transform.Find("Audio_BG").GetComponent<AudioSource>();
            // All seven audio children must exist, as GetComponent is called on each Find result
            // without a check.
            m_pcAudioSource_Play1 = transform.Find("Audio_Play1").GetComponent<AudioSource>();
            m_pcAudioSource_Play2 = transform.Find("Audio_Play2").GetComponent<AudioSource>();
            m_pcAudioSource_Play3 = transform.Find("Audio_Play3").GetComponent<AudioSource>();
            m_pcAudioSource_Play4 = transform.Find("Audio_Play4").GetComponent<AudioSource>();
            m_pcAudioSource_Play5 = transform.Find("Audio_Play5").GetComponent<AudioSource>();
            m_pcAudioSource_Play6= transform.Find("Audio_Play6").GetComponent<AudioSource>();

            // Cosmetic background: a positive BackGroundModel is used as a key into
            // Common_MainLogic.CollectionInfo, and its STR_Model entry names the material
            // Common_<model>.mat whose properties are copied onto the first material of zhuo/BG.
            // SelfGameUser must already resolve to a user when Awake runs, since it is read here
            // without a check.
            if (SelfGameUser.BackGroundModel > 0)
            {              
                if(Common_MainLogic.CollectionInfo[SelfGameUser.BackGroundModel.ToString()] != null)
                {
                    transform.Find("zhuo/BG").GetComponent<Renderer>().materials[0].CopyPropertiesFromMaterial((Material)Framework_GameModelMgr.Instance.LoadAsset("Common", "Common_" + Common_MainLogic.CollectionInfo[SelfGameUser.BackGroundModel.ToString()]["STR_Model"] + ".mat"));
                }
                
            }
            // Defaults the table root to the existing first child of zhuo/zhuozi; the block below
            // replaces it when a table prefab is configured.
            m_pcTableTra = transform.Find("zhuo/zhuozi").GetChild(0);
            if (SelfGameUser.TableModel > 0)
            {
                if (Common_MainLogic.CollectionInfo[SelfGameUser.TableModel.ToString()] != null)
                {
                    // A positive TableModel instantiates TotalMJ_Table_<model>.prefab from the
                    // TotalMJ assets. The old table child is destroyed, which Unity carries out at
                    // the end of the frame, and the new table is parented and reset to zero
                    // position, zero rotation and unit scale at once, then becomes m_pcTableTra.
                    GameObject pfb = GameObject.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Table_" + Common_MainLogic.CollectionInfo[SelfGameUser.TableModel.ToString()]["STR_Model"] + ".prefab"));
                    if (pfb != null)
                    {
                        if (transform.Find("zhuo/zhuozi").childCount > 0)
                        {
                            Destroy(transform.Find("zhuo/zhuozi").GetChild(0).gameObject);
                        }
                        pfb.transform.SetParent(transform.Find("zhuo/zhuozi"));

                        pfb.transform.GetComponent<Transform>().localPosition = Vector3.zero;
                        pfb.transform.GetComponent<Transform>().localEulerAngles = Vector3.zero;
                        pfb.transform.localScale = new Vector3(1, 1, 1);

                        m_pcTableTra = pfb.transform;
                    }
                }

            }


            //创建临时用的删除麻将列表
            m_pcTempDelList = new List<TotalMJ_MJPai>();
            m_pcTempDelMJNOList = new List<byte>();

            m_fHeartBeatTimer = 0.0f;
            // Adds the layout component onto TableMJList, so GetTableMJPai scans that list's
            // children.
            m_pcTableMJLayout = m_pcTableMJList.gameObject.AddComponent<TotalMJ_MJLayout>();

            m_pacGameSeatTrans = new Transform[4];

            if(null == m_pcStandardMJPai)
            {
                m_pcStandardMJPai = transform.Find("StandardMJPai").gameObject;
            }

            pc_MainCamera = transform.Find("Main Camera");

            pc_PingFeng = transform.Find("CQMJ_MJTable/pingfeng");

            // Only the viewer's own hand container, GameSeat1, gets the TotalMJ_HandMJList
            // component.
            transform.Find("GameSeat1").Find("EnableMJList").gameObject.AddComponent<TotalMJ_HandMJList>();

            m_fMuteBGSec = 0;
            // Adds Common_LocationService only if the object has none, so at most one is attached.
            if (null == gameObject.GetComponent<Common_LocationService>())
            {
                gameObject.AddComponent<Common_LocationService>();
            }

            // These lookups run after m_pcTableTra is final, so they resolve inside the chosen
            // table prefab; FocusPointer_del, DiceArea/Dice1, DiceArea/Dice2 and
            // FocusPointer/Time/Timer1 and Timer2 must all be present under it.
            m_pcZhaunPan = m_pcTableTra.Find("FocusPointer_del");
            m_pcDice1 = m_pcTableTra.Find("DiceArea").Find("Dice1");
            m_pcDice2 = m_pcTableTra.Find("DiceArea").Find("Dice2");

            m_pcFocusPointerTrans = m_pcZhaunPan.Find("FocusPointer");
            m_pcTimer1 = m_pcFocusPointerTrans.Find("Time/Timer1").GetComponent<SpriteRenderer>();
            m_pcTimer2 = m_pcFocusPointerTrans.Find("Time/Timer2").GetComponent<SpriteRenderer>();

            m_fMuteBGSec = 0;

            m_pcMJShadowPos = Vector3.zero;

            m_pcGameRoleBoy = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "boy");
            m_pcGameRoleGirl = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "girl");


            // Filled with digit sprites 0 to 9 in Start; TimerValue and CheckShowTimer index it by
            // digit.
            m_pcTimeDic = new Dictionary<int, Sprite>();

            // Per local seat caches of the hand, discard and meld containers and of the avatars,
            // indexed by local seat minus 1; Start fills the container slots and handlers refill a
            // null slot on demand.
            m_pcEnableMJTraList = new Transform[4];
            m_pcOutMJTraList = new Transform[4];
            m_pcDisableMJTraList = new Transform[4];

            m_pcGameRoleList = new Transform[4];
        }

        // Use this for initialization
        void Start()
        {
            // Registration is guarded by m_bIfListenerAdd; OnDestroy removes the listeners and
            // tears down the tile cache that is set up next.
            CheckAddGameEventListener();

            TotalMJ_MJPai.InitCacheMJList();

            TryPlayBGMusic();

            // Loads sprites MivoZoTimer0 to MivoZoTimer9 under digit keys 0 to 9; the ContainsKey
            // branch overwrites an existing key instead of letting Add throw.
            m_pcTimeDic.Clear();
            string m_Prefix = null;
            for (int i = 0; i < 10; i++)
            {
                m_Prefix = "MivoZoTimer";
                Sprite sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", m_Prefix + i.ToString());
                if (m_pcTimeDic.ContainsKey(i))
                {
                    m_pcTimeDic[i] = sprite;
                }
                else
                {
                    m_pcTimeDic.Add(i, sprite);
                }
            }
            // On the WanZhou_Gold product an exact 4:3 screen, where height divided by width is
            // exactly 0.75 (for example 768 by 1024), moves the camera higher and farther back at
            // once; initCamera then tweens the camera to its own target, which is the same
            // position for 4:3 in normal view on any product.
            if (Framework_Entry.ProductID == EProductID.ePID_CQMJ_WanZhou_Gold
            && (float)Screen.height / (float)Screen.width == 0.75f)
            {
                 
                pc_MainCamera.transform.localPosition = new Vector3(0.0f, 14.7f, -17f);

            }
            // initCamera tweens camera, background and seat containers for the current HeadToggle
            // setting and also adjusts the static meld scale factor.
            initCamera();
            // Fills the container caches by local seat: index i holds GameSeat(i+1).
            for (int i = 0; i < 4; i++)
            {
                m_pcEnableMJTraList[i]  = transform.Find("GameSeat" + (i + 1).ToString()).Find("EnableMJList");
                m_pcDisableMJTraList[i] = transform.Find("GameSeat" + (i + 1).ToString()).Find("DisableMJList");
                m_pcOutMJTraList[i]     = transform.Find("GameSeat" + (i + 1).ToString()).Find("OutMJList");
            }
            

        }

        // Update is called once per frame
        void Update()
        {
            // The countdown only advances here, by Time.deltaTime per frame; the background clip
            // is requested from Common_AudioMgr every frame, and avatar clicks are checked last.
            CheckShowTimer();
            TryPlayBGMusic();
            CheckRayToRole();
        }

        private void CheckRayToRole()
        {
            // Avatar clicks are ignored in the head view (HeadToggle on), where
            // RefreshGameSeatChairAndGameRole removes the avatars.
            if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
            {
                return;
            }
            if(Input.GetMouseButtonDown(0))
            {
                // Only a camera named Main Camera is used to build the ray from the mouse
                // position.
                for (int i = 0; i < Camera.allCamerasCount;i++)
                {
                    if (Camera.allCameras[i].name =="Main Camera")
                    {
                        ray2 = Camera.allCameras[i].ScreenPointToRay(Input.mousePosition);
                        break;
                    }
                   
                }
                // Presses over UI elements do not raycast into the scene, so a UI press cannot
                // also hit an avatar.
                if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
                {
                    if (Physics.Raycast(ray2, out hitInfo2))
                    {

                        GameObject hitTra = hitInfo2.collider.gameObject;
                        // Avatars are named GameRole and carry the user ID as the name of their
                        // second child, both set in RefreshGameSeatChairAndGameRole together with
                        // the BoxCollider this raycast needs; uint.Parse throws if that child's
                        // name is not a number.
                        if (hitTra.name == "GameRole")
                        {
                            GamePlaza_Function.OpenUserInfoPanel(uint.Parse(hitTra.transform.GetChild(1).name));
                        }
                    }
                }
            }
        }
        
        public static GameObject StandardMJPai
        {
            get
            {
                return m_pcStandardMJPai;
            }
        }

        void LateUpdate()
        {
        }

        /// <summary>
        /// Undoes what Start set up: event listeners are removed and the shared tile cache is torn
        /// down.
        /// </summary>
        void OnDestroy()
        {
            CheckRemoveGameEventListener();
            TotalMJ_MJPai.UninitlizaCachekdMJPai();
        }

        //根据焦点指示的牌对象
        void CheckShowFocusMJFlag(Byte MJNO)
        {
            // MJNO 0 hides the flag. Otherwise the discard is found by name across the four
            // OutMJList containers, any tween on the flag is killed without completing, and the
            // flag is placed 0.3765 above and 0.16 along Z from the tile in world space.
            if (MJNO == 0)
            {
                if (m_pcFocusMJPaiFlagTrans.gameObject.activeSelf)
                {
                    m_pcFocusMJPaiFlagTrans.gameObject.SetActive(false);
                }
            }
            else
            {
                Transform pc_OutMJTran = FindOutMJTransByMJNO(MJNO);

                if (null == pc_OutMJTran)
                {
                    // A number not found in any discard row only logs a warning and leaves the
                    // flag as it was.
                    Debug.LogWarning("CheckShowFocusMJFlag() MJNO:" + MJNO + " can not be find.");
                    return;
                }

                if (null != pc_OutMJTran)
                {
                    m_pcFocusMJPaiFlagTrans.gameObject.SetActive(true);

                    m_pcFocusMJPaiFlagTrans.DOKill(false);

                    sNewPos = pc_OutMJTran.position;

                    sNewPos.y += 0.3765f;
                    sNewPos.z += 0.16f;
                    m_pcFocusMJPaiFlagTrans.position = sNewPos;
                    //设置往上拉的距离
                    if (pc_OutMJTran.parent.childCount> 27)
                    {
                        sNewPos.y += 0;
                    }

                    // The tile's parent is OutMJList and its grandparent the GameSeatN object;
                    // side seats 2 and 4 get a wider, shorter sweep effect (1.5739 by 1.37961)
                    // than seats 1 and 3 (1.098651 by 2.243895).
                    if (pc_OutMJTran.parent.parent.name == "GameSeat2" || pc_OutMJTran.parent.parent.name == "GameSeat4")
                    {
                        m_pcFocusMJPaiFlagTrans.Find("Fx_zhishi01_Anim/fbx_zhiyin_saoguang01").localScale = new Vector3(1.5739f,1.37961f,1);
                    }
                    else
                    {
                        m_pcFocusMJPaiFlagTrans.Find("Fx_zhishi01_Anim/fbx_zhiyin_saoguang01").localScale = new Vector3(1.098651f, 2.243895f, 1);
                    }
                }
            }
            

            return;
        }



        private void RefreshGameSeatChairAndGameRole(UInt32 n32GameSeatID)
        {
            // The argument is a server seat ID. Without a room every GameRole under GameSeat1 to
            // GameSeat4 is destroyed and the avatar cache cleared.
            if (CurGameRoom == null)
            {
                for (int i = 1; i < 5; i++)
                {
                    pcGameRolePos = transform.Find("GameSeat" + i).Find("GameRolePos");
                    pcLocalGameRole = pcGameRolePos.Find("GameRole");
                    if (pcLocalGameRole != null)
                    {
                        Destroy(pcLocalGameRole.gameObject);
                    }
                    m_pcGameRoleList[i - 1] = null;
                }
                return;
            }
                // The seat's local position decides which GameSeatN holds the avatar; a seat that
                // maps to 0 is left untouched.
                TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(n32GameSeatID);
            if (pcTotalMJ_GameSeat == null)
            {
                return;
            }
            //应该距离座位的相对编号
            uint un32RelateGameSeat = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum,SelfGameUser.CurPosInfo.un32GameSeatID,pcTotalMJ_GameSeat.GameSeatID);
            if (un32RelateGameSeat == 0)
            {
                return;
            }
            // pcGameRolePos and pcLocalGameRole are shared fields used as scratch by this method
            // and by OnGameEvent_GameUserLeaveGameRoom.
            pcGameRolePos = transform.Find("GameSeat" + un32RelateGameSeat).Find("GameRolePos");
            pcLocalGameRole = pcGameRolePos.Find("GameRole");

            // The chair is shown only outside the head view; the null-conditional lets seats whose
            // Chair was destroyed in InitMainWorld for smaller tables pass.
            transform.Find("GameSeat" + un32RelateGameSeat).Find("Chair")?.gameObject.SetActive(!Framework_CUtils.ReadPlayerPrefs("HeadToggle", false));

            // In the head view, and below for an empty seat, the current avatar is removed and
            // nothing new is created.
            if (Framework_CUtils.ReadPlayerPrefs("HeadToggle",false))
            {
                if (pcLocalGameRole != null)
                {
                    Destroy(pcLocalGameRole.gameObject);
                }
                return;
            }
            if (pcTotalMJ_GameSeat.GameUser == null)
            {
                if (pcLocalGameRole != null)
                {
                    Destroy(pcLocalGameRole.gameObject);
                }
                return;
            }
            GameObject pcGameRole = null;
            // An existing avatar is kept when it belongs to the same occupant, so repeated refreshes
            // do not recreate or reset it; an avatar of a different player is removed.
            if (pcLocalGameRole != null)
            {
                if (pcLocalGameRole.GetChild(1).name == pcTotalMJ_GameSeat.GameUser.GameUserID.ToString())
                {
                    return;
                }
                // Detaching before the end-of-frame Destroy keeps the outgoing avatar out of any
                // Find("GameRole") made later in the same frame.
                pcLocalGameRole.SetParent(null);
                Destroy(pcLocalGameRole.gameObject);
            }
            // RoleModel 0 uses the default boy (sex 1) or girl model, the girl raised by 0.2; any
            // other value is a CollectionInfo key whose STR_Model names a GamePlaza asset. Every
            // avatar is scaled to 0.9.
            if (pcTotalMJ_GameSeat.GameUser.RoleModel == 0)
            {
                if (pcTotalMJ_GameSeat.GameUser.Sex == 1)
                {
                    pcGameRole = Instantiate(m_pcGameRoleBoy) as GameObject;
                    pcGameRole.transform.SetParent(pcGameRolePos);
                    pcGameRole.transform.localScale = Vector3.one * 0.9f;
                    pcGameRole.transform.localPosition = Vector3.zero;
                }
                else
                {
                    pcGameRole = Instantiate(m_pcGameRoleGirl) as GameObject;
                    pcGameRole.transform.SetParent(pcGameRolePos);
                    pcGameRole.transform.localScale = Vector3.one * 0.9f;
                    pcGameRole.transform.localPosition = new Vector3(0, 0.2f, 0);
                }
                
            }
            else
            {
                pcGameRole = Instantiate(Framework_GameModelMgr.Instance.LoadAsset("GamePlaza",
                Common_MainLogic.CollectionInfo[pcTotalMJ_GameSeat.GameUser.RoleModel.ToString()]["STR_Model"]) as GameObject);
                pcGameRole.transform.SetParent(pcGameRolePos);
                    pcGameRole.transform.localScale = Vector3.one * 0.9f;
                pcGameRole.transform.localPosition = Vector3.zero;

            }
            

            pcGameRole.name = ("GameRole");
            // The second child's name becomes the user ID; the same-occupant check above and
            // CheckRayToRole both read it back.
            pcGameRole.transform.GetChild(1).name = pcTotalMJ_GameSeat.GameUser.GameUserID.ToString();

            // The viewer's own avatar, or for a viewer without a seat the local seat 1 avatar at a
            // four-player table, goes to layer 9 along with its direct children and sits at the
            // seat origin.
            if (SelfGameSeat != null)
            {
                if (pcTotalMJ_GameSeat.GameSeatID == SelfGameSeat.GameSeatID)
                {
                    pcGameRole.layer = 9;
                    for (int i = 0; i < pcGameRole.transform.childCount; i++)
                    {
                        pcGameRole.transform.GetChild(i).gameObject.layer = 9;
                    }
                    pcGameRole.transform.localPosition = new Vector3(0, 0, 0);
                }
            }
            else if (CurGameRoom.GameKindRule.un32PlayerNum == 4 && un32RelateGameSeat == 1)
            {
                pcGameRole.layer = 9;
                for (int i = 0; i < pcGameRole.transform.childCount; i++)
                {
                    pcGameRole.transform.GetChild(i).gameObject.layer = 9;
                }
                pcGameRole.transform.localPosition = new Vector3(0, 0, 0);
            }
            
            pcGameRole.transform.localRotation = Quaternion.Euler(Vector3.zero);
            // Cached by local seat so the hu, peng, eat and gang handlers can trigger avatar
            // animations without a Find.
            m_pcGameRoleList[un32RelateGameSeat-1] = pcGameRole.transform;            
            pcGameRoleAnimator = pcGameRole.transform.GetComponent<Animator>();
            // Requires an Animator on the avatar root; the IsSit trigger is set on every newly
            // created avatar.
            pcGameRoleAnimator.SetTrigger("IsSit");

            // The collider is what CheckRayToRole's raycast hits; the fixed center and size are
            // applied only when the prefab has no BoxCollider of its own.
            BoxCollider pcGameRoleCollect = pcGameRole.GetComponent<BoxCollider>();
            if (pcGameRoleCollect == null)
            {
                pcGameRoleCollect = pcGameRole.AddComponent<BoxCollider>();
                pcGameRoleCollect.center = new Vector3(0,4.9f,0.48f);
                pcGameRoleCollect.size = new Vector3(1.5f,3f,1);
            }
        }

        /// <summary>
        /// 设置麻将牌阴影的位置信息
        /// </summary>
        private void SetMJShadowPosInfo(TotalMJ_MJPai pcTotalMJ_MJ, EMJShadowState eMJShadowState)
        {
            // Null tiles are ignored. Every call first puts the tile, its MJ child and its shadow
            // on layer 0, so a tile on layer 5 leaves that layer whenever it passes through here,
            // as the viewer's discarded tile does in OnMJEvent_TryOutTheCard.
            if (null == pcTotalMJ_MJ)
            {
                return;
            }

            pcTotalMJ_MJ.gameObject.layer = 0;
            pcTotalMJ_MJ.transform.Find("MJ").gameObject.layer = 0;
            pcTotalMJ_MJ.MJShadow.gameObject.layer = 0;
            switch (eMJShadowState)
            {
                case EMJShadowState.eMJShadowState_None:
                    pcTotalMJ_MJ.MJShadow.gameObject.SetActive(false);
                    break;
                case EMJShadowState.eMJShadowState_LieDown:
                    //麻将躺宽张桌子上
                    m_pcMJShadowPos.x = 0;
                    m_pcMJShadowPos.y = 0.11f;
                    m_pcMJShadowPos.z = 0;
                    pcTotalMJ_MJ.MJShadow.localPosition = m_pcMJShadowPos;
                    m_pcMJShadowPos.x = -90;
                    m_pcMJShadowPos.y = 0;
                    m_pcMJShadowPos.z = 0;
                    pcTotalMJ_MJ.MJShadow.localRotation = Quaternion.Euler(m_pcMJShadowPos);
                    m_pcMJShadowPos.x = 0.5f;
                    m_pcMJShadowPos.y = 0.6f;
                    m_pcMJShadowPos.z = 1;
                    pcTotalMJ_MJ.MJShadow.localScale = m_pcMJShadowPos;
                    pcTotalMJ_MJ.MJShadow.gameObject.SetActive(true);

                    break;
                case EMJShadowState.eMJShadowState_Stand:
                    //躺倒的麻将站起来
                    m_pcMJShadowPos.x = 0;
                    m_pcMJShadowPos.y = 0;
                    m_pcMJShadowPos.z = -0.191f;
                    pcTotalMJ_MJ.MJShadow.localPosition = m_pcMJShadowPos;
                    m_pcMJShadowPos.x = -180;
                    m_pcMJShadowPos.y = 0;
                    m_pcMJShadowPos.z = 0;
                    pcTotalMJ_MJ.MJShadow.localRotation = Quaternion.Euler(m_pcMJShadowPos);
                    m_pcMJShadowPos.x = 0.5f;
                    m_pcMJShadowPos.y = 0.35f;
                    m_pcMJShadowPos.z = 1;
                    pcTotalMJ_MJ.MJShadow.localScale = m_pcMJShadowPos;
                    pcTotalMJ_MJ.MJShadow.gameObject.SetActive(true);

                    break;
            }

            return;
        }

        private void CheckMuteBGSound()
        {
            // Counts m_fMuteBGSec down by Time.deltaTime per call and resumes the background
            // source on the call that brings it to zero or below; with 2 seconds left and
            // 0.5-second frames, the fourth call unpauses it. A value already at zero does
            // nothing.
            if (0 >= m_fMuteBGSec)
            {
                return;
            }

            m_fMuteBGSec -= Time.deltaTime;
            if (0 >= m_fMuteBGSec)
            {
                m_pcAudioSource_BG.UnPause();
            }

            return;
        }
        //初始化麻将场景
        private int InitMainWorld()
        {
            // Rebuilds the table from the current room's data in a fixed order: pointer, hand
            // tilt, hands and melds, discards, swap-three panel, then timer. The timer and focus
            // flag start hidden, and InitGameRoomTimer shows the timer again only in the playing
            // state.
            m_pcFocusPointerTrans.Find("Time").gameObject.SetActive(false);
            m_pcFocusMJPaiFlagTrans.gameObject.SetActive(false);

            //布局转盘位置
            InitZhuanPan();

            //初始化游戏位置的手牌转向
            InitGamSeatHandTra();

            //检查初始化游戏位置桌面的牌
            CheckInitGameSeatHandMJPaiList();

            CheckInitGameSeatOutMJPaiList();
            //初始化换三张
            ShowHuanSanZhang();

            //初始化游戏房间的计时器
            InitGameRoomTimer();

            // Avatars, chair removal and the bao tile are handled only for the WanZhou_Gold
            // product.
            if (CurGameRoom != null && Framework_Entry.ProductID == EProductID.ePID_CQMJ_WanZhou_Gold)
            {   
                for (int i = 0; i < 4; i++)
                {
                    RefreshGameSeatChairAndGameRole((uint)(i + 1));
                }

                Transform chair = null;

                // Two-player tables keep local seats 1 and 3 and three-player tables keep 1, 2 and
                // 4, the same seat sets ShowHuanSanZhang waits on; the chairs of the remaining
                // seats are destroyed.
                if (CurGameRoom.GameKindRule.un32PlayerNum == 2)
                {
                    chair = transform.Find("GameSeat2").Find("Chair");
                    if (chair != null)
                    {
                        Destroy(chair.gameObject);
                    }

                    chair = transform.Find("GameSeat4").Find("Chair");
                    if (chair != null)
                    {
                        Destroy(chair.gameObject);
                    }
                }
                if (CurGameRoom.GameKindRule.un32PlayerNum == 3)
                {
                    chair = transform.Find("GameSeat3").Find("Chair");
                    if (chair != null)
                    {
                        Destroy(chair.gameObject);
                    }
                }
                if (CurGameRoom != null
                    && SelfGameSeat != null
                    && CurGameRoom.BaoMJPaiInfo != null
                        && CurGameRoom.GamePlayWayID == (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_4TingNoHu
                            && CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                {
                    // Bao tile for the 4TingNoHu play way while playing: hidden when no bao number
                    // is set, face down when its real card is unknown or the viewer has not
                    // declared ting, otherwise flipped face up with the matching model and a count
                    // mark.
                    m_pcBaoPai = transform.Find("Baopai");
                    m_pcBaoPai.gameObject.SetActive(false);
                    if (CurGameRoom.BaoMJPaiInfo.bMJNO == 0)
                    {
                        m_pcBaoPai.localEulerAngles = Vector3.zero;
                        m_pcBaoPai.Find("BiaoJi").gameObject.SetActive(false);
                    }
                    else
                    {
                        m_pcBaoPai.gameObject.SetActive(true);
                        m_pcBaoPai.Find("BiaoJi").gameObject.SetActive(true);
                        if (CurGameRoom.BaoMJPaiInfo.bRealCardID == 0 
                            || !SelfGameSeat.IfTingPai)
                        {
                            m_pcBaoPai.localEulerAngles = Vector3.zero;
                        }
                        else
                        {
                            // The flip tween starts only from an unrotated tile, so a rerun of
                            // InitMainWorld does not start it again on a tile already turned.
                            if (m_pcBaoPai.localEulerAngles.x == 0)
                            {
                                m_pcBaoPai.DOLocalRotate(new Vector3(180, 0, 0), 0.5f);
                            }
                            TotalMJ_MJPai pcBaoPaiMj = m_pcBaoPai.GetComponent<TotalMJ_MJPai>();
                            if (pcBaoPaiMj == null)
                            {
                                pcBaoPaiMj = m_pcBaoPai.gameObject.AddComponent<TotalMJ_MJPai>();
                            }
                            Debug.LogError("CurGameRoom.BaoMJPaiInfo.bRealCardID:" + CurGameRoom.BaoMJPaiInfo.bRealCardID);
                            // The replacement model is instantiated under the bao tile with the
                            // old MJ child's rotation. Unity names the clone after its prefab with
                            // a (Clone) suffix, so Find("MJ") just below still returns the old
                            // model, which is destroyed before the new one is moved to the first
                            // sibling slot and renamed MJ.
                            GameObject pcNewBaoMJPai = GameObject.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "mj_" +
                            CurGameRoom.BaoMJPaiInfo.bRealCardID.ToString()), Vector3.zero, pcBaoPaiMj.transform.Find("MJ").rotation, pcBaoPaiMj.transform);
                            if (pcBaoPaiMj.transform.Find("MJ") != null)
                            {
                                Destroy(pcBaoPaiMj.transform.Find("MJ").gameObject);
                            }
                            pcNewBaoMJPai.transform.SetSiblingIndex(0);
                            Vector3 pcEuler_t;
                            pcEuler_t.x = 1.0f;
                            pcEuler_t.y = 0.85f;
                            pcEuler_t.z = 1.0f;
                            pcNewBaoMJPai.transform.localScale = pcEuler_t;
                            pcNewBaoMJPai.transform.localPosition = Vector3.zero;
                            pcNewBaoMJPai.name = "MJ";

                            // Counts copies of the bao card the viewer can see: its own hand plus
                            // every seat's melds and discards. The mark shows 3 minus that count,
                            // so two in the viewer's hand and one discarded anywhere select
                            // NewNum_0. All four seats must exist, as each lookup is used without
                            // a check.
                            int n32EnableNum = 0;
                            for (uint i = 0; i < 4; i++)
                            {
                                TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(i + 1);
                                if (pcTotalMJ_GameSeat == SelfGameSeat)
                                {
                                    n32EnableNum += pcTotalMJ_GameSeat.GetEnableMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                                }
                                n32EnableNum += pcTotalMJ_GameSeat.GetDisableAndOutMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                            }
                            Sprite sprite2 = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "NewNum_" + (3 - n32EnableNum).ToString());
                            if (sprite2 != null)
                            {
                                m_pcBaoPai.Find("BiaoJi").GetComponent<MeshRenderer>().material.SetTexture("_MainTex", sprite2.texture);
                            }
                        }

                    }
                }
            }
          
            //已经通知过卡死则不必要再卡死了
            TotalMJ_MainLogic.Instance.LastTimeTryOutTheCardNo = 0;

            return 0;

        }
        private void InitGameRoomTimer()
        {
            // Only the playing state shows the timer here. Larger state timers are cut to 15 and
            // written back to the room, so 20 seconds left displays as 1 and 5.
            if (CurGameRoom != null
            && CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
            {
                m_pcFocusPointerTrans.Find("Time").gameObject.SetActive(true);
                m_pcTimer1.gameObject.SetActive(true);
                m_pcTimer2.gameObject.SetActive(true);
                if (CurGameRoom.GameRoomStateTimer > 15)
                {
                    CurGameRoom.GameRoomStateTimer = 15;
                }
                TimerValue = CurGameRoom.GameRoomStateTimer;
            }
        }

        //初始化售位的手牌转向
        private void InitGamSeatHandTra()
        {
            // Local seat 1, the viewer's hand, is tilted to 125 degrees on X with Y and Z cleared;
            // seats 2 to 4 get 90 on X and keep Y and Z. OnMJGameEvent_GameRoundBegin sets the
            // same angles.
            Vector3 tempRot = Vector3.zero;
            for (int i = 1; i <= 4; i++)
            {
                Transform pcTemp = transform.Find("GameSeat" + i).Find("EnableMJList");
                tempRot = pcTemp.localEulerAngles;
                if (1 != i)
                {
                    tempRot.x = 90;
                }
                else
                {
                    tempRot.x = 125;
                    tempRot.y = 0;
                    tempRot.z = 0;
                }

                pcTemp.localRotation = Quaternion.Euler(tempRot);
            }
        }

        //显示换三张的结果
        private void ShowHuanSanZhang()
        {
            // Runs only during the swap-three state. A seat counts once it has tip numbers and 10
            // or 11 hand tiles, that is 13 or 14 with three set aside; its hand is re-laid out and
            // its group under HuanSanZhangMJList shown, and the bGameSeatNRotateTo flags record
            // which local seats have shown theirs.
            if (CurGameRoom != null
                && CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang)
            {
                for (int i = 0; i < 4; i++)
                {
                    //调整玩家的手上牌
                    TotalMJ_GameSeat pcTotalMJ_GameSeat = null;
                    if (CurGameRoom != null)
                    {
                        pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID((UInt32)(i + 1));
                    }
                    // Each of seats 1 to 4 must exist, as the seat is dereferenced without a
                    // check.
                    if ((pcTotalMJ_GameSeat.HuanShanZhangTipMJNO.Length > 0)
                        && (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang))
                    {
                        if(pcTotalMJ_GameSeat.EnableMJList.Count == 10 || pcTotalMJ_GameSeat.EnableMJList.Count == 11)
                        {
                            //只有换三张的过程中才会显示
                            //获得手牌节点
                            uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(
                                CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID,
                                        pcTotalMJ_GameSeat.GameSeatID);
                            
                            // A seat that cannot be mapped ends the whole method, not only this
                            // iteration.
                            if (un32RelativeGameSeatID == 0)
                            {
                                return;
                            }
                            Transform pcEnableMJList = ((Transform)transform.Find("GameSeat" + un32RelativeGameSeatID)).Find("EnableMJList");
                            //布局手上的牌
                            TotalMJ_MJLayout.CheckArrangeEnableMJList(pcEnableMJList, SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);
                            //检查移动正在调整的手牌
                            TotalMJ_MJLayout.CheckMoveEnableMJPai(pcTotalMJ_GameSeat.EnableMJList, null, pcTotalMJ_GameSeat);

                            // HuanSanZhangMJList must contain the groups GameSeat1 to GameSeat4.
                            Transform pcHuanSanZhangMJList = transform.Find("HuanSanZhangMJList");
                            pcHuanSanZhangMJList.gameObject.SetActive(true);
                            //设置对应区域显示
                            switch (un32RelativeGameSeatID)
                            {
                                case 1:
                                    pcHuanSanZhangMJList.Find("GameSeat1").gameObject.SetActive(true);
                                    bGameSeat1RotateTo = true;
                                    break;
                                case 2:
                                    pcHuanSanZhangMJList.Find("GameSeat2").gameObject.SetActive(true);
                                    bGameSeat2RotateTo = true;
                                    break;
                                case 3:
                                    pcHuanSanZhangMJList.Find("GameSeat3").gameObject.SetActive(true);
                                    bGameSeat3RotateTo = true;
                                    break;
                                case 4:
                                    pcHuanSanZhangMJList.Find("GameSeat4").gameObject.SetActive(true);
                                    bGameSeat4RotateTo = true;
                                    break;
                            }
                            // Once every seat used at this table size has shown its group (all
                            // four; seats 1, 2 and 4 for three players; seats 1 and 3 for two),
                            // OnpcHuanSanZhangMJList hides the panel after one second; only
                            // four-player tables also turn it -90 degrees on Y over that second.
                            switch (CurGameRoom.GameKindRule.un32PlayerNum)
                            {
                                case 4:
                                    if (bGameSeat1RotateTo && bGameSeat2RotateTo && bGameSeat3RotateTo && bGameSeat4RotateTo)
                                    {
                                        Vector3 Euler = Vector3.zero;
                                        Euler.y = -90;
                                        OBVOLIXDoTweenAgent.DOLocalRotate(pcHuanSanZhangMJList.transform, Euler, 1);
                                        StartCoroutine(OnpcHuanSanZhangMJList(pcHuanSanZhangMJList.gameObject));
                                    }
                                    break;
                                case 3:
                                    if (bGameSeat1RotateTo && bGameSeat2RotateTo && bGameSeat4RotateTo)
                                    {
                                        StartCoroutine(OnpcHuanSanZhangMJList(pcHuanSanZhangMJList.gameObject));
                                    }
                                    break;
                                case 2:
                                    if (bGameSeat1RotateTo && bGameSeat3RotateTo)
                                    {
                                        StartCoroutine(OnpcHuanSanZhangMJList(pcHuanSanZhangMJList.gameObject));
                                    }
                                    break;
                            }
                        }
                        
                    }
                }
            }

            return;
        }

        //布局转盘对象
        private void InitZhuanPan()
        {
            // Hides FocusPointer_1 to FocusPointer_4, then starts ChangeFocusPointer for each seat
            // waiting for its user's action; with more than one such seat, the coroutine started
            // last decides which pointer stays visible.
            if (CurGameRoom == null)
            {
                return;
            }

            for (UInt32 i = 1; i <= 4; i++)
            {
                String ssKey = "FocusPointer_" + i;
                m_pcFocusPointerTrans.Find(ssKey).gameObject.SetActive(false);
            }

            TotalMJ_GameSeat pcTempGameSeat = null;
            for (int i = 0; i < 4; i++)
            {
                pcTempGameSeat = CurGameRoom.GetGameSeatByID((UInt32)(i + 1));
                if (null != pcTempGameSeat
                )
                {
                    if (EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation == pcTempGameSeat.GameSeatState)
                    {
                        StartCoroutine(ChangeFocusPointer(pcTempGameSeat.GameSeatID));
                    }
                }
            }

            return;
        }


        float TimerValue
        {
            get
            {
                return m_fTimerValue;
            }

            set
            {
                // Shows the integer part as two digit sprites: 12.7 gives 12, tens sprite 1 and
                // ones sprite 2, and zero or less shows 0 and 0. Values must stay below 100, as
                // the tens digit is a key into the 0 to 9 table; callers here cap at 15 first.
                m_fTimerValue = value;

                if (0 >= m_fTimerValue)
                {
                    m_pcTimer1.sprite = m_pcTimeDic[0];
                    m_pcTimer2.sprite = m_pcTimeDic[0];

                    m_un32LastShowTimerValue = 0;
                }
                else
                {
                    un32ThisTimeShowValue = (UInt32)m_fTimerValue;
                    un32Timer1 = (UInt32)(un32ThisTimeShowValue / 10);
                    un32Timer2 = (UInt32)(un32ThisTimeShowValue) % 10;

                    m_pcTimer1.sprite = m_pcTimeDic[(Int32)un32Timer1];
                    m_pcTimer2.sprite = m_pcTimeDic[(Int32)un32Timer2];

                    m_un32LastShowTimerValue = un32ThisTimeShowValue;
                }
            }
        }

        // 检查显示倒记时
        private void CheckShowTimer()
        {
            // Runs only while the tens sprite is active and time remains. It counts down by
            // Time.deltaTime and swaps sprites only when the integer part changes: from 12.2, a
            // 0.3-second frame gives 11.9, so 12 becomes 11 and both sprites show 1.
            if (false == m_pcTimer1.gameObject.activeSelf)
            {
                return;
            }

            if (0 >= m_fTimerValue)
            {
                return;
            }

            m_fTimerValue += (-Time.deltaTime);
            UInt32 un32ThisTimeShowValue = (UInt32)m_fTimerValue;

            if (un32ThisTimeShowValue != m_un32LastShowTimerValue)
            {
                // The modulo keeps the tens digit within 0 to 9 before it is used as a key.
                UInt32 un32Timer1 = (UInt32)(un32ThisTimeShowValue % 100) / 10;
                UInt32 un32Timer2 = (UInt32)(un32ThisTimeShowValue) % 10;

                m_pcTimer1.sprite = m_pcTimeDic[(Int32)un32Timer1];
                m_pcTimer2.sprite = m_pcTimeDic[(Int32)un32Timer2];

                m_un32LastShowTimerValue = un32ThisTimeShowValue;
            }

            return;
        }

        public TotalMJ_GameSeat SelfGameSeat
        {
            get
            {
                // Computed on each read from the current room and the cached user's seat ID; null
                // without either, otherwise whatever GetGameSeatByID returns for that ID.
                if ((null != CurGameRoom) && (null != SelfGameUser))
                {
                    return CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
                }
                else
                {
                    return null;
                }
            }
        }

        //获取当前大厅
        public Common_GameHall CurGameHall
        {
            get
            {
                return Common_MainLogic.CurGameHall;
            }
        }

        //根据服务器的位置编号得到对应的位置玩家
        private Transform GetRelatieGameSeatTransByServerGameSeatID(UInt32 un32GameSeatID)
        {
            // Maps a server seat ID to its GameSeatN transform, or null when the seat cannot be
            // placed locally.
            UInt32 un32LocalGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);
            if (0 == un32LocalGameSeatID)
            {
                return null;
            }

            Transform pcGameSeatTrans = ((Transform)transform.Find("GameSeat" + un32LocalGameSeatID));
            return pcGameSeatTrans;
        }
        //播放背景音乐
        private int TryPlayBGMusic()
        {
            // Asks Common_AudioMgr for the background clip; Start and every Update call it, and
            // Common_AudioMgr decides what a repeated request does.
            Common_AudioMgr.Instance.PlayBGMClip("TotalMJ", "DalnoTixMusic_bg.ogg");

            return 0;
        }

        //播放音效
        private int TryPlaySound(String pszModelName, String pszSoundName)
        {
            // TryPlaySound and TryPlaySound_1 both forward their arguments to PlayClipByGame and
            // return 0.
            Common_AudioMgr.Instance.PlayClipByGame(pszModelName, pszSoundName);

            return 0;
        }
        //播放音效
        private int TryPlaySound_1(String pszModelName, String pszSoundName)
        {
            Common_AudioMgr.Instance.PlayClipByGame(pszModelName, pszSoundName);

            return 0;
        }


        //播放语音
        private void TryPlaySound(float[] pabData, UInt32 un32DataLen)
        {
            // Wraps received samples in a mono 8000 Hz clip of un32DataLen samples, plays it on
            // the first idle source among Play1 to Play3, and pauses the background source for the
            // clip's length: 16000 samples set m_fMuteBGSec to 2 seconds. When all three sources
            // are busy no source is chosen, and the background pause below still happens.
            AudioClip pcClip = AudioClip.Create("UserSpeek", (int)un32DataLen, 1, 8000, false, null);
            pcClip.SetData(pabData, 0);

            AudioSource pcAudioSource = null;
            if (null != pcClip)
            {
                if (false == m_pcAudioSource_Play1.isPlaying)
                {
                    pcAudioSource = m_pcAudioSource_Play1;
                }
                else if (false == m_pcAudioSource_Play2.isPlaying)
                {
                    pcAudioSource = m_pcAudioSource_Play2;
                }
                else if (false == m_pcAudioSource_Play3.isPlaying)
                {
                    pcAudioSource = m_pcAudioSource_Play3;
                }
            }
            if (null != pcAudioSource)
            {
                pcAudioSource.volume = 1.0f;
                pcAudioSource.clip = pcClip;
                pcAudioSource.loop = false;
                pcAudioSource.Play();
            }

            //暂停音乐
            m_fMuteBGSec = (float)un32DataLen / (float)8000;
            if (m_pcAudioSource_BG.isPlaying)
            {
                m_pcAudioSource_BG.Pause();
            }
        }

        //改变焦点指针
        private IEnumerator ChangeFocusPointer(UInt32 un32GameSeatID)
        {
            // After a half-second delay, re-reads the room and shows only the FocusPointer_N whose
            // N equals the seat's local position; a seat mapping to 0 leaves all four hidden. The
            // room is checked after the wait, as it may be gone by then.
            yield return new WaitForSeconds(0.5f);

            UInt32 un32FocusPos = 0;
            if (CurGameRoom == null)
            {
                yield break;
            }
            un32FocusPos = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);
            for (UInt32 i = 1; i <= 4; i++)
            {
                String ssKey = "FocusPointer_" + i;
                Transform pcFocusPointerTrans = m_pcFocusPointerTrans.Find(ssKey);

                //如果轮到自己则显示
                if (i == un32FocusPos)
                {
                    pcFocusPointerTrans.gameObject.SetActive(true);
                }
                else
                {
                    pcFocusPointerTrans.gameObject.SetActive(false);
                }
            }

            yield break;
        }

        //改变焦点指针
        private uint ChangeFocusPointerGameSeatID(UInt32 un32GameSeatID)
        {
            //这里做一个比较笨的工作，得到位置的相对编号，并转换到指针对应的编号
            int n32Pos = 0;
            // Re-bases the seat's local position on the banker's: the result is the position minus
            // (banker position minus 1), wrapped into 1 to 4. Banker at 3 with the seat at local 1
            // gives -1, which becomes 3; banker at 4 maps 1, 2, 3, 4 to 2, 3, 4, 1. A banker or
            // seat that maps to 0 gives 0.
            if (CurGameRoom == null)
            {
                return 0;
            }
            uint un32FixGameSeatPos = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, CurGameRoom.GameBankerSeatID);
            uint un32RealPos = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);
            if (0 == un32RealPos)
            {
                return 0;
            }
            //self
            if (1 == un32FixGameSeatPos)
            {
                n32Pos = (int)un32RealPos;
            }
            if (2 == un32FixGameSeatPos)
            {
                n32Pos = (int)un32RealPos - 1;
                if (0 == n32Pos)
                {
                    n32Pos = 4;
                }
            }
            if (3 == un32FixGameSeatPos)
            {
                n32Pos = (int)un32RealPos - 2;
                if (1 == n32Pos)
                {
                    n32Pos = 1;
                }
                if (0 == n32Pos)
                {
                    n32Pos = 4;
                }
                if (-1 == n32Pos)
                {
                    n32Pos = 3;
                }
            }
            if (4 == un32FixGameSeatPos)
            {
                if (1 == un32RealPos)
                {
                    n32Pos = 2;
                }
                if (2 == un32RealPos)
                {
                    n32Pos = 3;
                }
                if (3 == un32RealPos)
                {
                    n32Pos = 4;
                }
                if (4 == un32RealPos)
                {
                    n32Pos = 1;
                }


            }

            return (UInt32)n32Pos;

        }

        //显示焦点麻将箭头显示标记
        private void ShowFocusMJPaiFlag(Byte bFocusMJNO)
        {
            // Only records the number; the flag itself is placed by CheckShowFocusMJFlag, and the
            // peng and eat handlers compare their taken tile with this number.
            m_bFocusMJNO = bFocusMJNO;
            
        }

        //隐藏焦点麻将箭头显示标记
        private void HideFocusMJPaiFlag()
        {
            // Clears the recorded number and hides the flag; called at round begin and round end.
            m_bFocusMJNO = 0;
            m_pcFoucsMJTrans = null;
            m_pcFocusMJPaiFlagTrans.gameObject.SetActive(false);
        }

        //安装
        private void CheckAddGameEventListener()
        {
            // The flag makes a second call return at once, so handlers are not registered twice.
            // Common_GameEvent handlers receive a CGameEventDataBase and cast it themselves;
            // CGameEvent handlers are registered with generic argument types that must match those
            // in CheckRemoveGameEventListener.
            if (m_bIfListenerAdd)
            {
                return;
            }
            Common_GameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_GameRoundEndPanelEnabled, OnGameEvent_GameRoundEndPanelShow);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_SetToggleChange, OnGameEvent_SetToggleChange);

            CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_InitScene, OnMJEvent_InitScene);
            CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_PlaySound, OnMJEvent_PlaySound);
            CGameEvent.AddListener<Byte>((int)EMJEvent_CQMJ.eMJEvent_FousePointer, OnMJEvent_FousePointer);

            CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_GameUserStateChange, OnGameEvent_GameUserStateChange);
            CGameEvent.AddListener<UInt64>((int)EMJEvent_CQMJ.eMJEvent_GameRoomStateChange, OnMJGameEvent_GameRoomStateChange);
            CGameEvent.AddListener<UInt32, List<MJInfo_TotalMJ>>((int)EMJEvent_CQMJ.eMJEvent_DealMJPaiList, OnMJGameEvent_DealMJPaiList);

            CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_GameRoundBegin, OnMJGameEvent_GameRoundBegin);

            CGameEvent.AddListener<TotalMJ_GameSeat, Byte, Byte, Byte>((int)EMJEvent_CQMJ.eMJEvent_HuanSanZhangAskDone, OnMJGameEvent_HuanSanZhangAskDone);
            CGameEvent.AddListener<UInt32, List<MJInfo_TotalMJ>>((int)EMJEvent_CQMJ.eMJEvent_HuanSanZhangResult, OnMJGameEvent_HuanSanZhangResult);

            CGameEvent.AddListener<UInt32, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameUserDiscardMJ, OnMJGameEvent_GameUserDiscardMJ);

            CGameEvent.AddListener<CPengPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserPengPai, OnMJGameEvent_GameUserPengPai);
            CGameEvent.AddListener<CGangPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserGangPai, OnMJGameEvent_GameUserGangPai);
            CGameEvent.AddListener<CMJHuPaiRecord_TotalMJ, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameUserHuPai, OnMJGameEvent_GameUserHuPai);
            CGameEvent.AddListener<SGameAccountRecord_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameAccount, OnMJGameEvent_GameAccount);
            CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_GameRoomDetainInfo, OnMJGameEvent_GameRoomDetainInfo);
            CGameEvent.AddListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_GameSeatStateChange, OnGameSeatStateChange);

            CGameEvent.AddListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_GameUserDingQueResult, OnGameEvent_GameUserDingQueResult);

            CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_BeginRecordSpeek, OnGameEvent_BeginRecordSpeek);
            CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_EndRecordSpeek, OnGameEvent_EndRecordSpeek);
            CGameEvent.AddListener<UInt32, UInt32, float[]>((int)EMJEvent_CQMJ.eMJEvent_GameUserSpeek, OnGameEvent_GameUserSpeek);

            CGameEvent.AddListener<TotalMJ_GameSeat, Byte>((int)EMJEvent_CQMJ.eMJEvent_GameSeatExchangeMJPai, OnGameEvent_GameSeatExchangeMJPai);

            CGameEvent.AddListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_NotifyGameBankerChange, OnGameEvent_NotifyGameBankerChange);
            CGameEvent.AddListener<UInt32, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_PickMJPai, OnGameEvent_PickMJPai);
            CGameEvent.AddListener<UInt32, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_CleanNewGotMJState, OnGameEvent_CleanNewGotMJState);

            CGameEvent.AddListener<UInt32, List<MJInfo_TotalMJ>>((int)EMJEvent_CQMJ.eMJEvent_GameRoundEndMJ, OnMJGameEvent_GameRoundEndMJ);

            CGameEvent.AddListener<MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameRoundEndInfo, OnMJEvent_GameRoundEndInfo);

            CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyConnectClose, OnGamePlazaEvent_NotifyConnectClose);

            CGameEvent.AddListener<CEatPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserEatPai, OnMJGameEvent_GameUserEatPai);

            CGameEvent.AddListener<MJInfo_TotalMJ, Boolean>((int)EMJEvent_CQMJ.eMJEvent_BaoMJInfo, OnMJEvent_BaoMJInfo);
            CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_TingPai, OnMJEvent_GameUserTingPai);
            CGameEvent.AddListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_ShowHandMJPaiList, OnMJEvent_ShowHandMJPaiList);
            CGameEvent.AddListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_TingPaiFlag, OnMJEvent_TingPaiFlag);

            CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_LaiZiPiMJInfo, OnMJEvent_NotifyLaiZiPiMJInfo);
            CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_NotifyTimer, OnMJGameEvent_NotifyTimer);
            CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_CloseConnectingPanel, OnGameEvent_CloseConnectingPanel);

            CGameEvent.AddListener<UInt32, Byte>((int)EMJEvent_CQMJ.eMJEvent_TryDiscardMJ, OnMJEvent_TryOutTheCard);

            CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_DiscardMJFail, OnMJEvent_DiscardMJPaiFail);
            CGameEvent.AddListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_GameUserEnterGameRoom, OnGameEvent_GameUserEnterGameRoom);

            CGameEvent.AddListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_GameUserLeaveGameRoom, OnGameEvent_GameUserLeaveGameRoom);

            CGameEvent.AddListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_GameSeatTuoGuanChange, OnMJGameEvent_GameSeatTuoGuanChange);

            m_bIfListenerAdd = true;
        }

        //拆卸
        private void CheckRemoveGameEventListener()
        {
            // Every registration above has a matching removal here with the same event and generic
            // types, so the two lists must be changed together; clearing the flag lets a later
            // CheckAddGameEventListener register again.
            if (!m_bIfListenerAdd)
            {
                return;
            }

            Common_GameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_GameRoundEndPanelEnabled, OnGameEvent_GameRoundEndPanelShow);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_SetToggleChange, OnGameEvent_SetToggleChange);

            CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_InitScene, OnMJEvent_InitScene);
            CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_PlaySound, OnMJEvent_PlaySound);
            CGameEvent.RemoveListener<Byte>((int)EMJEvent_CQMJ.eMJEvent_FousePointer, OnMJEvent_FousePointer);

            CGameEvent.RemoveListener<UInt32, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_CleanNewGotMJState, OnGameEvent_CleanNewGotMJState);
            CGameEvent.RemoveListener<UInt32, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_PickMJPai, OnGameEvent_PickMJPai);
            CGameEvent.RemoveListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_NotifyGameBankerChange, OnGameEvent_NotifyGameBankerChange);
            CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_GameUserStateChange, OnGameEvent_GameUserStateChange);
            CGameEvent.RemoveListener<TotalMJ_GameSeat, Byte>((int)EMJEvent_CQMJ.eMJEvent_GameSeatExchangeMJPai, OnGameEvent_GameSeatExchangeMJPai);

            CGameEvent.RemoveListener<UInt32, UInt32, float[]>((int)EMJEvent_CQMJ.eMJEvent_GameUserSpeek, OnGameEvent_GameUserSpeek);
            CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_EndRecordSpeek, OnGameEvent_EndRecordSpeek);
            CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_BeginRecordSpeek, OnGameEvent_BeginRecordSpeek);

            CGameEvent.RemoveListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_GameUserDingQueResult, OnGameEvent_GameUserDingQueResult);

            CGameEvent.RemoveListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_GameSeatStateChange, OnGameSeatStateChange);

            CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_GameRoomDetainInfo, OnMJGameEvent_GameRoomDetainInfo);
            CGameEvent.RemoveListener<SGameAccountRecord_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameAccount, OnMJGameEvent_GameAccount);
            CGameEvent.RemoveListener<CMJHuPaiRecord_TotalMJ, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameUserHuPai, OnMJGameEvent_GameUserHuPai);
            CGameEvent.RemoveListener<CGangPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserGangPai, OnMJGameEvent_GameUserGangPai);
            CGameEvent.RemoveListener<CPengPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserPengPai, OnMJGameEvent_GameUserPengPai);
            CGameEvent.RemoveListener<UInt32, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameUserDiscardMJ, OnMJGameEvent_GameUserDiscardMJ);
            CGameEvent.RemoveListener<UInt32, List<MJInfo_TotalMJ>>((int)EMJEvent_CQMJ.eMJEvent_HuanSanZhangResult, OnMJGameEvent_HuanSanZhangResult);
            CGameEvent.RemoveListener<TotalMJ_GameSeat, Byte, Byte, Byte>((int)EMJEvent_CQMJ.eMJEvent_HuanSanZhangAskDone, OnMJGameEvent_HuanSanZhangAskDone);
            CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_GameRoundBegin, OnMJGameEvent_GameRoundBegin);
            CGameEvent.RemoveListener<UInt32, List<MJInfo_TotalMJ>>((int)EMJEvent_CQMJ.eMJEvent_DealMJPaiList, OnMJGameEvent_DealMJPaiList);
            CGameEvent.RemoveListener<UInt64>((int)EMJEvent_CQMJ.eMJEvent_GameRoomStateChange, OnMJGameEvent_GameRoomStateChange);
            CGameEvent.RemoveListener<UInt32, List<MJInfo_TotalMJ>>((int)EMJEvent_CQMJ.eMJEvent_GameRoundEndMJ, OnMJGameEvent_GameRoundEndMJ);
            CGameEvent.RemoveListener<MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameRoundEndInfo, OnMJEvent_GameRoundEndInfo);
            CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyConnectClose, OnGamePlazaEvent_NotifyConnectClose);
            CGameEvent.RemoveListener<CEatPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserEatPai, OnMJGameEvent_GameUserEatPai);
            CGameEvent.RemoveListener<MJInfo_TotalMJ, Boolean>((int)EMJEvent_CQMJ.eMJEvent_BaoMJInfo, OnMJEvent_BaoMJInfo);
            CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_TingPai, OnMJEvent_GameUserTingPai);
            CGameEvent.RemoveListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_ShowHandMJPaiList, OnMJEvent_ShowHandMJPaiList);
            CGameEvent.RemoveListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_TingPaiFlag, OnMJEvent_TingPaiFlag);

            CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_LaiZiPiMJInfo, OnMJEvent_NotifyLaiZiPiMJInfo);
            CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_NotifyTimer, OnMJGameEvent_NotifyTimer);
            CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_CloseConnectingPanel, OnGameEvent_CloseConnectingPanel);

            CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_DiscardMJFail, OnMJEvent_DiscardMJPaiFail);
            CGameEvent.RemoveListener<UInt32, Byte>((int)EMJEvent_CQMJ.eMJEvent_TryDiscardMJ, OnMJEvent_TryOutTheCard);

            CGameEvent.RemoveListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_GameUserEnterGameRoom, OnGameEvent_GameUserEnterGameRoom);
            CGameEvent.RemoveListener<UInt32>((int)EMJEvent_CQMJ.eMJEvent_GameUserLeaveGameRoom, OnGameEvent_GameUserLeaveGameRoom);
            CGameEvent.RemoveListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_GameSeatTuoGuanChange, OnMJGameEvent_GameSeatTuoGuanChange);

            m_bIfListenerAdd = false;
        }

        private void OnMJGameEvent_NotifyTimer()
        {
            // Refreshes the countdown from the room with the same 15-second cap; a current room is
            // required.
            if (CurGameRoom.GameRoomStateTimer > 15)
            {
                CurGameRoom.GameRoomStateTimer = 15;
            }
            TimerValue = CurGameRoom.GameRoomStateTimer;
        }
        private void OnMJGameEvent_GameSeatTuoGuanChange(TotalMJ_GameSeat pcGameSeat)
        {
            return;
        }

        private Ray ray2;
        private RaycastHit hitInfo2;
        private void OnGameEvent_GameUserLeaveGameRoom(UInt32 n32GameSeatID)
        {
            // Refreshes the leaving seat's avatar first; when that seat is the viewer's own, every
            // avatar is then removed and the avatar cache cleared.
            RefreshGameSeatChairAndGameRole(n32GameSeatID);
            if (n32GameSeatID == SelfGameUser.CurPosInfo.un32GameSeatID)
            {
                for (int i = 1; i < 5; i++)
                {
                    pcGameRolePos = transform.Find("GameSeat" + i).Find("GameRolePos");
                    pcLocalGameRole = pcGameRolePos.Find("GameRole");
                    if (pcLocalGameRole != null)
                    {
                        Destroy(pcLocalGameRole.gameObject);
                    }
                    m_pcGameRoleList[i - 1] = null;
                }
            }
        }
        private void OnGameEvent_GameUserEnterGameRoom(UInt32 n32GameSeatID)
        {
            RefreshGameSeatChairAndGameRole(n32GameSeatID);
        }
        /// <summary>
        /// 出牌失败
        /// </summary>
        private void OnMJEvent_DiscardMJPaiFail()
        {
            // Handles a rejected discard by the viewer: own hand tiles return to layer 5 without
            // shadows, then the discard row and the hand are re-laid out from the seat's lists, so
            // the tile moved by OnMJEvent_TryOutTheCard goes back to where those lists place it.
            // SelfGameSeat is used without a check.
            un32ThisRleativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, SelfGameSeat.GameSeatID);


            //检查通知已经出牌
            if (0 == un32ThisRleativeGameSeatID)
            {
                //玩家还没进入桌面，有可能在播放桌上的动画风车旋转
                return;
            }

            //准备需要的数据
            if (null == m_pcOutMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcOutMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("OutMJList");
            }

            // Each hand entry needs a live pcMJPaiGO with a TotalMJ_MJPai, as every one is
            // dereferenced.
            foreach (var item in SelfGameSeat.EnableMJList)
            {
                var itemTemp = item.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                itemTemp.MJShadow.gameObject.SetActive(false);
                itemTemp.gameObject.layer = 5;
                itemTemp.transform.Find("MJ").gameObject.layer = 5;
            }
            //重新布局手上的牌
            TotalMJ_MJLayout.CheckArrangeOutMJList(m_pcOutMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, SelfGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveOutMJPai(SelfGameSeat.OutMJList, null, un32ThisRleativeGameSeatID);

            //关联摸牌的抢出位置
            if (null == m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("EnableMJList");
            }
            TotalMJ_MJLayout.CheckArrangeEnableMJList(m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, SelfGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveEnableMJPai(SelfGameSeat.EnableMJList, null, SelfGameSeat);
        }
        /// <summary>
        /// 监听事件：可出牌的撬
        /// </summary>
        /// <param name="OutCardGameSeatID">出牌者ID</param>
        /// <param name="OutCardNo">“撬”出来的牌</param>
        private void OnMJEvent_TryOutTheCard(uint OutCardGameSeatID, Byte OutCardNo)
        {
            //检查通知已经出牌
            if (null == CurGameRoom)
            {
                return;
            }

            // An attempted discard by the viewer moves the tile object at once, and
            // OnMJEvent_DiscardMJPaiFail re-lays out the rows if the attempt is rejected.
            // pcThisGameSeat is the shared scratch field.
            pcThisGameSeat = CurGameRoom.GetGameSeatByID(OutCardGameSeatID);

            // SelfGameSeat must exist here, since its seat ID is read once the event's seat is
            // found.
            if (pcThisGameSeat == null 
                || pcThisGameSeat.GameSeatID != SelfGameSeat.GameSeatID)
            {
                return;
            }

            un32ThisRleativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, OutCardGameSeatID);

            if (0 == un32ThisRleativeGameSeatID)
            {
                //玩家还没进入桌面，有可能在播放桌上的动画风车旋转
                return;
            }

            //准备需要的数据
            if (null == m_pcOutMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcOutMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("OutMJList");
            }


            //首先得到要出目标牌的信息，基本上可以断定这个牌已经从手上删除了
            MJInfo_TotalMJ pcTempMJInfo = pcThisGameSeat.GetMJInfoByNO(OutCardNo);
            if (null == pcTempMJInfo)
            {
                return;
            }

            // With BigOutCardEnabled off (default on), the layout supplies the world position as
            // the first vector, the scale as the second and the rotation through q. With it on,
            // the tile takes a large fixed pose in local space; HeadToggle changes the X tilt from
            // 170 to 187.66.
            if (!Framework_CUtils.ReadPlayerPrefs("BigOutCardEnabled",true))
            {
                List<Vector3> lstVectors = TotalMJ_MJLayout.TryOutTheCardsMobileInformation(m_pcOutMJTraList[un32ThisRleativeGameSeatID - 1], pcThisGameSeat,out Quaternion q);

                pcTempMJInfo.pcMJPaiGO.transform.position = lstVectors[0];
                pcTempMJInfo.pcMJPaiGO.transform.localScale = lstVectors[1];
                pcTempMJInfo.pcMJPaiGO.transform.rotation = q;
            }
            else
            {
                // OutCardEnabled (default off) sets TotalMJ_HandMJList.m_IfMjOut.
                if (Framework_CUtils.ReadPlayerPrefs("OutCardEnabled", false))
                {
                    TotalMJ_HandMJList.m_IfMjOut = true;
                }

                if (Framework_Entry.ProductID == EProductID.ePID_CQMJ_WanZhou_Gold)
                {
                    // Product-specific local positions for the large pose; rotation and scale
                    // below are the same for every product.
                    TotalMJ_MJLayout.TempPos.x = 16.12897f;
                    TotalMJ_MJLayout.TempPos.y = -34.07579f;
                    TotalMJ_MJLayout.TempPos.z = -19.98275f;
                }
                else if (Framework_Entry.ProductID == EProductID.ePID_CQMJ_NanChuan_Competation)
                {
                    TotalMJ_MJLayout.TempPos.x = 32;
                    TotalMJ_MJLayout.TempPos.y = 11.75f;
                    TotalMJ_MJLayout.TempPos.z = -8.554f;
                }
                else
                {
                    TotalMJ_MJLayout.TempPos.x = 32.8f;
                    TotalMJ_MJLayout.TempPos.y = 8.179976f;
                    TotalMJ_MJLayout.TempPos.z = -4.253f;
                }

                TotalMJ_MJLayout.TempRotate.x = 170;
                TotalMJ_MJLayout.TempRotate.y = 0;
                TotalMJ_MJLayout.TempRotate.z = 180;
                if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
                {
                    TotalMJ_MJLayout.TempRotate.x = 187.66f;
                }


                TotalMJ_MJLayout.TempScale.x = 3.458358f;
                TotalMJ_MJLayout.TempScale.y = 3.458357f;
                TotalMJ_MJLayout.TempScale.z = 3.458357f;


                //将麻将的阴影位置修改为躺倒
                SetMJShadowPosInfo(pcTempMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>(), EMJShadowState.eMJShadowState_LieDown);

                // The lying-shadow call just above has also moved the tile from layer 5 to layer
                // 0.
                pcTempMJInfo.pcMJPaiGO.transform.localPosition = TotalMJ_MJLayout.TempPos;
                pcTempMJInfo.pcMJPaiGO.transform.localRotation = Quaternion.Euler(TotalMJ_MJLayout.TempRotate);
                pcTempMJInfo.pcMJPaiGO.transform.localScale = TotalMJ_MJLayout.TempScale;
            }

            // When a hand tile is selected, clears the ShowMJLaiZiPiZiPaiInfo marking on every
            // meld and discard of seats 1 to 4 whose card equals either the selected card or the
            // discarded one. All four seats must exist.
            if (TotalMJ_HandMJList.selectMjRealID != 0)
            {
                int inumber = pcTempMJInfo.bRealCardID;

                for (UInt32 i = 1; i <= 4; i++)
                {
                    TotalMJ_GameSeat tempGameSet = CurGameRoom.GetGameSeatByID(i);

                    for (int j = 0; j < tempGameSet.DisableMJList.Count; j++)
                    {
                        TotalMJ_MJPai pcTotalMJ_MJ = tempGameSet.DisableMJList[j].pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                        if (tempGameSet.DisableMJList[j].bRealCardID == TotalMJ_HandMJList.selectMjRealID || tempGameSet.DisableMJList[j].bRealCardID == inumber)
                        {
                            pcTotalMJ_MJ.ShowMJLaiZiPiZiPaiInfo(false, pcTotalMJ_MJ);
                        }
                    }

                    for (int j = 0; j < tempGameSet.OutMJList.Count; j++)
                    {
                        TotalMJ_MJPai pcTotalMJ_MJ = tempGameSet.OutMJList[j].pcMJPaiGO.GetComponent<TotalMJ_MJPai>();


                        if (tempGameSet.OutMJList[j].bRealCardID == TotalMJ_HandMJList.selectMjRealID || tempGameSet.OutMJList[j].bRealCardID == inumber)
                        {
                            pcTotalMJ_MJ.ShowMJLaiZiPiZiPaiInfo(false, pcTotalMJ_MJ);
                        }
                    }
                }
            }
        }

        private void OnGameEvent_CloseConnectingPanel()
        {
        }

        private void OnMJEvent_NotifyLaiZiPiMJInfo()
        {
            // Sets the room state to playing, then re-lays out the viewer's own hand; nothing
            // happens without a seat.
            TotalMJ_GameSeat pcThisSeat = SelfGameSeat;
            if (pcThisSeat != null)
            {
                CurGameRoom.CurGameRoomState = EGameRoomState_TotalMJ.eGameRoomState_Playing;

                un32ThisRleativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, SelfGameSeat.GameSeatID);

                if (0 == un32ThisRleativeGameSeatID)
                {
                    return;
                }
                //无论如何先检查绑定对应手牌节点，因为这时候可能会开启多个游戏
                //关联摸牌的抢出位置
                if (null == m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1])
                {
                    m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("EnableMJList");
                }
                TotalMJ_MJLayout.CheckArrangeEnableMJList(m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcThisSeat);

                //检查移动正在调整的手牌
                TotalMJ_MJLayout.CheckMoveEnableMJPai(pcThisSeat.EnableMJList, null, pcThisSeat);
            }
        }
        //当前交互的玩家
        private void OnMJEvent_FousePointer(Byte MJNO)
        {
            // Places or hides the focus flag for the given discard and plays the OutMaJiang sound,
            // also when MJNO is 0.
            CheckShowFocusMJFlag(MJNO);
            TryPlaySound_1("TotalMJ", "OutMaJiang");
        }
        private void OnMJEvent_TingPaiFlag(UInt32 un32GameSeatID)
        {
            pcThisGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            // Applies only to other seats and only in the 4TingNoHu play way: their hand tiles
            // lose shadows and, unless the viewer is in competition review, the hand container is
            // laid to X 0. Needs a room and a seat for the given ID.
            if (SelfGameSeat != null && pcThisGameSeat.GameSeatID != SelfGameSeat.GameSeatID )
            {
                if (CurGameRoom.GamePlayWayID == (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_4TingNoHu)
                {
                    for (int i = 0; i < pcThisGameSeat.EnableMJList.Count; i++)
                    {
                        SetMJShadowPosInfo(pcThisGameSeat.EnableMJList[i].pcMJPaiGO.GetComponent<TotalMJ_MJPai>(), EMJShadowState.eMJShadowState_None);
                    }

                    //准备需要的数据
                    un32ThisRleativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcThisGameSeat.GameSeatID);

                    if (0 == un32ThisRleativeGameSeatID)
                    {
                        //玩家还没进入桌面，有可能在播放桌上的动画风车旋转
                        return;
                    }

                    //准备需要的数据
                    if (null == m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1])
                    {
                        m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("EnableMJList");
                    }

                    if (SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
                    {
                        Vector3 tempRot = m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1].localEulerAngles;
                        tempRot.x = 0;
                        m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1].localEulerAngles = tempRot;
                    }

                }
            }

        }

        private void OnMJEvent_ShowHandMJPaiList(UInt32 un32GameSeatID)
        {
            // Creates TableMJ-style objects for every hand tile of the seat, then, outside
            // competition review, sets other seats' hand containers back to X 90 before re-laying
            // them out. SelfGameSeat is read without a check in that branch. On WuHan_QiangKa the
            // viewer's own seat also gets IfOnClickTingBtn set.
            pcThisGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcThisGameSeat != null)
            {

                for (int i = 0; i < pcThisGameSeat.EnableMJList.Count; i++)
                {
                    TotalMJ_MJPai pcTotalMJ_MJPai = TotalMJ_MJPai.Create3DMJPai(pcThisGameSeat.EnableMJList[i], "TableMJ");
                }

                //准备需要的数据
                un32ThisRleativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcThisGameSeat.GameSeatID);

                if (0 == un32ThisRleativeGameSeatID)
                {
                    //玩家还没进入桌面，有可能在播放桌上的动画风车旋转
                    return;
                }

                //准备需要的数据
                if (null == m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1])
                {
                    m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("EnableMJList");
                }

                if (SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
                {
                    Vector3 tempRot = m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1].localEulerAngles;
                    if (pcThisGameSeat.GameSeatID != SelfGameSeat.GameSeatID)
                    {
                        tempRot.x = 90;
                        m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1].localEulerAngles = tempRot;
                    }
                }

                //重新布局手上的牌
                TotalMJ_MJLayout.CheckArrangeEnableMJList(m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcThisGameSeat);

                //检查移动正在调整的手牌
                TotalMJ_MJLayout.CheckMoveEnableMJPai(pcThisGameSeat.EnableMJList, null, pcThisGameSeat);


                if (SelfGameSeat != null && pcThisGameSeat.GameSeatID == SelfGameSeat.GameSeatID && Framework_Entry.ProductID == EProductID.ePID_CQMJ_WuHan_QiangKa)
                {
                    SelfGameSeat.IfOnClickTingBtn = true;
                }
            }


        }

        private void OnMJEvent_GameUserTingPai()
        {
            // Selects the first hand tile whose card equals the first entry of CurTingPaiList.
            // Cached ting details for that card are broadcast at once; otherwise TotalMJ_MainLogic
            // is asked for them by the tile's number and the seat's AnKe list. The GameSeat1 hand
            // is then re-laid out with the new IfSelected state.
            if (null != SelfGameSeat && SelfGameSeat.CurTingPaiList.Count > 0)
            {
                for (int i = 0; i < SelfGameSeat.EnableMJList.Count; i++)
                {
                    if (SelfGameSeat.EnableMJList[i].bRealCardID == SelfGameSeat.CurTingPaiList[0])
                    {
                        SelfGameSeat.EnableMJList[i].IfSelected = true;
                        Dictionary<Byte, List<SMJHuPaiInfo_TotalMJ>> temp = SelfGameSeat.CurTingPaiDetaiLinfo;
                        if (temp.ContainsKey(SelfGameSeat.EnableMJList[i].bRealCardID))
                        {
                            CGameEvent.Broadcast<byte, List<SMJHuPaiInfo_TotalMJ>>((int)EMJEvent_CQMJ.eMJEvent_TingPaiDetailInfo, SelfGameSeat.EnableMJList[i].bRealCardID, temp[SelfGameSeat.EnableMJList[i].bRealCardID]);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_AskTingPaiDetailInfo(SelfGameSeat.EnableMJList[i].bMJNO, SelfGameSeat.AnKeMJInfoList);
                        }

                        break;
                    }
                }
                
                //首先进行布局
                TotalMJ_MJLayout.CheckArrangeEnableMJList(((Transform)transform.Find("GameSeat" + 1)).Find("EnableMJList"), SelfGameUser, CurGameRoom, SelfGameSeat);
                //检查移动正在调整的手牌
                TotalMJ_MJLayout.CheckMoveEnableMJPai(SelfGameSeat.EnableMJList, null, SelfGameSeat);
            }

        }

        private void OnMJEvent_BaoMJInfo(MJInfo_TotalMJ pcBaoInfo = null, bool b_IfHuanBao = false)
        {
            // A null argument means a refresh of the room's current bao, done only when one exists
            // and the viewer has declared ting; the peng, eat, gang and discard handlers call it
            // that way. An explicit info replaces the room's bao below.
            if (pcBaoInfo == null)
            {
                pcBaoInfo = CurGameRoom.BaoMJPaiInfo;
                if (CurGameRoom.BaoMJPaiInfo == null ||
               SelfGameSeat == null || !SelfGameSeat.IfTingPai)
                {
                    return;
                }
            }

            // The dice coroutine starts first; its animation part only runs while the room has not
            // had its DaBao yet or when b_IfHuanBao is set.
            StartCoroutine(BaoMJInfo(pcBaoInfo, b_IfHuanBao));

            // Baopai is looked up by name on each call rather than through m_pcBaoPai.
            Transform pcBaoPai = transform.Find("Baopai");
            pcBaoPai.gameObject.SetActive(false);

            // Stored before the branches below, which read the bao info back from the room.
            CurGameRoom.BaoMJPaiInfo = pcBaoInfo;

            // Visual rules match InitMainWorld: hidden for bao number 0, face down when the real
            // card is unknown or the viewer has not declared ting, otherwise flipped, re-modelled
            // and given a mark of 3 minus the visible copies.
            if (pcBaoInfo.bMJNO == 0)
            {
                pcBaoPai.localEulerAngles = Vector3.zero;
            }
            else
            {
                pcBaoPai.gameObject.SetActive(true);
                if (pcBaoInfo.bRealCardID == 0
                    || !SelfGameSeat.IfTingPai)
                {
                    pcBaoPai.Find("BiaoJi").gameObject.SetActive(false);
                    pcBaoPai.localEulerAngles = Vector3.zero;
                }
                else
                {
                    pcBaoPai.Find("BiaoJi").gameObject.SetActive(true);
                    if (CurGameRoom.BaoMJPaiInfo.bRealCardID == 0 || !SelfGameSeat.IfTingPai)
                    {
                        pcBaoPai.localEulerAngles = Vector3.zero;
                    }
                    else
                    {
                        if (pcBaoPai.localEulerAngles.x == 0)
                        {
                            pcBaoPai.DOLocalRotate(new Vector3(180, 0, 0), 0.5f);
                        }
                        TotalMJ_MJPai pcBaoPaiMj = pcBaoPai.GetComponent<TotalMJ_MJPai>();
                        if (pcBaoPaiMj == null)
                        {
                            pcBaoPaiMj = pcBaoPai.gameObject.AddComponent<TotalMJ_MJPai>();
                        }
                        GameObject pcNewBaoMJPai = GameObject.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "mj_" +
                        CurGameRoom.BaoMJPaiInfo.bRealCardID.ToString()), Vector3.zero, pcBaoPaiMj.transform.Find("MJ").rotation, pcBaoPaiMj.transform);
                        if (pcBaoPaiMj.transform.Find("MJ") != null)
                        {
                            Destroy(pcBaoPaiMj.transform.Find("MJ").gameObject);
                        }
                        pcNewBaoMJPai.transform.SetSiblingIndex(0);
                        Vector3 pcEuler_t;
                        pcEuler_t.x = 1.0f;
                        pcEuler_t.y = 0.85f;
                        pcEuler_t.z = 1.0f;
                        pcNewBaoMJPai.transform.localScale = pcEuler_t;
                        pcNewBaoMJPai.transform.localPosition = Vector3.zero;
                        pcNewBaoMJPai.name = "MJ";

                        int n32EnableNum = 0;
                        for (uint i = 0; i < 4; i++)
                        {
                            TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(i + 1);
                            if (pcTotalMJ_GameSeat == SelfGameSeat)
                            {
                                n32EnableNum += pcTotalMJ_GameSeat.GetEnableMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                            }
                            n32EnableNum += pcTotalMJ_GameSeat.GetDisableAndOutMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                        }
                        Sprite sprite2 = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ","NewNum_" + (3-n32EnableNum));
                        if (sprite2 !=null)
                        {
                            pcBaoPai.Find("BiaoJi").GetComponent<MeshRenderer>().material.SetTexture("_MainTex", sprite2.texture);
                        }
                    }
                }
            }

            // At round end the bao tile is hidden and unrotated again; this path reads a
            // RectTransform on Baopai, so the object must have one.
            if (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_GameRoundEnd)
            {
                pcBaoPai.gameObject.SetActive(false);
                pcBaoPai.GetComponent<RectTransform>().localEulerAngles = Vector3.zero;
            }
        }

        IEnumerator BaoMJInfo(MJInfo_TotalMJ pcBaoInfo, bool b_IfHuanBao)
        {
            // Plays Anim_Dabao on DaBaotouzi with the timer hidden, waits one fixed update, hides
            // it again and restores the timer, then marks the room IfDaBao so later refreshes skip
            // this part unless a swap is reported. DaBaotouzi must sit under DiceArea with an
            // Animator.
            if (CurGameRoom != null && (!CurGameRoom.IfDaBao || b_IfHuanBao ))
            {
                m_pcFocusPointerTrans.Find("Time").gameObject.SetActive(false);
                Transform DiceAnimator = m_pcTableTra.Find("DiceArea/DaBaotouzi");
                DiceAnimator.gameObject.SetActive(true);

                DiceAnimator.GetComponent<Animator>().Play("Anim_Dabao");
                yield return new WaitForFixedUpdate();
                DiceAnimator.gameObject.SetActive(false);

                m_pcFocusPointerTrans.Find("Time").gameObject.SetActive(true);

                CurGameRoom.IfDaBao = true;


            }
            // A bao swap also plays the _huanbao voice for the viewer's sex.
            if (b_IfHuanBao)
            {
                TryPlayGameUserSound(SelfGameUser.Sex, "TotalMJ", "_huanbao");
            }
        }

        private void OnGamePlazaEvent_NotifyConnectClose()
        {
        }

        private void OnMJEvent_InitScene()
        {
            // Clears every seat's hand, meld and discard lists and resets the tile cache, so the
            // following InitMainWorld builds a table with no tiles.
            for (int i = 1; i <= 4; i++)
            {
                TotalMJ_GameSeat pcTotalMJ_GameSeat = null;
                if (CurGameRoom != null)
                {
                    pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID((UInt32)i);
                }
                if (pcTotalMJ_GameSeat != null)
                {
                    pcTotalMJ_GameSeat.DisableMJList.Clear();
                    pcTotalMJ_GameSeat.EnableMJList.Clear();
                    pcTotalMJ_GameSeat.OutMJList.Clear();
                }
            }
            //清理麻将池
            TotalMJ_MJPai.ResetCachedMJPaiList();
            InitMainWorld();
        }

        private void OnMJEvent_PlaySound()
        {
            TryPlaySound_1("Common", "dealmjpai");
        }

        //游戏账目表显示事件
        private void OnGameEvent_GameRoundEndPanelShow(CGameEventDataBase cEvent)
        {
            // The payload is cast to BoolData; no further action follows.
            BoolData pcShowUITipBoardEvent = (BoolData)cEvent;
        }

        //改设置变化
        private void OnGameEvent_SetToggleChange(CGameEventDataBase cEvent)
        {
            // Reacts only when the changed settings include HeadToggle: each seat's avatar and
            // chair is refreshed for the new mode, then initCamera tweens camera and containers.
            CGameEventData<Dictionary<String, Boolean>> pcShowUITipBoardEvent = (CGameEventData<Dictionary<String, Boolean>>)cEvent;
            if (pcShowUITipBoardEvent.value.ContainsKey("HeadToggle"))
            {
                for (int i = 0; i < 4; i++)
                {
                    RefreshGameSeatChairAndGameRole((UInt32)(i + 1));

                }
                initCamera();
             }
        }

        private void initCamera()
        {


            // Chooses one of two presets from HeadToggle: camera position and rotation (temp1,
            // temp2), background position, rotation and scale (temp3 to temp5), own hand scale and
            // position (temp7, temp11), own meld position (temp8) and opposite-seat X offsets
            // (temp9, temp10); everything is then tweened over 0.5 seconds.
            Vector3 temp1 = Vector3.zero;
            Vector3 temp2 = Vector3.zero;
            Transform pcBG = transform.Find("zhuo/BG");
            Vector3 temp3 = Vector3.zero;
            Vector3 temp4 = Vector3.zero;
            Vector3 temp5 = Vector3.zero;
            Vector3 temp6 = Vector3.one;
            Vector3 temp7 = new Vector3(0.93f, 0.93f, 0.93f);
            Vector3 temp8 = new Vector3(3.78f, -0.538f, 1.297f);
            float temp9 = transform.Find("GameSeat3/EnableMJList").GetComponent<Transform>().localPosition.x;
            float temp10 = transform.Find("GameSeat3/DisableMJList").GetComponent<Transform>().localPosition.x;
            //操作区位置
            Vector3 temp11 = new Vector3(-14.5f, -31f,16f);
            if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
            {
                temp1 = new Vector3(0, 13.6f, -10.3f);
                temp2 = new Vector3(43.949f, 0, 0);
                temp3 = new Vector3(0, 15.55f, 21.95f);
                temp4 = new Vector3(-312.987f, 0, 180);
                temp5 = new Vector3(3.95f, 1, 1.87f);
                // Head view narrows the field of view to 24 and pulls the far clip plane in to
                // 66.1; normal view uses 21.8364 and 2000.
                pc_MainCamera.GetComponent<Camera>().DOFieldOfView(24, 0.5f);
                pc_MainCamera.GetComponent<Camera>().DOFarClipPlane(66.1f, 0.5f);
                temp6 = new Vector3(0.8f, 0.8f, 0.8f);
                temp7 = new Vector3(1.063f, 1.063f, 1.063f);
                temp11 = new Vector3(-18.48f, -30.66f, 16f);
                temp8.z = 1.1f;
                temp8.y = -0.584f;
                temp9 = 1f;
                temp10 = -3.2f;
                // fSelfDisabledMJScale is static and changed relative to its last value: from 0 a
                // head-view call sets 1.1 and a normal call 1; after that head view multiplies by
                // 1.1 and normal view divides by 1.1, so normal 1, head 1.1, normal 1 again.
                if (TotalMJ_MJLayout.fSelfDisabledMJScale == 0)
                {
                    TotalMJ_MJLayout.fSelfDisabledMJScale = 1.1f;
                }
                else
                {
                    TotalMJ_MJLayout.fSelfDisabledMJScale *= 1.1f;
                }

            }
            else
            {
                temp1 = new Vector3(0, 12.6f, -13.4f);
                temp2 = new Vector3(30f, 0, 0);
                temp3 = new Vector3(0, 22.59001f, 18.47f);
                temp4 = new Vector3(-325, 0, 180);
                temp5 = new Vector3(3.58f, 1, 1.8f);
                temp6 = new Vector3(0.9f, 0.9f, 0.9f);

                // Exact 4:3 screens get the higher, farther camera position in normal view.
                if ((float)Screen.height / (float)Screen.width == 0.75f)
                {
                    temp1 = new Vector3(0, 14.7f, -17f);
                }

                pc_MainCamera.GetComponent<Camera>().DOFieldOfView(21.8364f, 0.5f);
                pc_MainCamera.GetComponent<Camera>().DOFarClipPlane(2000f, 0.5f);
                
                temp9 = 2.1f;
                temp10 = -2.1f;
                if (TotalMJ_MJLayout.fSelfDisabledMJScale == 0)
                {
                    TotalMJ_MJLayout.fSelfDisabledMJScale = 1f;
                }
                else
                {
                    TotalMJ_MJLayout.fSelfDisabledMJScale /= 1.1f;
                }
                

            }
            //自己的
            OBVOLIXDoTweenAgent.DoLocalMove(transform.Find("GameSeat1/EnableMJList"), temp11,0.5f);
            //转变比例大小
            OBVOLIXDoTweenAgent.DOScale(transform.Find("GameSeat1/EnableMJList"), temp7,0.5f);
            // The own meld row scales uniformly by the static factor set above and moves to temp8.
            OBVOLIXDoTweenAgent.DOScale(transform.Find("GameSeat1/DisableMJList"), new Vector3(TotalMJ_MJLayout.fSelfDisabledMJScale, TotalMJ_MJLayout.fSelfDisabledMJScale, TotalMJ_MJLayout.fSelfDisabledMJScale), 0.5f);
            OBVOLIXDoTweenAgent.DoLocalMove(transform.Find("GameSeat1/DisableMJList"), temp8,0.5f);

            // Other seats use fixed scales, 0.75 for hands and 0.9 for melds, in both modes; their
            // chairs follow HeadToggle, and seat 3 also shifts its hand and meld containers on X.
            for (int i = 2; i <= 4; i++)
            {
                OBVOLIXDoTweenAgent.DOScale(transform.Find("GameSeat" + i + "/EnableMJList"), new Vector3(0.75f, 0.75f, 0.75f),0.5f);
                OBVOLIXDoTweenAgent.DOScale(transform.Find("GameSeat" + i + "/DisableMJList"), new Vector3(0.9f, 0.9f, 0.9f),0.5f);
                transform.Find("GameSeat" + i).Find("Chair")?.gameObject.SetActive(!Framework_CUtils.ReadPlayerPrefs("HeadToggle", false));

                //对家
                if (i == 3)
                {
                    OBVOLIXDoTweenAgent.DOLocalMoveX(transform.Find("GameSeat" + i + "/EnableMJList"), temp9,0.5f);
                    OBVOLIXDoTweenAgent.DOLocalMoveX(transform.Find("GameSeat" + i + "/DisableMJList"), temp10,0.5f);
                }
            }


            //相机的位置
            OBVOLIXDoTweenAgent.DoLocalMove(pc_MainCamera.transform, temp1,0.5f);
            OBVOLIXDoTweenAgent.DOLocalRotate(pc_MainCamera.transform, temp2,0.5f);

            OBVOLIXDoTweenAgent.DoLocalMove(pcBG, temp3,0.5f);
            OBVOLIXDoTweenAgent.DOLocalRotate(pcBG, temp4,0.5f);
            OBVOLIXDoTweenAgent.DOScale(pcBG, temp5,0.5f);
        }

        private void OnMJEvent_GameRoundEndInfo(MJInfo_TotalMJ m_pcBaoPaiInfo)
        {
            // Hides all four focus pointers, re-lays out the hand of each seat that maps to local
            // 1 to 4 and hides the bao tile; missing or unmappable seats are skipped.
            TotalMJ_GameSeat GameSeat=null;
            for (UInt32 i = 1; i <= 4; i++)
            {
                String ssKey = "FocusPointer_" + i;
                Transform pcFocusPointerTrans = m_pcFocusPointerTrans.Find(ssKey);
                pcFocusPointerTrans.gameObject.SetActive(false);

                //找到当前应该出牌用户位置
                GameSeat = CurGameRoom.GetGameSeatByID((i));
                if (null == GameSeat)
                {
                    continue;
                }

                UInt32 Relative = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, GameSeat.GameSeatID);
                if (Relative == 0 || Relative > 4)
                {
                    continue;
                }

                Transform EnableMJTra = ((Transform)transform.Find("GameSeat" + Relative)).Find("EnableMJList");
                if (null == EnableMJTra)
                {
                    continue;
                }
                Vector3 RotationTemp = EnableMJTra.localEulerAngles;
                //重新布局手上的牌
                TotalMJ_MJLayout.CheckArrangeEnableMJList(EnableMJTra, SelfGameUser, CurGameRoom, GameSeat);

            }

            transform.Find("Baopai").gameObject.SetActive(false);
        }

        private void OnGameEvent_PickMJPai(UInt32 un32GameSeatID, MJInfo_TotalMJ pcMJInfo)
        {
        }

        //当前交互的玩家
        private void OnGameEvent_NotifyGameBankerChange(UInt32 un32NewGameBankerGameSeatID)
        {
        }

        //交换了一张牌
        void OnGameEvent_GameSeatExchangeMJPai(TotalMJ_GameSeat pcGameSeat, Byte bMJNO)
        {

        }


        void OnGameEvent_GameUserStateChange()
        {

            // Competiting: tile cache reset and full rebuild. Matching: each seat's round data and
            // the room's hu and account records are cleared before the cache reset and rebuild, so
            // the table comes back without tiles. No room while a user exists: only the cache is
            // reset.
            if (null != SelfGameUser)
            {
                if (EUserState.eUserState_Competiting == SelfGameUser.GameUserState)
                {
                    //玩家被命去牌桌开打计费
                    TotalMJ_MJPai.ResetCachedMJPaiList();
                    InitMainWorld();
                }
                else if (null != SelfGameUser && EUserState.eUserState_Matching == SelfGameUser.GameUserState)
                {
                    //丢回匹配池了，则清理对局信息
                    if (null != CurGameRoom)
                    {
                        for (UInt32 i = 0; i < 4; i++)
                        {
                            TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(i + 1);
                            if (null != pcTotalMJ_GameSeat)
                            {
                                pcTotalMJ_GameSeat.ResetGameRound();
                            }
                        }
                        CurGameRoom.HuPaiRecordList.Clear();
                        CurGameRoom.GameAccountRecordList.Clear();
                    }

                    //清理一下麻将池子
                    TotalMJ_MJPai.ResetCachedMJPaiList();
                    InitMainWorld();
                }
                else if ((null == CurGameRoom) && (null != SelfGameUser))
                {
                    //退出房间则清理一下麻将池子
                    TotalMJ_MJPai.ResetCachedMJPaiList();
                }

            }

            return;
        }

        //游戏用户语音到来
        private void OnGameEvent_GameUserSpeek(UInt32 un32GameSeatID, UInt32 un32DataLen, float[] pabData)
        {

            // Plays received voice only while YuYinToggle is on (default on).
            if (Framework_CUtils.ReadPlayerPrefs("YuYinToggle", true))
            {
                TryPlaySound(pabData, un32DataLen);
            }
        }

        //开启录音
        void OnGameEvent_BeginRecordSpeek()
        {
            // Switches Common_AudioMgr music off when recording begins, if it is on.
            if (Common_AudioMgr.Instance.MusicIsOn)
            {
                Common_AudioMgr.Instance.MusicIsOn = false;
            }
            return;
        }

        //结束录音
        void OnGameEvent_EndRecordSpeek()
        {
            return;
        }

        //玩家定缺结果
        void OnGameEvent_GameUserDingQueResult(UInt32 un32ThisGameSeatID)
        {

            // Re-lays out the viewer's own hand in GameSeat1 from the viewer's seat, which must
            // exist.
            TotalMJ_GameSeat pcSelfSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            //重新布局手上的牌
            TotalMJ_MJLayout.CheckArrangeEnableMJList(((Transform)transform.Find("GameSeat" + 1)).Find("EnableMJList"), SelfGameUser, CurGameRoom, pcSelfSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveEnableMJPai(pcSelfSeat.EnableMJList, null, pcSelfSeat);

        }

        void OnGameSeatStateChange(UInt32 un32GameSeatID)
        {
            if (Framework_Entry.ProductID == EProductID.ePID_CQMJ_WanZhou_Gold)
            {
                return;
            }
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
        }

        void OnMJGameEvent_GameRoomDetainInfo()
        {

        }

        void OnMJGameEvent_GameAccount(SGameAccountRecord_TotalMJ pcRecord)
        {

        }

        //游戏用户胡牌
        void OnMJGameEvent_GameUserHuPai(CMJHuPaiRecord_TotalMJ pcHuPaiRecord, MJInfo_TotalMJ pcMJInfo)
        {
            // The winning tile gets a DisableMJ object with a lying shadow before the seat is
            // mapped, so it is made even when the winner cannot be placed locally.
            SetMJShadowPosInfo(TotalMJ_MJPai.Create3DMJPai(pcMJInfo, "DisableMJ"), EMJShadowState.eMJShadowState_LieDown);

            pcThisGameSeat = CurGameRoom.GetGameSeatByID(pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.un32HuPaiGameSeatID);

            //准备需要的数据
            un32ThisRleativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID
                , pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.un32HuPaiGameSeatID);

            if (0 == un32ThisRleativeGameSeatID)
            {
                return;
            }

            // The winner's hand tiles lose IfCouldTingPai, then melds and hand are re-laid out.
            for (int i = 0; i < pcThisGameSeat.EnableMJList.Count; i++)
            {
                pcThisGameSeat.EnableMJList[i].IfCouldTingPai = false;
            }

            //作为摸牌抢出的
            if (null == m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("DisableMJList");
            }

            //重新布局手上的牌
            TotalMJ_MJLayout.CheckArrangeDisableMJList(m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcThisGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckJumpMJPai(pcThisGameSeat.DisableMJList, null);

            if (null == m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("EnableMJList");
            }
            TotalMJ_MJLayout.CheckArrangeEnableMJList(m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcThisGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveEnableMJPai(pcThisGameSeat.EnableMJList, null, pcThisGameSeat);

            //为所有的角色添加动画，使角色随着动作不停的动画
            if (Framework_Entry.ProductID == EProductID.ePID_CQMJ_WanZhou_Gold)
            {
                // On WanZhou_Gold the winner's avatar is taken from the cache or found at
                // GameRolePos/GameRole and given the IsWin trigger; a seat without an avatar is
                // skipped.
                if (m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] ==null)
                {
                    m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("GameRolePos/GameRole");
                }

                if (m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] != null)
                {
                    pcGameRoleAnimator = m_pcGameRoleList[un32ThisRleativeGameSeatID - 1].GetComponent<Animator>();
                    pcGameRoleAnimator.SetTrigger("IsWin");
                }

            }

            UInt32 un32HuPaiGameSeatID = pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.un32HuPaiGameSeatID;
            var un32TarLocalGameSeatID = pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.un32TarGameSeatID;

            //准备需要的数据
            if (null == m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("EnableMJList");
            }

            if (SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                Vector3 tempRot = m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1].localEulerAngles;

                // Outside competition review, a winner other than local seat 1 has its hand laid
                // open (shadows off, container X 0), except in the 4TingChengBao and 4TingNoHu
                // play ways.
                if (un32ThisRleativeGameSeatID != 1 && CurGameRoom.GamePlayWayID != (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_4TingChengBao && CurGameRoom.GamePlayWayID != (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_4TingNoHu)
                {
                    for (int i = 0; i < pcThisGameSeat.EnableMJList.Count; i++)
                    {
                        SetMJShadowPosInfo(pcThisGameSeat.EnableMJList[i].pcMJPaiGO.GetComponent<TotalMJ_MJPai>(), EMJShadowState.eMJShadowState_None);
                    }

                    tempRot.x = 0;
                    m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1].localEulerAngles = tempRot;

                }
            }

            return;
        }

        //游戏用户碰牌
        void OnMJGameEvent_GameUserPengPai(CPengPaiInfo pcPengPaiInfo)
        {
            // Creates lying meld objects for the taken tile and the tiles from hand. Both the peng
            // seat and the giving seat must map to a local seat, or the method stops after these
            // objects are made.
            TotalMJ_MJPai NewMJPai = TotalMJ_MJPai.Create3DMJPai(pcPengPaiInfo.pcTarMJInfo, "DisableMJ");
            NewMJPai.MJShadow.gameObject.SetActive(true);
            SetMJShadowPosInfo(NewMJPai, EMJShadowState.eMJShadowState_LieDown);

            for (int i = 0; i < pcPengPaiInfo.pcOPMJInfoList.Count; i++)
            {

                SetMJShadowPosInfo(TotalMJ_MJPai.Create3DMJPai(pcPengPaiInfo.pcOPMJInfoList[i], "DisableMJ"), EMJShadowState.eMJShadowState_LieDown);
            }

            pcThisGameSeat = CurGameRoom.GetGameSeatByID(pcPengPaiInfo.un32PengPaiGameSeatID);
            pcTarGameSeat = CurGameRoom.GetGameSeatByID(pcPengPaiInfo.un32PengPaiTarGameSeatID);
            //准备需要的数据
            un32ThisRleativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcPengPaiInfo.un32PengPaiGameSeatID);
            if (0 == un32ThisRleativeGameSeatID)
            {
                return;
            }
            un32TarLocalGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcPengPaiInfo.un32PengPaiTarGameSeatID);

            if (0 == un32TarLocalGameSeatID)
            {
                return;
            }

            //作为用户的碰牌
            if (null == m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("DisableMJList");
            }

            //重新布局手上的牌
            TotalMJ_MJLayout.CheckArrangeDisableMJList(m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcThisGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckJumpMJPai(pcThisGameSeat.DisableMJList, null);

            if (null == m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("EnableMJList");
            }
            TotalMJ_MJLayout.CheckArrangeEnableMJList(m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcThisGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveEnableMJPai(pcThisGameSeat.EnableMJList, null, pcThisGameSeat);

            // The focus flag is hidden before the giving seat's discard row and meld row are
            // re-laid out.
            m_pcFocusMJPaiFlagTrans.gameObject.SetActive(false);

            //作为牌的抢出位置
            if (null == m_pcOutMJTraList[un32TarLocalGameSeatID - 1])
            {
                m_pcOutMJTraList[un32TarLocalGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32TarLocalGameSeatID)).Find("OutMJList");
            }

            //重新布局手上的牌
            TotalMJ_MJLayout.CheckArrangeOutMJList(m_pcOutMJTraList[un32TarLocalGameSeatID - 1], SelfGameUser, CurGameRoom, pcTarGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveOutMJPai(pcTarGameSeat.OutMJList, null, pcTarGameSeat.GameSeatID);

            //作为牌的抢出位置
            if (null == m_pcDisableMJTraList[un32TarLocalGameSeatID - 1])
            {
                m_pcDisableMJTraList[un32TarLocalGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32TarLocalGameSeatID)).Find("DisableMJList");
            }

            //重新布局手上的牌
            TotalMJ_MJLayout.CheckArrangeDisableMJList(m_pcDisableMJTraList[un32TarLocalGameSeatID - 1], SelfGameUser, CurGameRoom, pcTarGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckJumpMJPai(pcTarGameSeat.DisableMJList, null);

            // On WanZhou_Gold the peng seat's avatar gets the IsCha trigger.
            if (Framework_Entry.ProductID == EProductID.ePID_CQMJ_WanZhou_Gold)
            {
                //为自己的角色添加动画
                if (m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] == null)
                {
                    m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("GameRolePos/GameRole");
                }
                if (m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] != null)
                {
                    pcGameRoleAnimator = m_pcGameRoleList[un32ThisRleativeGameSeatID - 1].GetComponent<Animator>();
                    pcGameRoleAnimator.SetTrigger("IsCha");
                }
            }

            //设置下一个焦点位置
            TotalMJ_MainLogic.Instance.CurFocusGameSeatID = pcPengPaiInfo.un32PengPaiGameSeatID;
            // Focus moves to the peng seat: CurFocusGameSeatID is set, the pointer follows after
            // ChangeFocusPointer's half-second delay, and the bao display is refreshed through
            // OnMJEvent_BaoMJInfo(null, false).
            if (pcPengPaiInfo.pcTarMJInfo.bMJNO == m_bFocusMJNO)
            {
                m_pcFocusMJPaiFlagTrans.gameObject.SetActive(false);
            }
            StartCoroutine(ChangeFocusPointer(pcPengPaiInfo.un32PengPaiGameSeatID));
            if (pcPengPaiInfo.pcTarMJInfo.bMJNO == m_bFocusMJNO)
            {
                m_pcFocusMJPaiFlagTrans.gameObject.SetActive(false);
            }

            OnMJEvent_BaoMJInfo(null, false);

            return;
        }

        //游戏用户吃牌
        void OnMJGameEvent_GameUserEatPai(CEatPaiInfo pcEatPaiInfo)
        {
            // The taken tile's object is read back through pcTarMJInfo.pcMJPaiGO rather than the
            // call's return value. Both seats must map locally, or the method stops after the
            // target object is made.
            TotalMJ_MJPai.Create3DMJPai(pcEatPaiInfo.pcTarMJInfo, "DisableMJ");
            TotalMJ_MJPai pcTarMJPai = pcEatPaiInfo.pcTarMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
            SetMJShadowPosInfo(pcTarMJPai, EMJShadowState.eMJShadowState_LieDown);

            //准备需要的数据
            un32ThisRleativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcEatPaiInfo.un32EatPaiGameSeatID);
            if (0 == un32ThisRleativeGameSeatID)
            {
                return;
            }
            un32TarLocalGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcEatPaiInfo.un32EatPaiTarGameSeatID);
            if (0 == un32TarLocalGameSeatID)
            {
                return;
            }

            // On WanZhou_Gold the taken tile is flagged IfEatPai and given the NewEat marking for
            // the eating seat's local position.
            if (Framework_Entry.ProductID == EProductID.ePID_CQMJ_WanZhou_Gold)
            {
                pcTarMJPai.MJPaiInfo.IfEatPai = true;
                pcTarMJPai.ShowMJLaiZiPiZiPaiInfo(un32ThisRleativeGameSeatID, true, pcTarMJPai, "NewEat");
            }

            for (int i = 0; i < pcEatPaiInfo.pcOPMJInfoList.Count; i++)
            {
                SetMJShadowPosInfo(TotalMJ_MJPai.Create3DMJPai(pcEatPaiInfo.pcOPMJInfoList[i], "DisableMJ"), EMJShadowState.eMJShadowState_LieDown);
            }

            pcThisGameSeat = CurGameRoom.GetGameSeatByID(pcEatPaiInfo.un32EatPaiGameSeatID);
            pcTarGameSeat = CurGameRoom.GetGameSeatByID(pcEatPaiInfo.un32EatPaiTarGameSeatID);

            //作为用户的吃牌
            if (null == m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("DisableMJList");
            }

            //重新布局吃牌区域
            TotalMJ_MJLayout.CheckArrangeDisableMJList(m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcThisGameSeat);

            //检查吃牌区域是否有变化
            TotalMJ_MJLayout.CheckJumpMJPai(pcThisGameSeat.DisableMJList, null);

            if (null == m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("EnableMJList");
            }
            TotalMJ_MJLayout.CheckArrangeEnableMJList(m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcThisGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveEnableMJPai(pcThisGameSeat.EnableMJList, null, pcThisGameSeat);

            // Flag hidden, then the giving seat's discard row is re-laid out.
            m_pcFocusMJPaiFlagTrans.gameObject.SetActive(false);

            //被吃牌者已出的牌
            if (null == m_pcOutMJTraList[un32TarLocalGameSeatID - 1])
            {
                m_pcOutMJTraList[un32TarLocalGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32TarLocalGameSeatID)).Find("OutMJList");
            }

            TotalMJ_MJLayout.CheckArrangeOutMJList(m_pcOutMJTraList[un32TarLocalGameSeatID - 1], SelfGameUser, CurGameRoom, pcTarGameSeat);

            TotalMJ_MJLayout.CheckMoveOutMJPai(pcTarGameSeat.OutMJList, null, pcTarGameSeat.GameSeatID);

            if (Framework_Entry.ProductID == EProductID.ePID_CQMJ_WanZhou_Gold)
            {
                //为自己的角色添加动画
                if (m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] == null)
                {
                    m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("GameRolePos/GameRole");
                }
                if (m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] != null)
                {
                    pcGameRoleAnimator = m_pcGameRoleList[un32ThisRleativeGameSeatID - 1].GetComponent<Animator>();
                    pcGameRoleAnimator.SetTrigger("IsCha");
                }
            }

            //设置下一个焦点位置
            TotalMJ_MainLogic.Instance.CurFocusGameSeatID = pcEatPaiInfo.un32EatPaiGameSeatID;
            // Focus, pointer and bao refresh follow the same sequence as after a peng.
            if (pcEatPaiInfo.pcTarMJInfo.bMJNO == m_bFocusMJNO)
            {
                m_pcFocusMJPaiFlagTrans.gameObject.SetActive(false);
            }
            StartCoroutine(ChangeFocusPointer(pcEatPaiInfo.un32EatPaiGameSeatID));
            if (pcEatPaiInfo.pcTarMJInfo.bMJNO == m_bFocusMJNO)
            {
                m_pcFocusMJPaiFlagTrans.gameObject.SetActive(false);
            }

            OnMJEvent_BaoMJInfo(null, false);

            return;
        }

        //游戏用户杠牌
        void OnMJGameEvent_GameUserGangPai(CGangPaiInfo pcGangPaiInfo)
        {
            //杠牌过程处理
            SetMJShadowPosInfo(TotalMJ_MJPai.Create3DMJPai(pcGangPaiInfo.pcTarMJInfo, "DisableMJ"), EMJShadowState.eMJShadowState_LieDown);
            // Meld objects for the target tile and the tiles from hand are created before the seat
            // is mapped.
            for (int i = 0; i < pcGangPaiInfo.pcOPMJInfoList.Count; i++)
            {
                SetMJShadowPosInfo(TotalMJ_MJPai.Create3DMJPai(pcGangPaiInfo.pcOPMJInfoList[i], "DisableMJ"), EMJShadowState.eMJShadowState_LieDown);
            }
            //处理结束

            pcThisGameSeat = CurGameRoom.GetGameSeatByID(pcGangPaiInfo.un32GangPaiGameSeatID);
            //准备需要的数据
            un32ThisRleativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcGangPaiInfo.un32GangPaiGameSeatID);
            if (0 == un32ThisRleativeGameSeatID)
            {
                return;
            }
            CurGameRoom.GetGameSeatByID(pcGangPaiInfo.un32GangPaiTarGameSeatID);


            //准备需要的数据
            un32TarLocalGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcGangPaiInfo.un32GangPaiTarGameSeatID);


            //作为摸牌抢出的
            if (null == m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                // The gang seat's hand is re-laid out first, then its meld row.
                m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("EnableMJList");
            }

            //重新布局手上的牌
            TotalMJ_MJLayout.CheckArrangeEnableMJList(m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcThisGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveEnableMJPai(pcThisGameSeat.EnableMJList, null, pcThisGameSeat);

            //作为用户的碰牌
            if (null == m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("DisableMJList");
            }

            //重新布局手上的牌
            TotalMJ_MJLayout.CheckArrangeDisableMJList(m_pcDisableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcThisGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckJumpMJPai(pcThisGameSeat.DisableMJList, null);

            //为自己的角色添加动画，使角色随着动作不停的动画
            if (Framework_Entry.ProductID == EProductID.ePID_CQMJ_WanZhou_Gold)
            {
                // Only a MingGang target triggers IsCha on the gang seat's avatar.
                if (pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_MingGang)
                {
                    if (m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] == null)
                    {
                        m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("GameRolePos/GameRole");
                    }
                    if (m_pcGameRoleList[un32ThisRleativeGameSeatID - 1] != null)
                    {
                        pcGameRoleAnimator = m_pcGameRoleList[un32ThisRleativeGameSeatID - 1].GetComponent<Animator>();
                        pcGameRoleAnimator.SetTrigger("IsCha");
                    }
                }

            }

            // 检查已经计算过被碰牌的出牌者
            TotalMJ_MainLogic.Instance.CurFocusGameSeatID = pcGangPaiInfo.un32GangPaiGameSeatID;

            // Focus moves to the gang seat and the bao display is refreshed, as after peng and
            // eat.
            m_pcFocusMJPaiFlagTrans.gameObject.SetActive(false);
            StartCoroutine(ChangeFocusPointer(pcGangPaiInfo.un32GangPaiGameSeatID));


            OnMJEvent_BaoMJInfo(null, false);
            return;
        }

        //牌局某游戏用户摸牌
        private void OnGameEvent_CleanNewGotMJState(UInt32 un32GameSeatID, MJInfo_TotalMJ pcMJInfo)
        {
            // For the viewer's own seat the tile is marked to move into the standing row before
            // layout, so CheckMoveEnableMJPai sees the mark; the seat's hand is then re-laid out.
            // A current room is required.
            if (un32GameSeatID == SelfGameUser.CurPosInfo.un32GameSeatID)
            { 
                pcMJInfo.eDelayMoveKind = EDelayMoveKind.eDelayMoveKind_MoveToStand;
            }

            TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);

            //找到应该绑定到的节点
            UInt32 un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);
            if (0 == un32RelativeGameSeatID)
            {
                return;
            }

            //重新布局手上的牌
            TotalMJ_MJLayout.CheckArrangeEnableMJList(((Transform)transform.Find("GameSeat" + un32RelativeGameSeatID)).Find("EnableMJList"), SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveEnableMJPai(pcTotalMJ_GameSeat.EnableMJList, null, pcTotalMJ_GameSeat);

            return;
        }

        //游戏用户出牌
        void OnMJGameEvent_GameUserDiscardMJ(UInt32 un32GameSeatID, MJInfo_TotalMJ pcDiscardMJInfo)
        {
            // Other seats' discards get a fresh DiscardMJ object; the viewer's own discard uses
            // whatever object its info already holds.
            if (un32GameSeatID != SelfGameUser.CurPosInfo.un32GameSeatID)
            {
                TotalMJ_MJPai.Create3DMJPai(pcDiscardMJInfo, "DiscardMJ");
            }
            //找到当前应该出牌用户位置
            TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            pcThisGameSeat = pcTotalMJ_GameSeat;
            //设置了焦点指针位置，由于已经出牌了则取一下
            TotalMJ_MainLogic.Instance.CurFocusGameSeatID = un32GameSeatID;
            //对出牌进行操作
            if (null != pcDiscardMJInfo.pcMJPaiGO)
            {
                // The discard lies flat, takes the out-list name FindOutMJTransByMJNO searches for
                // and may show a ting flag; one specific card and play-way combination gets an
                // extra marking.
                TotalMJ_MJPai pcTempMJPai = pcDiscardMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();

                //将麻将的阴影位置修改为躺倒
                SetMJShadowPosInfo(pcTempMJPai, EMJShadowState.eMJShadowState_LieDown);

                //设置其麻将的名字，将来方便清理
                pcTempMJPai.name = TotalMJ_MJLayout.GetOutMJNameByMJNO(pcDiscardMJInfo.bMJNO);

                pcTempMJPai.CheckShowTingPaiFlag(pcTotalMJ_GameSeat);
                if (pcDiscardMJInfo.bRealCardID == 41 && CurGameRoom.GamePlayWayID == 10)
                {
                    pcTempMJPai.ShowMJLaiZiPiZiPaiInfo(un32GameSeatID, false, pcTempMJPai, null);
                }
            }

            //准备需要的数据
            un32ThisRleativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);


            //检查通知已经出牌
            if (0 == un32ThisRleativeGameSeatID)
            {
                //玩家还没进入桌面，有可能在播放桌上的动画风车旋转
                return;
            }

            //准备需要的数据
            if (null == m_pcOutMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcOutMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("OutMJList");
            }

            //重新布局手上的牌
            TotalMJ_MJLayout.CheckArrangeOutMJList(m_pcOutMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);
            // Set after arranging and before CheckMoveOutMJPai, so the move call sees the mark.
            pcDiscardMJInfo.eDelayMoveKind = EDelayMoveKind.eDelayMoveKind_MoveToStand;
            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveOutMJPai(pcTotalMJ_GameSeat.OutMJList, null, un32ThisRleativeGameSeatID);

            //关联摸牌的抢出位置
            if (null == m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1])
            {
                m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32ThisRleativeGameSeatID)).Find("EnableMJList");
            }
            TotalMJ_MJLayout.CheckArrangeEnableMJList(m_pcEnableMJTraList[un32ThisRleativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveEnableMJPai(pcTotalMJ_GameSeat.EnableMJList, null, pcTotalMJ_GameSeat);

            // The voice clip name is the sex prefix plus the real card ID, built in
            // TryPlayGameUserSound.
            if (null != pcTotalMJ_GameSeat.GameUser)
            {
                TryPlayGameUserSound(pcTotalMJ_GameSeat.GameUser.Sex, "TotalMJ", pcDiscardMJInfo.bRealCardID.ToString());
            }

            OnMJEvent_BaoMJInfo(null, false);
        }

        //游戏用户换三张的结果通知
        private void OnMJGameEvent_HuanSanZhangResult(UInt32 un32GameSeatID, List<MJInfo_TotalMJ> m_HuangSanZhangList)
        {
            // Maps the seat with the two-argument Function_CQMJ mapping. Each received tile gets
            // an EnableMJ object under the seat's hand container, linked both ways with its info
            // and named for lookup by number.
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            //由于玩家换三张已经换完了添加上新的牌
            UInt32 un32LocalGameSeatID = Function_CQMJ.GetRelativeGameSeatID(
                SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);
            Transform pcEnableMJList = ((Transform)transform.Find("GameSeat" + un32LocalGameSeatID)).Find("EnableMJList");
            for (int i = 0; i < m_HuangSanZhangList.Count; i++)
            {
                //首先显示牌对象
                MJInfo_TotalMJ mJInfo1 = m_HuangSanZhangList[i];
                TotalMJ_MJPai pcTotalMJ_MJPai = TotalMJ_MJPai.Create3DMJPai(mJInfo1, "EnableMJ");
                pcTotalMJ_MJPai.transform.SetParent(pcEnableMJList);
                mJInfo1.pcMJPaiGO = pcTotalMJ_MJPai.gameObject;
                pcTotalMJ_MJPai.MJPaiInfo = mJInfo1;

                if (un32GameSeatID == SelfGameUser.CurPosInfo.un32GameSeatID)
                {
                    TotalMJ_MJPai.Create3DMJPai(mJInfo1, "EnableMJ");
                }

                // Own tiles go to layer 5; others get a standing shadow, which also leaves them on
                // layer 0. SelfGameSeat is required.
                if (pcGameSeat.GameSeatID == SelfGameSeat.GameSeatID)
                {
                    pcTotalMJ_MJPai.gameObject.layer = 5;
                    pcTotalMJ_MJPai.transform.Find("MJ").gameObject.layer = 5;
                    pcTotalMJ_MJPai.MJShadow.gameObject.layer = 5;
                }
                else
                {
                    SetMJShadowPosInfo(pcTotalMJ_MJPai, EMJShadowState.eMJShadowState_Stand);
                }


                pcTotalMJ_MJPai.name = TotalMJ_MJLayout.GetEnableMJNameByMJNO(mJInfo1.bMJNO);
            }

            //重新布局手上的牌
            TotalMJ_MJLayout.CheckArrangeEnableMJList(pcEnableMJList, SelfGameUser, CurGameRoom, pcGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveEnableMJPai(pcGameSeat.EnableMJList, null, pcGameSeat);

            return;
        }


        //玩家回答换了三张
        private void OnMJGameEvent_HuanSanZhangAskDone(TotalMJ_GameSeat pcThisGameSeat, Byte bMJNO1, Byte bMJNO2, Byte bMJNO3)
        {
            
            //找到玩家的对应位置
            UInt32 un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(
                CurGameRoom.GameKindRule.un32PlayerNum,
                        SelfGameUser.CurPosInfo.un32GameSeatID, pcThisGameSeat.GameSeatID);

            if (un32RelativeGameSeatID == 0)
            {
                return;
            }
            //换掉的牌不现实
            Transform tra = transform.Find("GameSeat" + un32RelativeGameSeatID).Find("EnableMJList");

            // Each chosen tile's object is released before RemoveMJInfoByNO drops its info, since
            // the object is only reachable through the info; numbers not found are skipped.
            MJInfo_TotalMJ mJInfo = pcThisGameSeat.GetMJInfoByNO(bMJNO1);
            TotalMJ_MJPai pcMJPai = null;
            if (mJInfo != null)
            {
                pcMJPai = mJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                if (pcMJPai != null)
                {
                    TotalMJ_MJPai.PushAFreeMJPai(pcMJPai);
                }

            }
            mJInfo = pcThisGameSeat.GetMJInfoByNO(bMJNO2);
            if (mJInfo != null)
            {
                pcMJPai = mJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                if (pcMJPai != null)
                {
                    TotalMJ_MJPai.PushAFreeMJPai(pcMJPai);
                }

            }
            mJInfo = pcThisGameSeat.GetMJInfoByNO(bMJNO3);
            if (mJInfo != null)
            {
                pcMJPai = mJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                if (pcMJPai != null)
                {
                    TotalMJ_MJPai.PushAFreeMJPai(pcMJPai);
                }

            }
            //移除不能用的牌
            pcThisGameSeat.RemoveMJInfoByNO(bMJNO1);
            pcThisGameSeat.RemoveMJInfoByNO(bMJNO2);
            pcThisGameSeat.RemoveMJInfoByNO(bMJNO3);
            TotalMJ_MJLayout.CheckArrangeEnableMJList(tra, SelfGameUser, CurGameRoom, pcThisGameSeat);

            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveEnableMJPai(pcThisGameSeat.EnableMJList, null, pcThisGameSeat);

            //显示换三张的区域
            Transform pcHuanSanZhangMJList = transform.Find("HuanSanZhangMJList");
            // Marks this seat's group as shown and, once all seats for the table size are marked,
            // schedules the reset, as ShowHuanSanZhang does.
            pcHuanSanZhangMJList.gameObject.SetActive(true);
            //设置对应区域显示
            switch (un32RelativeGameSeatID)
            {
                case 1:
                    pcHuanSanZhangMJList.Find("GameSeat1").gameObject.SetActive(true);
                    bGameSeat1RotateTo = true;
                    break;
                case 2:
                    pcHuanSanZhangMJList.Find("GameSeat2").gameObject.SetActive(true);
                    bGameSeat2RotateTo = true;
                    break;
                case 3:
                    pcHuanSanZhangMJList.Find("GameSeat3").gameObject.SetActive(true);
                    bGameSeat3RotateTo = true;
                    break;
                case 4:
                    pcHuanSanZhangMJList.Find("GameSeat4").gameObject.SetActive(true);
                    bGameSeat4RotateTo = true;
                    break;
            }

            switch (CurGameRoom.GameKindRule.un32PlayerNum)
            {
                case 4:
                    if (bGameSeat1RotateTo && bGameSeat2RotateTo && bGameSeat3RotateTo && bGameSeat4RotateTo)
                    {
                        Vector3 vector3 = Vector3.zero;
                        vector3.y = -90f;
                        OBVOLIXDoTweenAgent.DOLocalRotate(pcHuanSanZhangMJList.transform, vector3, 1);
                        StartCoroutine(OnpcHuanSanZhangMJList(pcHuanSanZhangMJList.gameObject));
                    }
                    break;
                case 3:
                    if (bGameSeat1RotateTo && bGameSeat2RotateTo && bGameSeat4RotateTo)
                    {
                        StartCoroutine(OnpcHuanSanZhangMJList(pcHuanSanZhangMJList.gameObject));
                    }
                    break;
                case 2:
                    if (bGameSeat1RotateTo && bGameSeat3RotateTo)
                    {
                        StartCoroutine(OnpcHuanSanZhangMJList(pcHuanSanZhangMJList.gameObject));
                    }
                    break;
            }


        }

        IEnumerator OnpcHuanSanZhangMJList(GameObject Obj)
        {
            // After one second hides the panel and its four seat groups, resets its rotation and
            // clears the four flags, so the next swap starts with none marked.
            yield return new WaitForSeconds(1);
            Obj.transform.gameObject.SetActive(false);
            Obj.transform.rotation = Quaternion.Euler(Vector3.zero);
            Obj.transform.Find("GameSeat1").gameObject.SetActive(false);
            Obj.transform.Find("GameSeat2").gameObject.SetActive(false);
            Obj.transform.Find("GameSeat3").gameObject.SetActive(false);
            Obj.transform.Find("GameSeat4").gameObject.SetActive(false);

            bGameSeat1RotateTo = false;
            bGameSeat2RotateTo = false;
            bGameSeat3RotateTo = false;
            bGameSeat4RotateTo = false;

        }

        private void OnMJGameEvent_GameRoundEndMJ(UInt32 un32GameSeatID, List<MJInfo_TotalMJ> pcMJInfoList)
        {
            // Hides the focus flag and, for seats other than the viewer, creates EnableMJ objects
            // for hand and meld tiles; each object is renamed with the out-list name before hand
            // and melds are re-laid out.
            HideFocusMJPaiFlag();

            UInt32 un32LocalGameSeatID = Function_CQMJ.GetRelativeGameSeatID(SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);

            TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);

            //手上的牌
            Transform pcEnableMJList = ((Transform)transform.Find("GameSeat" + un32LocalGameSeatID)).Find("EnableMJList");
            //已经出的牌
            Transform pcDisableMJList = ((Transform)transform.Find("GameSeat" + un32LocalGameSeatID)).Find("DisableMJList");

            for (int i = 0; i < pcTotalMJ_GameSeat.EnableMJList.Count; i++)
            {
                if (un32GameSeatID != SelfGameUser.CurPosInfo.un32GameSeatID)
                {
                    TotalMJ_MJPai.Create3DMJPai(pcTotalMJ_GameSeat.EnableMJList[i], "EnableMJ");
                }

                if (null != pcTotalMJ_GameSeat.EnableMJList[i].pcMJPaiGO)
                {
                    pcTotalMJ_GameSeat.EnableMJList[i].pcMJPaiGO.GetComponent<TotalMJ_MJPai>().name = TotalMJ_MJLayout.GetOutMJNameByMJNO(pcTotalMJ_GameSeat.EnableMJList[i].bMJNO);
                }
            }

            for (int i = 0; i < pcTotalMJ_GameSeat.DisableMJList.Count; i++)
            {

                if (un32GameSeatID != SelfGameUser.CurPosInfo.un32GameSeatID)
                {
                    TotalMJ_MJPai.Create3DMJPai(pcTotalMJ_GameSeat.DisableMJList[i], "EnableMJ");
                }


                if (null != pcTotalMJ_GameSeat.DisableMJList[i].pcMJPaiGO)
                {
                    pcTotalMJ_GameSeat.DisableMJList[i].pcMJPaiGO.GetComponent<TotalMJ_MJPai>().name = TotalMJ_MJLayout.GetOutMJNameByMJNO(pcTotalMJ_GameSeat.DisableMJList[i].bMJNO);
                }
            }

            //进行布局
            TotalMJ_MJLayout.CheckArrangeEnableMJList(pcEnableMJList, SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);
            //检查移动正在调整的手牌
            TotalMJ_MJLayout.CheckMoveEnableMJPai(pcTotalMJ_GameSeat.EnableMJList, null, pcTotalMJ_GameSeat);

            //碰杠吃的牌放到桌面展示区域
            TotalMJ_MJLayout.CheckArrangeDisableMJList(pcDisableMJList, SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);
            TotalMJ_MJLayout.CheckJumpMJPai(pcTotalMJ_GameSeat.DisableMJList, null);

        }

        private void OnMJGameEvent_DealMJPaiList(UInt32 un32GameSeatID, List<MJInfo_TotalMJ> pcMJInfoList)
        {
            //从房间管理器中获取座位位置
            TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);

            //找到应该绑定到的节点
            UInt32 un32LocalGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum
                , SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);
            //一张一张地创建新的牌
            for (int i = 0; i < pcMJInfoList.Count; i++)
            {
                //检验牌的信息是否是自己的这个时候自己并未新增手牌
                TotalMJ_MJPai pcTotalMJ_MJPai;
                if (SelfGameSeat != null && pcTotalMJ_GameSeat.GameSeatID == SelfGameSeat.GameSeatID)
                {
                    pcTotalMJ_MJPai = TotalMJ_MJPai.Create3DMJPai(pcMJInfoList[i], "EnableMJSelf");
                    pcTotalMJ_MJPai.gameObject.layer = 5;
                    pcTotalMJ_MJPai.transform.Find("MJ").gameObject.layer = 5;
                    pcTotalMJ_MJPai.MJShadow.gameObject.layer = 5;
                }
                else
                {
                    pcTotalMJ_MJPai = TotalMJ_MJPai.Create3DMJPai(pcMJInfoList[i], "EnableMJ");
                    if (pcTotalMJ_GameSeat.IfTingPai)
                    {
                        SetMJShadowPosInfo(pcTotalMJ_MJPai, EMJShadowState.eMJShadowState_None);
                    }
                    else
                    {
                        SetMJShadowPosInfo(pcTotalMJ_MJPai, EMJShadowState.eMJShadowState_Stand);
                    }

                }
                if (SelfGameSeat == null)
                {
                    if (un32LocalGameSeatID == 1 && CurGameRoom.GameKindRule.un32PlayerNum == 4)
                    {
                        pcTotalMJ_MJPai.gameObject.layer = 5;
                        pcTotalMJ_MJPai.transform.Find("MJ").gameObject.layer = 5;
                        pcTotalMJ_MJPai.MJShadow.gameObject.layer = 5;
                    }
                }
            }

            // The deal sound plays on each deal event for the viewer's own seat while dealing.
            if (SelfGameSeat != null && CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_DealingCards && pcTotalMJ_GameSeat.GameSeatID == SelfGameSeat.GameSeatID)
            {
                TryPlaySound_1("TotalMJ", "CQMJdealmjpai");
            }
            Transform pcEnableMJList = ((Transform)transform.Find("GameSeat" + un32LocalGameSeatID)).Find("EnableMJList");

            // While dealing, tiles are arranged and jumped into place; outside dealing the hand is
            // arranged and moved and the pointer turns to this seat.
            if (EGameRoomState_TotalMJ.eGameRoomState_DealingCards == CurGameRoom.CurGameRoomState)
            {
                //首先进行布局
                TotalMJ_MJLayout.CheckArrangeEnableMJList(pcEnableMJList, SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);
                TotalMJ_MJLayout.CheckJumpMJPai(pcTotalMJ_GameSeat.EnableMJList, null);

                //检查是否所有的玩家都发完牌了再调整牌的位置
                bool IfTheAllGameSeatDealMJEnd = true;
                // Dealing is done once every occupied seat holds at least 13 tiles. The loop stops
                // at the first seat below 13, so the banker pointer only starts when the banker is
                // reached first: banker seat 2 with seat 3 short starts it, banker seat 3 with
                // seat 2 short does not.
                for (UInt32 i = 1; i <= 4; i++)
                {
                    TotalMJ_GameSeat pcNewTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(i);
                    if ((null != pcNewTotalMJ_GameSeat) && (null != pcNewTotalMJ_GameSeat.GameUser))
                    {
                        if (pcNewTotalMJ_GameSeat.EnableMJList.Count < 13)
                        {
                            IfTheAllGameSeatDealMJEnd = false;
                            break;
                        }
                        else if (CurGameRoom.GameBankerSeatID == pcNewTotalMJ_GameSeat.GameSeatID)
                        {
                            //每个人手上的牌都等于13张了，设置下焦点
                            StartCoroutine(ChangeFocusPointer(pcNewTotalMJ_GameSeat.GameSeatID));
                        }
                    }

                }

                if (IfTheAllGameSeatDealMJEnd)
                {
                    // With all hands dealt, CloseAndOpenHandMJPaiList flips them up and sorts the
                    // viewer's hand.
                    StartCoroutine(CloseAndOpenHandMJPaiList());
                }
            }
            else
            {
                //重新布局手上的牌
                TotalMJ_MJLayout.CheckArrangeEnableMJList(pcEnableMJList, SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);

                //检查移动正在调整的手牌
                TotalMJ_MJLayout.CheckMoveEnableMJPai(pcTotalMJ_GameSeat.EnableMJList, null, pcTotalMJ_GameSeat);

                StartCoroutine(ChangeFocusPointer(un32GameSeatID));
            }

            return;
        }


        //游戏房间状态改变
        void OnMJGameEvent_GameRoomStateChange(UInt64 un64GameRoomID)
        {
            // Ignores broadcasts for other rooms. Each state sets timer visibility and value
            // (capped at 15), dice visibility and, for some states, relayout or animation.
            if (null == CurGameRoom)
            {
                return;
            }

            //判断是否消息广播的广播内容的应该处理的游戏房间消息
            if (CurGameRoom.GameRoomID != un64GameRoomID)
            {
                return;
            }

            // Waiting states (value 0 or waiting for ready) hide the flag and timer and clear the
            // room's bao info and DaBao flag for the next round.
            if ((0 == (Int32)CurGameRoom.CurGameRoomState) || (EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady == CurGameRoom.CurGameRoomState))
            {
                m_pcFocusMJPaiFlagTrans.gameObject.SetActive(false);

                m_pcTimer1.gameObject.SetActive(false);
                m_pcTimer2.gameObject.SetActive(false);

                CurGameRoom.BaoMJPaiInfo = null;
                CurGameRoom.IfDaBao = false;
            }
            else if (EGameRoomState_TotalMJ.eGameRoomState_PreparingBeginPlay == CurGameRoom.CurGameRoomState)
            {
                // Preparing: every seat's hand, discards and melds are re-laid out and the start
                // sound plays; all four seats must exist.
                m_pcTimer1.gameObject.SetActive(true);
                m_pcTimer2.gameObject.SetActive(true);

                if (CurGameRoom.GameRoomStateTimer > 15)
                {
                    CurGameRoom.GameRoomStateTimer = 15;
                }
                TimerValue = CurGameRoom.GameRoomStateTimer;

                //所有玩家小于4
                for (int i = 0; i < 4; i++)
                {
                    // Each seat's local index comes from its own seat ID; seats that cannot be
                    // placed are skipped.
                    TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID((UInt32)(i + 1));
                    //应该绑定到的节点
                    UInt32 un32LocalGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcTotalMJ_GameSeat.GameSeatID);

                    if (0 == un32LocalGameSeatID)
                    {
                        continue;
                    }

                    //作为摸牌抢出的
                    if (null == m_pcEnableMJTraList[un32LocalGameSeatID - 1])
                    {
                        m_pcEnableMJTraList[un32LocalGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32LocalGameSeatID)).Find("EnableMJList");
                    }

                    //重新布局手上的牌
                    TotalMJ_MJLayout.CheckArrangeEnableMJList(m_pcEnableMJTraList[un32LocalGameSeatID - 1], SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);

                    //检查移动正在调整的手牌
                    TotalMJ_MJLayout.CheckMoveEnableMJPai(pcTotalMJ_GameSeat.EnableMJList, null, pcTotalMJ_GameSeat);

                    if (null == m_pcOutMJTraList[un32LocalGameSeatID - 1])
                    {
                        m_pcOutMJTraList[un32LocalGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32LocalGameSeatID)).Find("OutMJList");
                    }
                    TotalMJ_MJLayout.CheckArrangeOutMJList(m_pcOutMJTraList[un32LocalGameSeatID - 1], SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);

                    //检查移动正在调整的手牌
                    TotalMJ_MJLayout.CheckJumpMJPai(pcTotalMJ_GameSeat.OutMJList, null);
                    //作为牌的抢出位置
                    if (null == m_pcDisableMJTraList[un32LocalGameSeatID - 1])
                    {
                        m_pcDisableMJTraList[un32LocalGameSeatID - 1] = ((Transform)transform.Find("GameSeat" + un32LocalGameSeatID)).Find("DisableMJList");
                    }

                    //重新布局手上的牌
                    TotalMJ_MJLayout.CheckArrangeDisableMJList(m_pcDisableMJTraList[un32LocalGameSeatID - 1], SelfGameUser, CurGameRoom, pcTotalMJ_GameSeat);

                    //检查移动正在调整的手牌
                    TotalMJ_MJLayout.CheckJumpMJPai(pcTotalMJ_GameSeat.DisableMJList, null);
                }

                TryPlaySound("TotalMJ", "duijukaishi");
            }
            else if (EGameRoomState_TotalMJ.eGameRoomState_Diceing == CurGameRoom.CurGameRoomState)
            {
                // Dicing: timer hidden and zeroed, dice sound, then CastDice.
                m_pcTimer1.gameObject.SetActive(false);
                m_pcTimer2.gameObject.SetActive(false);
                TimerValue = 0;
                TryPlaySound("TotalMJ", "touzi");
                StartCoroutine(CastDice());
            }
            else if (EGameRoomState_TotalMJ.eGameRoomState_DealingCards == CurGameRoom.CurGameRoomState)
            {
                m_pcTimer1.gameObject.SetActive(false);
                m_pcTimer2.gameObject.SetActive(false);
                TimerValue = 0;
            }
            else if (EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang == CurGameRoom.CurGameRoomState
                    || EGameRoomState_TotalMJ.eGameRoomState_DingQue == CurGameRoom.CurGameRoomState)
            {
                // Swap-three and ding-que, like playing and round end below, hide the dice and
                // show the capped timer.
                m_pcDice1.gameObject.SetActive(false);
                m_pcDice2.gameObject.SetActive(false);
                m_pcTableTra.Find("DiceArea/touzizu").gameObject.SetActive(false);
                m_pcFocusPointerTrans.Find("Time").gameObject.SetActive(true);
                m_pcTimer1.gameObject.SetActive(true);
                m_pcTimer2.gameObject.SetActive(true);
                if (CurGameRoom.GameRoomStateTimer > 15)
                {
                    CurGameRoom.GameRoomStateTimer = 15;
                }
                TimerValue = CurGameRoom.GameRoomStateTimer;


            }
            else if (EGameRoomState_TotalMJ.eGameRoomState_Playing == CurGameRoom.CurGameRoomState)
            {
                m_pcDice1.gameObject.SetActive(false);
                m_pcDice2.gameObject.SetActive(false);
                m_pcTableTra.Find("DiceArea/touzizu").gameObject.SetActive(false);
                m_pcFocusPointerTrans.Find("Time").gameObject.SetActive(true);
                m_pcTimer1.gameObject.SetActive(true);
                m_pcTimer2.gameObject.SetActive(true);
                if (CurGameRoom.GameRoomStateTimer > 15)
                {
                    CurGameRoom.GameRoomStateTimer = 15;
                }
                TimerValue = CurGameRoom.GameRoomStateTimer;

            }
            else if (EGameRoomState_TotalMJ.eGameRoomState_GameRoundEnd == CurGameRoom.CurGameRoomState)
            {
                m_pcDice1.gameObject.SetActive(false);
                m_pcDice2.gameObject.SetActive(false);
                m_pcTableTra.Find("DiceArea/touzizu").gameObject.SetActive(false);
                m_pcFocusPointerTrans.Find("Time").gameObject.SetActive(true);
                m_pcTimer1.gameObject.SetActive(true);
                m_pcTimer2.gameObject.SetActive(true);
                if (CurGameRoom.GameRoomStateTimer > 15)
                {
                    CurGameRoom.GameRoomStateTimer = 15;
                }
                TimerValue = CurGameRoom.GameRoomStateTimer;

            }
            Int32 n32Gap = 2;
            EGameRoomState_TotalMJ eNewState = CurGameRoom.CurGameRoomState;
            //添加一个卡死恢复
            if (EGameRoomState_TotalMJ.eGameRoomState_KickWaiting == CurGameRoom.CurGameRoomState)
            {
                // Kick-wait in a gold room: unless the viewer is already leaving, it asks to
                // leave, naming the last position when one is recorded; it then asks to start
                // quickly at that last position, or shows an error when none is recorded.
                if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold)
                {
                    if (!SelfGameUser.IfLeaveGameRoom)
                    {
                        if (SelfGameUser.LastPosInfo.eGameKindID == EGameKindID.eGameKindID_None && SelfGameUser.LastPosInfo.un32GameRoomTempID == 0)
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_AskLeaveGameRoom(EGameKindID.eGameKindID_None, 0);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_AskLeaveGameRoom(SelfGameUser.LastPosInfo.eGameKindID, SelfGameUser.LastPosInfo.un32GameRoomTempID);
                        }
                    }

                    if (SelfGameUser.LastPosInfo.eGameKindID != EGameKindID.eGameKindID_None && SelfGameUser.LastPosInfo.un32GameRoomTempID != 0)
                    {
                        GamePlaza_MainLogic.Instance.OnUIAsk_AskQuickBeginGame(SelfGameUser.LastPosInfo.eGameKindID, SelfGameUser.LastPosInfo.un32GameRoomTempID, false);
                    }
                    else
                    {
                        GamePlaza_MainLogic.Instance.ShowErrorInfo(0, "请退出房间重新选择游戏模板");
                    }
                    return;
                }
            }
        }

        void OnMJGameEvent_GameRoundBegin()
        {
            //玩家翻转了麻将的朝向
            for (int i = 0; i < 4; i++)
            {
                // Uses a global GameObject.Find on MainWorld/GameSeatN/EnableMJList, so this
                // object must be a root named MainWorld; the angles match InitGamSeatHandTra.
                var temp = GameObject.Find("MainWorld/GameSeat" + (i + 1).ToString() + "/EnableMJList").transform;
                var temp1 = temp.localEulerAngles;
                if (0 == i)
                {
                    temp1.x = 125;
                }
                else
                {
                    temp1.x = 90;
                }
                temp.localRotation = Quaternion.Euler(temp1);

            }
            //初始化焦点扇形指針
            HideFocusMJPaiFlag();

            // Then the tile cache is reset and the table rebuilt.
            ChangeFocusPointerGameSeatID(1);

            TotalMJ_MJPai.ResetCachedMJPaiList();
            InitMainWorld();
            return;
        }
        //播放骰子动画
        IEnumerator CastDice()
        {
            // Hides the timer and shows the dice group, then starts Anim_touzi half a second
            // later.
            m_pcFocusPointerTrans.Find("Time").gameObject.SetActive(false);
            Transform pcDiceAnimator = m_pcTableTra.Find("DiceArea/touzizu");
            pcDiceAnimator.gameObject.SetActive(true);

            yield return new WaitForSeconds(0.5f);

            pcDiceAnimator.GetComponent<Animator>().Play("Anim_touzi");
        }
        //关闭并打开手牌列表
        IEnumerator CloseAndOpenHandMJPaiList()
        {
            // Waits one fixed update, then for each mappable seat: the viewer's hand (local 1)
            // dips to X 15 and returns to 125 after a 0.1-second delay; other hands lose shadows,
            // are laid out, tip back 90 degrees and return to 90, then get standing shadows.
            yield return new WaitForFixedUpdate();
            // Without a user, server seat 1 is used as the viewpoint.
            uint un32SelfzuoweiID = 1;
            if (SelfGameUser != null)
            {
                un32SelfzuoweiID = SelfGameUser.CurPosInfo.un32GameSeatID;
            }

            for (uint i = 1; i <= 4; i++)
            {
                TotalMJ_GameSeat pcTempGameSeat = CurGameRoom.GetGameSeatByID(i);

                UInt32 un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, un32SelfzuoweiID, i);
                if (un32RelativeGameSeatID == 0 || 4 < un32RelativeGameSeatID)
                {
                    //无法定位会出错
                    continue;
                }

                // un32RelativeGameSeatID is declared inside the loop, so each tween callback
                // captures its own seat index.
                if (null == m_pcEnableMJTraList[un32RelativeGameSeatID - 1])
                {
                    //服务器位置到本地位置的转变
                    m_pcEnableMJTraList[un32RelativeGameSeatID - 1] = transform.Find("GameSeat" + un32RelativeGameSeatID).Find("EnableMJList");
                }
                //首先布局                
                if (1 == un32RelativeGameSeatID)
                {
                    Vector3 sTempEuler = Vector3.zero;
                    sTempEuler.x = 15.0f;
                    sTempEuler.y = 0.0f;
                    sTempEuler.z = 0.0f;
                    m_pcEnableMJTraList[un32RelativeGameSeatID - 1].DOLocalRotateQuaternion(Quaternion.Euler(sTempEuler), 0.05f).OnComplete(() =>
                    {
                        sTempEuler.x = 125.0f;
                        m_pcEnableMJTraList[un32RelativeGameSeatID - 1].DOLocalRotateQuaternion(Quaternion.Euler(sTempEuler), 0.05f).SetDelay(0.1f);

                    });

                    // Sorting by card ID happens only for the viewer's hand, right before it is
                    // laid out.
                    pcTempGameSeat.SortEnableMJInfoByCardID();
                    TotalMJ_MJLayout.CheckArrangeEnableMJList(m_pcEnableMJTraList[un32RelativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcTempGameSeat);
                    //检查移动正在调整的手牌
                    TotalMJ_MJLayout.CheckMoveEnableMJPai(pcTempGameSeat.EnableMJList, null, pcTempGameSeat);
                }
                else
                {
                    //先把之前的阴影去掉
                    for (int j = 0; j < pcTempGameSeat.EnableMJList.Count; j++)
                    {
                        SetMJShadowPosInfo(pcTempGameSeat.EnableMJList[j].pcMJPaiGO.GetComponent<TotalMJ_MJPai>(), EMJShadowState.eMJShadowState_None);
                    }
                    //再进行合理布局
                    TotalMJ_MJLayout.CheckArrangeEnableMJList(m_pcEnableMJTraList[un32RelativeGameSeatID - 1], SelfGameUser, CurGameRoom, pcTempGameSeat);

                    //检查移动正在调整的手牌
                    TotalMJ_MJLayout.CheckMoveEnableMJPai(pcTempGameSeat.EnableMJList, null, pcTempGameSeat);

                    //让牌站起来，因为牌是横着的90度
                    Vector3 sTempEuler = m_pcEnableMJTraList[un32RelativeGameSeatID - 1].localEulerAngles;

                    // From the usual 90 degrees this tweens to 0 in 0.05 seconds before the
                    // callback sets 90 again; in competition review the final angle gets a further
                    // 90.
                    sTempEuler.x -= 90;
                    m_pcEnableMJTraList[un32RelativeGameSeatID - 1].DOLocalRotateQuaternion(Quaternion.Euler(sTempEuler), 0.05f).OnComplete(delegate
                    {
                        sTempEuler.x = 90f;
                        m_pcEnableMJTraList[un32RelativeGameSeatID - 1].DOLocalRotateQuaternion(Quaternion.Euler(sTempEuler), 0.05f).SetDelay(0.1f).OnComplete(
                        () =>
                        {
                            //变成站立状态下的阴影
                            for (int j = 0; j < pcTempGameSeat.EnableMJList.Count; j++)
                            {
                                SetMJShadowPosInfo(pcTempGameSeat.EnableMJList[j].pcMJPaiGO.GetComponent<TotalMJ_MJPai>(), EMJShadowState.eMJShadowState_Stand);
                            }
                            if (SelfGameUser.GameUserState == EUserState.eUserState_CompetitionReview)
                            {
                                sTempEuler = m_pcEnableMJTraList[un32RelativeGameSeatID - 1].localEulerAngles;
                                sTempEuler.x += 90;
                                m_pcEnableMJTraList[un32RelativeGameSeatID - 1].localEulerAngles = sTempEuler;
                            }
                        });

                    });

                }
            }

            // The deal sound plays one fixed update after the tweens start.
            yield return new WaitForFixedUpdate();

            //布局玩家开始时的手牌
            TryPlaySound("TotalMJ", "CQMJdealmjpai");
        }

        //根据牌编号找具体外发牌的节点
        private Transform FindOutMJTransByMJNO(Byte bMJNO)
        {
            // Returns the first tile named by GetOutMJNameByMJNO in the OutMJList of seats 1 to 4,
            // or null; depends on the names given when discards are created.
            Transform pcMJTran = null;
            String ssMJName = TotalMJ_MJLayout.GetOutMJNameByMJNO(bMJNO);

            for (int i = 1; i <= 4; i++)
            {
                pcMJTran = ((Transform)transform.Find("GameSeat" + i)).Find("OutMJList").Find(ssMJName);
                if (null != pcMJTran)
                {
                    break;
                }
            }

            return pcMJTran;
        }

        //根据牌的编号找手牌的对象
        private Transform FindEnableMJTransByMJNO(Byte bMJNO)
        {
            String ssPaiName = "HandMJ_" + bMJNO;
            Transform pcMJTran = null;

            for (int i = 0; i < 4; i++)
            {
            }

            return pcMJTran;
        }

        /// <summary>
        /// Scratch animator reference reused by each handler that triggers an avatar animation.
        /// </summary>
        Animator pcGameRoleAnimator;

        /// <summary>
        /// Indexed by local seat minus 1; filled in Start and refilled by handlers when a slot is
        /// null.
        /// </summary>
        Transform[] m_pcEnableMJTraList;
        Transform[] m_pcOutMJTraList;
        Transform[] m_pcDisableMJTraList;

        /// <summary>
        /// Avatar per local seat, set by RefreshGameSeatChairAndGameRole and cleared when all
        /// avatars are removed.
        /// </summary>
        Transform[] m_pcGameRoleList;



        /// <summary>
        /// Scratch state shared by the event handlers: each handler overwrites these before use, so
        /// they hold no meaning across calls.
        /// </summary>
        TotalMJ_GameSeat pcThisGameSeat;
        TotalMJ_GameSeat pcTarGameSeat;
        UInt32 un32ThisRleativeGameSeatID;
        UInt32 un32TarLocalGameSeatID;

        /// <summary>
        /// Scratch position used by CheckShowFocusMJFlag.
        /// </summary>
        private Vector3 sNewPos;

        Transform pcGameRolePos;
        Transform pcLocalGameRole;

        /// <summary>
        /// Scratch values for the TimerValue setter.
        /// </summary>
        UInt32 un32ThisTimeShowValue;
        UInt32 un32Timer1;
        UInt32 un32Timer2;

        Common_User m_pcTestGameUser;

        List<Byte> m_pcTempMJNOList;

        /// <summary>
        /// Which local seats have shown their swap-three group; set by ShowHuanSanZhang and
        /// OnMJGameEvent_HuanSanZhangAskDone and cleared by OnpcHuanSanZhangMJList.
        /// </summary>
        bool bGameSeat1RotateTo = false;
        bool bGameSeat2RotateTo = false;
        bool bGameSeat3RotateTo = false;
        bool bGameSeat4RotateTo = false;
    }
}
