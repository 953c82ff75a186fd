/*
 * Builds the mahjong table's operation choices and answers its buttons, sending requests through
 * TotalMJ_MainLogic.Instance rather than changing game state itself. GangPaiHintButton_CQMJ turns
 * the seat's gang tips into four-tile choices from its hand (EnableMJList) and melded tiles
 * (DisableMJList). The hu, eat, pass, next-round, exchange, deal and TuoGuan handlers check
 * SelfGameSeat, CurGameRoom and m_bCurSelectdMJNO before sending. Eat works in two steps:
 * OnClick_EatBtn either sends at once or spawns hint buttons that call OnClick_EatPaiHint. Voice
 * recording is a begin/end event pair that drives a seconds counter, and the remaining methods
 * show chat bubbles and seat expressions.
 */
namespace TotalMJ.Present
{
	using System;
	using UnityEngine;
	using UnityEngine.UI;
	using Common.Logic;
	using Common.Present;
	using Framework;
	using System.Collections;
    using GamePlaza.Logic;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using TotalMJ.Logic;
    using DG.Tweening;

    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
	{
        /******************************************************************************
        * 函数说明：提供给用户选择的杠牌类型 重庆 两儿麻
        ******************************************************************************/
        private List<SOPChoice_TotalMJ> GangPaiHintButton_CQMJ(TotalMJ_GameSeat pcSelfGameSeat)
        {
            // Returns one SOPChoice_TotalMJ per four-tile set that can complete a gang tip of the
            // given seat. The list is empty when CurGangPaiTips is empty or no set has enough
            // tiles. The first slot of each choice is always the tip tile's own number; the other
            // three slots are filled from the seat's lists.
            List<SOPChoice_TotalMJ> OpChoices = new List<SOPChoice_TotalMJ>();
            for (int i = 0; i < pcSelfGameSeat.CurGangPaiTips.Count; i++)
            {
                // bMJNO names one tile instance and bRealMJID its face. The scans below match on
                // face and skip the tip tile by number, so the tip tile is never counted among its
                // own matches.
                byte bMJNO = pcSelfGameSeat.CurGangPaiTips[i].bMJNO;
                byte bRealMJID = pcSelfGameSeat.CurGangPaiTips[i].bRealCardID;
                EGangPaiCate_TotalMJ eGangPaiCate = pcSelfGameSeat.CurGangPaiTips[i].eGangPaiCate_TotalMJ;

                // The tile is looked up on the seat named by the tip's un32TarSeatID, which need
                // not be this seat. In play way 3 its bRealCardID goes into slot one.
                MJInfo_TotalMJ pcGangMJInfo = CurGameRoom.GetGameSeatByID(pcSelfGameSeat.CurGangPaiTips[i].un32TarSeatID).GetMJInfoByNO(bMJNO);
                // Play way 3 lets tiles with card ID 31 fill out a set. The other play ways, in
                // the final else branch, use only exact face matches.
                if (3 == CurGameRoom.GameKindRule.n32GamePlayWayID)
                {
                    // A tip tile other than 31 may be completed with 31 tiles. A tip tile that is
                    // itself 31 takes the else branch, which needs three plain matches.
                    if (pcGangMJInfo.bRealCardID != 31)
                    {
                        List<MJInfo_TotalMJ> EnableAddGangCardList = new List<MJInfo_TotalMJ>();
                        List<MJInfo_TotalMJ> AddGangCardList = new List<MJInfo_TotalMJ>();

                        List<MJInfo_TotalMJ> DisableAddGangCardList = new List<MJInfo_TotalMJ>();
                        List<MJInfo_TotalMJ> DisableAddGangZhongList = new List<MJInfo_TotalMJ>();
                        List<MJInfo_TotalMJ> Four_Card_Choice = new List<MJInfo_TotalMJ>();

                        // Hand scan: tiles of the same face (other than the tip tile) go to
                        // EnableAddGangCardList, and every 31 tile goes to AddGangCardList.
                        for (int j = 0; j < pcSelfGameSeat.EnableMJList.Count; j++)
                        {
                            if (pcSelfGameSeat.EnableMJList[j].bRealCardID == bRealMJID && pcSelfGameSeat.EnableMJList[j].bMJNO != bMJNO)
                            {
                                EnableAddGangCardList.Add(pcSelfGameSeat.EnableMJList[j]);
                            }
                            if (pcSelfGameSeat.EnableMJList[j].bRealCardID == 31)
                            {
                                AddGangCardList.Add(pcSelfGameSeat.EnableMJList[j]);
                            }
                        }

                        // Melded scan: same-face tiles form one pool. A 31 tile joins the other
                        // pool only when it is in the Peng state and its bWorkCardID equals the
                        // tip's face.
                        for (int j = 0; j < pcSelfGameSeat.DisableMJList.Count; j++)
                        {
                            if (pcSelfGameSeat.DisableMJList[j].bRealCardID == bRealMJID && pcSelfGameSeat.DisableMJList[j].bMJNO != bMJNO)
                            {
                                DisableAddGangCardList.Add(pcSelfGameSeat.DisableMJList[j]);
                            }
                            if (pcSelfGameSeat.DisableMJList[j].bRealCardID == 31 && pcSelfGameSeat.DisableMJList[j].bWorkCardID == bRealMJID && pcSelfGameSeat.DisableMJList[j].eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_Peng)
                            {
                                DisableAddGangZhongList.Add(pcSelfGameSeat.DisableMJList[j]);
                            }
                        }


                        // j counts real matches and 3 - j counts 31 tiles. Every j for which both
                        // pools are large enough yields its own choice, always from the first
                        // entries. Example: two matches and one 31 in hand pass only at j = 2,
                        // giving tip, two matches and the 31. Three matches and three 31 tiles
                        // pass all four j, giving four choices.
                        for (int j = 0; j < 4; j++)
                        {
                            // Each pool must hold at least the number taken from it, so the index
                            // reads below stay within range.
                            if (EnableAddGangCardList.Count >= j && AddGangCardList.Count >= 3 - j)
                            {
                                SOPChoice_TotalMJ OpChoice;

                                // 把替子麻将塞入到Four_Card_Choice
                                for (int k = 0; k < j; k++)
                                {
                                    Four_Card_Choice.Add(EnableAddGangCardList[k]);
                                }
                                for (int k = 0; k < 3 - j; k++)
                                {
                                    Four_Card_Choice.Add(AddGangCardList[k]);
                                }
                                OpChoice = new SOPChoice_TotalMJ();

                                OpChoice.bChoiceMJNO1 = bMJNO;
                                OpChoice.bChoiceMJNO2 = Four_Card_Choice[0].bMJNO;
                                OpChoice.bChoiceMJNO3 = Four_Card_Choice[1].bMJNO;
                                OpChoice.bChoiceMJNO4 = Four_Card_Choice[2].bMJNO;
                                OpChoice.bChoiceCardID1 = pcGangMJInfo.bRealCardID;
                                OpChoice.bChoiceCardID2 = Four_Card_Choice[0].bRealCardID;
                                OpChoice.bChoiceCardID3 = Four_Card_Choice[1].bRealCardID;
                                OpChoice.bChoiceCardID4 = Four_Card_Choice[2].bRealCardID;
                                OpChoice.eGangPaiCate_TotalMJ = eGangPaiCate;
                                OpChoices.Add(OpChoice);

                            }
                            // Four_Card_Choice is cleared after every j, whether or not a choice
                            // was built, so the next build reads indexes 0 to 2 from a fresh set
                            // of three.
                            Four_Card_Choice.Clear();
                        }


                        // This walk repeats the combination step over the melded pools, so one tip
                        // can yield choices from both hand and melds.
                        for (int j = 0; j < 4; j++)
                        {
                            if (DisableAddGangCardList.Count >= j && DisableAddGangZhongList.Count >= 3 - j)
                            {
                                SOPChoice_TotalMJ OpChoice;

                                // 把替子麻将塞入到Four_Card_Choice
                                for (int k = 0; k < j; k++)
                                {
                                    Four_Card_Choice.Add(DisableAddGangCardList[k]);
                                }
                                for (int k = 0; k < 3 - j; k++)
                                {
                                    Four_Card_Choice.Add(DisableAddGangZhongList[k]);
                                }

                                OpChoice = new SOPChoice_TotalMJ();

                                // This reads the same tile number as bMJNO taken at the top of the
                                // outer loop.
                                OpChoice.bChoiceMJNO1 = pcSelfGameSeat.CurGangPaiTips[i].bMJNO;
                                OpChoice.bChoiceMJNO2 = Four_Card_Choice[0].bMJNO;
                                OpChoice.bChoiceMJNO3 = Four_Card_Choice[1].bMJNO;
                                OpChoice.bChoiceMJNO4 = Four_Card_Choice[2].bMJNO;
                                OpChoice.bChoiceCardID1 = pcGangMJInfo.bRealCardID;
                                OpChoice.bChoiceCardID2 = Four_Card_Choice[0].bRealCardID;
                                OpChoice.bChoiceCardID3 = Four_Card_Choice[1].bRealCardID;
                                OpChoice.bChoiceCardID4 = Four_Card_Choice[2].bRealCardID;
                                OpChoice.eGangPaiCate_TotalMJ = eGangPaiCate;
                                OpChoices.Add(OpChoice);

                            }

                            Four_Card_Choice.Clear();
                        }
                    }
                    else // 补的是二方的杠
                    {
                        // No 31 tiles are mixed in on this branch. A choice is made only when
                        // exactly three other tiles of the same face are found, so two or four
                        // matches give nothing.
                        List<MJInfo_TotalMJ> AddGangCardList = new List<MJInfo_TotalMJ>();
                        List<MJInfo_TotalMJ> AddGangZhongList = new List<MJInfo_TotalMJ>();

                        for (int j = 0; j < pcSelfGameSeat.EnableMJList.Count; j++)
                        {
                            if (pcSelfGameSeat.EnableMJList[j].bRealCardID == bRealMJID && pcSelfGameSeat.EnableMJList[j].bMJNO != bMJNO)
                            {
                                AddGangCardList.Add(pcSelfGameSeat.EnableMJList[j]);
                            }
                        }
                        // The test is for exactly three, not at least three.
                        if (AddGangCardList.Count == 3)
                        {
                            SOPChoice_TotalMJ OpChoice = new SOPChoice_TotalMJ();
                            OpChoice.bChoiceMJNO1 = bMJNO;
                            OpChoice.bChoiceMJNO2 = AddGangCardList[0].bMJNO;
                            OpChoice.bChoiceMJNO3 = AddGangCardList[1].bMJNO;
                            OpChoice.bChoiceMJNO4 = AddGangCardList[2].bMJNO;
                            OpChoice.bChoiceCardID1 = pcGangMJInfo.bRealCardID;
                            OpChoice.bChoiceCardID2 = AddGangCardList[0].bRealCardID;
                            OpChoice.bChoiceCardID3 = AddGangCardList[1].bRealCardID;
                            OpChoice.bChoiceCardID4 = AddGangCardList[2].bRealCardID;
                            OpChoice.eGangPaiCate_TotalMJ = eGangPaiCate;
                            OpChoices.Add(OpChoice);
                        }

                        // Melded tiles are checked on their own, with no tie to the hand result,
                        // so hand and melds can each add a choice for one tip.
                        for (int j = 0; j < pcSelfGameSeat.DisableMJList.Count; j++)
                        {
                            if (pcSelfGameSeat.DisableMJList[j].bRealCardID == bRealMJID && pcSelfGameSeat.DisableMJList[j].bMJNO != bMJNO)
                            {
                                AddGangZhongList.Add(pcSelfGameSeat.DisableMJList[j]);
                            }
                        }
                        if (AddGangZhongList.Count == 3)
                        {
                            SOPChoice_TotalMJ OpChoice = new SOPChoice_TotalMJ();
                            OpChoice.bChoiceMJNO1 = bMJNO;
                            OpChoice.bChoiceMJNO2 = AddGangZhongList[0].bMJNO;
                            OpChoice.bChoiceMJNO3 = AddGangZhongList[1].bMJNO;
                            OpChoice.bChoiceMJNO4 = AddGangZhongList[2].bMJNO;
                            OpChoice.bChoiceCardID1 = pcGangMJInfo.bRealCardID;
                            
                            OpChoice.bChoiceCardID2 = AddGangZhongList[0].bRealCardID;
                            OpChoice.bChoiceCardID3 = AddGangZhongList[1].bRealCardID;
                            OpChoice.bChoiceCardID4 = AddGangZhongList[2].bRealCardID;
                            OpChoice.eGangPaiCate_TotalMJ = eGangPaiCate;
                            OpChoices.Add(OpChoice);
                        }
                    }
                }
                else
                {
                    // Outside play way 3 the same exact-three matching is used, except that slot
                    // one takes the tip's own bRealCardID instead of the looked-up tile's face.
                    List<MJInfo_TotalMJ> AddGangCardList = new List<MJInfo_TotalMJ>();
                    List<MJInfo_TotalMJ> AddGangZhongList = new List<MJInfo_TotalMJ>();
                    for (int j = 0; j < pcSelfGameSeat.EnableMJList.Count; j++)
                    {
                        if (pcSelfGameSeat.EnableMJList[j].bRealCardID == bRealMJID && pcSelfGameSeat.EnableMJList[j].bMJNO != bMJNO)
                        {
                            AddGangCardList.Add(pcSelfGameSeat.EnableMJList[j]);
                        }
                    }
                    if (AddGangCardList.Count == 3)
                    {
                        SOPChoice_TotalMJ OpChoice = new SOPChoice_TotalMJ();
                        OpChoice.bChoiceMJNO1 = bMJNO;
                        OpChoice.bChoiceMJNO2 = AddGangCardList[0].bMJNO;
                        OpChoice.bChoiceMJNO3 = AddGangCardList[1].bMJNO;
                        OpChoice.bChoiceMJNO4 = AddGangCardList[2].bMJNO;
                        OpChoice.bChoiceCardID1 = bRealMJID;
                        OpChoice.bChoiceCardID2 = AddGangCardList[0].bRealCardID;
                        OpChoice.bChoiceCardID3 = AddGangCardList[1].bRealCardID;
                        OpChoice.bChoiceCardID4 = AddGangCardList[2].bRealCardID;
                        OpChoice.eGangPaiCate_TotalMJ = eGangPaiCate;
                        OpChoices.Add(OpChoice);
                    }

                    for (int j = 0; j < pcSelfGameSeat.DisableMJList.Count; j++)
                    {
                        if (pcSelfGameSeat.DisableMJList[j].bRealCardID == bRealMJID && pcSelfGameSeat.DisableMJList[j].bMJNO != bMJNO)
                        {
                            AddGangZhongList.Add(pcSelfGameSeat.DisableMJList[j]);
                        }
                    }
                    if (AddGangZhongList.Count == 3)
                    {
                        SOPChoice_TotalMJ OpChoice = new SOPChoice_TotalMJ();
                        OpChoice.bChoiceMJNO1 = bMJNO;
                        OpChoice.bChoiceMJNO2 = AddGangZhongList[0].bMJNO;
                        OpChoice.bChoiceMJNO3 = AddGangZhongList[1].bMJNO;
                        OpChoice.bChoiceMJNO4 = AddGangZhongList[2].bMJNO;
                        OpChoice.bChoiceCardID1 = bRealMJID;
                        OpChoice.bChoiceCardID2 = AddGangZhongList[0].bRealCardID;
                        OpChoice.bChoiceCardID3 = AddGangZhongList[1].bRealCardID;
                        OpChoice.bChoiceCardID4 = AddGangZhongList[2].bRealCardID;
                        OpChoice.eGangPaiCate_TotalMJ = eGangPaiCate;
                        OpChoices.Add(OpChoice);
                    }
                }
            }
            // Choices come in tip order, and within one tip the hand sets precede the melded sets.
            return OpChoices;
        }

        /******************************************************************************
        * 函数说明：胡牌按钮事件
        * 创建日期：2014年03月20日
        ******************************************************************************/
        void OnClick_HuPaiBtn()
        {
            // The click sound plays before the guards, so it is heard even when the click is then
            // ignored.
            TryPlaySound("GamePlaza", "sound_click");

            if (SelfGameUser == null || CurGameRoom == null)
            {
                return;
            }
            // The seat is found from the user's current seat ID, not from SelfGameSeat.
            TotalMJ_GameSeat pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);

            if (pcSelfGameSeat == null)
            {
                return;
            }
            // Without a hu tip there is nothing to claim.
            if (0 >= pcSelfGameSeat.CurHuPaiTips.Count)
            {
                return;
            }

            //重发协议修改ID
            if (pcSelfGameSeat.CurHuPaiTips[0].sTarMJPaiInfo.bMJNO != m_bCurSelectdMJNO)
            {
                // Only the first hu tip is checked. The request goes out only when that tip's
                // target tile number equals m_bCurSelectdMJNO, and that selected number is what
                // OnUIAsk_HuPai receives.
                return;
            }
            // Manual hu clicks are ignored while the seat is under TuoGuan.
            if (pcSelfGameSeat.IfTuoGuan)
            {
                return;
            }

            TotalMJ_MainLogic.Instance.OnUIAsk_HuPai(m_bCurSelectdMJNO);
        }


        /******************************************************************************
        * 函数说明：碰牌按钮事件
        * 创建日期：2014年03月26日
        ******************************************************************************/
        void OnClick_EatBtn()
        {
            // Finds two-tile pairs in hand that can go with the eat tile. With one pair the
            // request is sent at once; with several, a choice button is shown for each.
            TryPlaySound("GamePlaza", "sound_click");

            // Options are keyed from 1 upward, so EatList[1] is the first option and keys 1 to
            // Count are read in that order below.
            int n32Num = 1;
            List<MJInfo_TotalMJ> ValidEatPaiList = new List<MJInfo_TotalMJ>();
            Dictionary<int, List<MJInfo_TotalMJ>> EatList = new Dictionary<int, List<MJInfo_TotalMJ>>();
            List<GameObject> ObjList = new List<GameObject>();

            // Hint buttons left from an earlier eat prompt are gathered first and then destroyed,
            // before new ones are built.
            for (int i = 0; i < mEatPaiHintPanel.childCount; i++)
            {
                ObjList.Add(mEatPaiHintPanel.GetChild(i).gameObject);
            }
            for (int i = 0; i < ObjList.Count; i++)
            {
                GameObject.Destroy(ObjList[i]);
            }

            // For each eat tip, a hand tile of the same category whose value is 1 or 2 away from
            // the tip's value becomes a candidate. A tile that matches several tips is added once
            // per tip.
            for (int i = 0; i < SelfGameSeat.CurEatPaiTips.Count; i++)
            {
                SMJCanEatPaiInfo_TotalMJ Value1 = SelfGameSeat.CurEatPaiTips[i];

                for (int j = 0; j < SelfGameSeat.EnableMJList.Count; j++)
                {
                    EMJCate_TotalMJ type1 = Function_TotalMJ.GetMJCate(Value1.bRealCardID);
                    byte number1 = Function_TotalMJ.GetMJValue(Value1.bRealCardID);

                    EMJCate_TotalMJ type2 = Function_TotalMJ.GetMJCate(SelfGameSeat.EnableMJList[j].bRealCardID);
                    byte number2 = Function_TotalMJ.GetMJValue(SelfGameSeat.EnableMJList[j].bRealCardID);

                    // The value difference is taken as an absolute value, so tiles above and below
                    // the tip both count.
                    byte sub = (byte)Mathf.Abs((number1 - number2));
                    if (type1 == type2)
                    {
                        if (1 == sub || 2 == sub)
                        {
                            ValidEatPaiList.Add(SelfGameSeat.EnableMJList[j]);
                        }
                    }
                }
            }

            // Pairs come only from neighbouring candidates in hand order: a pair counts when the
            // second value is one or two above the first. Example: tip 5 with 3, 4, 6 and 7 of its
            // suit gives candidates 3, 4, 6, 7, and the pairs (3,4), (4,6) and (6,7) become
            // options 1, 2 and 3.
            for (int i = 0; i < ValidEatPaiList.Count - 1; i++)
            {
                MJInfo_TotalMJ Value1 = ValidEatPaiList[i];
                MJInfo_TotalMJ Value2 = ValidEatPaiList[i + 1];

                byte number1 = Function_TotalMJ.GetMJValue(Value1.bRealCardID);
                byte number2 = Function_TotalMJ.GetMJValue(Value2.bRealCardID);

                if (number1 == number2 - 1)
                {
                    List<MJInfo_TotalMJ> tempList = new List<MJInfo_TotalMJ>();
                    tempList.Add(Value1);
                    tempList.Add(Value2);
                    EatList.Add(n32Num, tempList);
                    n32Num++;
                }
                if (number1 == number2 - 2)
                {
                    List<MJInfo_TotalMJ> tempList = new List<MJInfo_TotalMJ>();
                    tempList.Add(Value1);
                    tempList.Add(Value2);
                    EatList.Add(n32Num, tempList);
                    n32Num++;
                }
            }

            // A single option is sent at once together with the first eat tip's tile. With no
            // options, nothing is sent and no panel is shown.
            if (EatList.Count == 1)
            {
                TotalMJ_MainLogic.Instance.OnUIAsk_EatPai(SelfGameSeat.CurEatPaiTips[0].bMJNO, EatList[1][0].bMJNO, EatList[1][1].bMJNO);
            }
            if (EatList.Count > 1)
            {
                // The panel is shown before it is filled. Each hint is reset to unit scale, zero
                // position and zero rotation under it.
                mEatPaiHintPanel.gameObject.SetActive(true);
                GameObject EatMJHint = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "EatMJHint");
                for (int i = 0; i < EatList.Count; i++)
                {
                    // EatMJList is declared inside the loop, so each button's lambda captures its
                    // own pair rather than the last one.
                    List<MJInfo_TotalMJ> EatMJList = EatList[i + 1];
                    GameObject Obj = GameObject.Instantiate(EatMJHint);
                    Obj.transform.SetParent(mEatPaiHintPanel);
                    Obj.transform.localScale = Vector3.one;
                    Obj.transform.localPosition = Vector3.zero;
                    Obj.transform.localRotation = Quaternion.Euler(Vector3.zero);

                    Obj.transform.Find("EatMJ1/Image").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[EatMJList[0].bRealCardID];
                    Obj.transform.Find("EatMJ2/Image").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[EatMJList[1].bRealCardID];

                    // The third image shows the eat tip tile for every product ID except the one
                    // tested here.
                    if (Framework_Entry.ProductID != EProductID.EProductID_HongHuaMJ)
                    {
                        Obj.transform.Find("EatMJ3/Image").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[SelfGameSeat.CurEatPaiTips[0].bRealCardID];
                    }
                    Obj.GetComponent<Button>().onClick.AddListener(() => { OnClick_EatPaiHint(EatMJList); });
                }
            }
        }


        /******************************************************************************
        * 函数说明：吃牌按钮提示
        * 创建日期：2014年03月26日
        ******************************************************************************/
        void OnClick_EatPaiHint(List<MJInfo_TotalMJ> EatMJList)
        {
            TryPlaySound("GamePlaza", "sound_click");

            // The tile eaten is always the first eat tip's, together with the two tiles the player
            // picked. The hint panel is then hidden.
            TotalMJ_MainLogic.Instance.OnUIAsk_EatPai(SelfGameSeat.CurEatPaiTips[0].bMJNO, EatMJList[0].bMJNO, EatMJList[1].bMJNO);
            mEatPaiHintPanel.gameObject.SetActive(false);
        }


        /******************************************************************************
        * 函数说明：过按钮事件
        * 创建日期：2014年03月20日
        ******************************************************************************/
        void OnClick_PassBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");

            // While the seat is under TuoGuan a pass is ignored. When SelfGameSeat is null this
            // check is skipped.
            if (null != SelfGameSeat)
            {
                if (SelfGameSeat.IfTuoGuan)
                {
                    return;
                }
            }


            if (null != TotalMJ_MainLogic.Instance )
            {
                // 碰杠或加杠面板
                m_pcPengPaiPanel.gameObject.SetActive(false);
                // Both the peng/gang panel and the eat hint panel are hidden on every pass that
                // reaches this point.
                mEatPaiHintPanel.gameObject.SetActive(false);
                // Pass works in two stages. A press while IfOnClickTingBtn is false only cancels
                // ting locally. A later press clears the panel and sends the pass to the logic.
                if (SelfGameSeat.IfOnClickTingBtn == false)
                {
                    // 过操作的时候， 如果还能显示杠或补杠的时候则显示杠
                    bool ifCanGang = false;
                    EUserOperationCate_TotalMJ eGang = EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None;
                    // ifCanGang becomes true when any card in CurTingPaiList matches the face of
                    // some gang tip. eGang keeps the Gang bit of CurOperationCateTip, and stays
                    // None when the ting list is empty.
                    if (SelfGameSeat.CurTingPaiList.Count > 0)
                    {
                        eGang = SelfGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Gang;
                        if (eGang == EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Gang)
                        {
                            for (int i = 0; i < SelfGameSeat.CurTingPaiList.Count; i++)
                            {
                                byte tingPaiID = SelfGameSeat.CurTingPaiList[i];
                                for(int j = 0; j < SelfGameSeat.CurGangPaiTips.Count; ++j)
                                {
                                    if (tingPaiID == SelfGameSeat.CurGangPaiTips[j].bRealCardID)
                                    {
                                        ifCanGang = true;
                                    }
                                }
                                
                            }
                        }
                    }
                    // The gang button is shown again only when gang is on offer and no gang tip
                    // matches a ting card. !ifCanGang is true here, so SetActive always shows it.
                    if(!ifCanGang && eGang == EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Gang)
                    {
                        m_pcOPPanel_GangPaiBtn.gameObject.SetActive(!ifCanGang);
                    }

                    // Setting the flag sends the next pass press into the else branch, which
                    // reports the pass.
                    SelfGameSeat.IfOnClickTingBtn = true;
                    Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new StringData("你当前已经取消了听牌"));
                    List<MJInfo_TotalMJ> SelMJList = SelfGameSeat.EnableMJList;
                    // Each hand tile refreshes its ting mark against the seat flag just changed.
                    for (int i = 0; i < SelMJList.Count; i++)
                    {
                        SelMJList[i].pcMJPaiGO.GetComponent<TotalMJ_MJPai>().CheckShowTingPaiFlag(SelfGameSeat);
                    }

                }
                else
                {
                    // 清空碰杠或加杠的面板
                    List<GameObject> ObjList = new List<GameObject>();
                    // The peng/gang panel's children are gathered and then destroyed before
                    // OnUIAsk_PassOperation is sent.
                    for (int i = 0; i < m_pcPengPaiPanel.childCount; i++)
                    {
                        ObjList.Add(m_pcPengPaiPanel.GetChild(i).gameObject);
                    }
                    for (int i = 0; i < ObjList.Count; i++)
                    {
                        GameObject.Destroy(ObjList[i]);
                    }
                    TotalMJ_MainLogic.Instance.OnUIAsk_PassOperation();
                }
            }

        }

        void OnClick_CloseGameRoundEndPanel()
        {
            TryPlaySound("GamePlaza", "sound_click");
            // In competition review state, closing the panel leaves the room entirely. The current
            // room is dropped, the review queue is emptied and then set to null, the user goes
            // back to the plaza, NewPosInfo is cleaned, and exit is requested.
            if (SelfGameUser.GameUserState == EUserState.eUserState_CompetitionReview)
            {
                Common_MainLogic.SelfUser.GameUserState = EUserState.eUserState_Logining;
                Common_MainLogic.CurGameRoom = null;

                CReviewMgr.ReviewEventQueue.Clear();
                CReviewMgr.ReviewEventQueue = null;

                Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
                SelfGameUser.NewPosInfo.Clean();
                TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
                return;
            }

            // In normal play the round-end panel is destroyed and the UI reset. When the panel is
            // already gone, nothing happens.
            if (null != m_pcGameRoundEndPanel)
            {
                GameObject.Destroy(m_pcGameRoundEndPanel.gameObject);
                m_pcGameRoundEndPanel = null;
                ResetUIElement();
            }

        }

        private void NextGameRound()
        {
            TryPlaySound("GamePlaza", "sound_click");

            // Both next-round buttons share this method, and either one destroys the round-end
            // panel first.
            if (null != m_pcGameRoundEndPanel)
            {
                GameObject.Destroy(m_pcGameRoundEndPanel.gameObject);
                m_pcGameRoundEndPanel = null;
            }

            if (true == SelfGameUser.IfLeaveGameRoom)
            {
                // A user who left the room rejoins through a quick-begin request, which needs a
                // last game kind other than None and a nonzero room temp ID. Without both, an
                // error message is shown instead.
                if (SelfGameUser.LastPosInfo.eGameKindID != EGameKindID.eGameKindID_None && SelfGameUser.LastPosInfo.un32GameRoomTempID != 0)
                {
                    GamePlaza_MainLogic.Instance.OnUIAsk_AskQuickBeginGame(
                                SelfGameUser.LastPosInfo.eGameKindID, SelfGameUser.LastPosInfo.un32GameRoomTempID, false);
                }
                else
                {
                    GamePlaza_MainLogic.Instance.ShowErrorInfo(0, "请退出房间重新进入");
                }
            }
            else
            {
                // A user still in the room only reports ready.
                TotalMJ_MainLogic.Instance.OnUIAsk_ReadyForPlay();
            }

            // The next-round event is broadcast on every path, after the request has been made.
            CGameEvent.Broadcast((int)EMJEvent_CQMJ.eMJEvent_NextGameRound);
        }

        void OnClick_NextGameRoundBtnBtn()
        {
            NextGameRound();
            // In play way 10 the plain next button sends piao fen value 0 and hides PiaoFenPanel.
            if (null != CurGameRoom && 10 == CurGameRoom.GamePlayWayID)
            {
                TotalMJ_MainLogic.Instance.OnUIAsk_AskPiaoFen(0);

                transform.Find("PiaoFenPanel").gameObject.SetActive(false);
            }
        }
        
        void OnClick_PiaofenNextBtn()
        {
            NextGameRound();

            // This button differs from the plain next button only in sending value 1.
            if (10 == CurGameRoom.GamePlayWayID)
            {
                TotalMJ_MainLogic.Instance.OnUIAsk_AskPiaoFen(1);
                
                transform.Find("PiaoFenPanel").gameObject.SetActive(false);
            }
        }

        private void Onclick_GetUserInfo(int GameUserID)
        {
            TryPlaySound("GamePlaza", "sound_click");

            // The logic is asked for the info of the user whose ID was clicked.
            TotalMJ_MainLogic.Instance.OnUIAsk_AsGamekUserInfo(GameUserID);
        }

        //文字聊天
        void OnMJGameEvent_GameUserChat(uint un32GameSeatID, string pszMessage)
        {
        }

        void OnGameEvent_BeginRecordSpeek()
        {
            // Starting a recording shows the panel, loops its frame animation and starts the
            // seconds counter.
            m_pcSoundRecordingPanel.gameObject.SetActive(true);

            FramesPlayer player = m_pcSoundRecordingPanel.Find("RawImage").GetComponent<FramesPlayer>();
            player.IfLoop = true;
            player.Play();

            StopCoroutine(SpeekTime());
            StartCoroutine(SpeekTime());
        }
        IEnumerator SpeekTime()
        {
            // The Text must hold an integer, since int.Parse reads it each second;
            // OnGameEvent_EndRecordSpeek resets it to "0".
            Text m_pcText = m_pcSoundRecordingPanel.Find("Text").GetComponent<Text>();
            // The loop ends once the panel is no longer active in the hierarchy, which ending the
            // recording brings about.
            while (m_pcSoundRecordingPanel.gameObject.activeInHierarchy)
            {
                m_pcText.text = (int.Parse(m_pcText.text) + 1).ToString();
                yield return new WaitForSeconds(1);
            }
        }
        void OnGameEvent_EndRecordSpeek()
        {
            // The counter is reset before the panel is hidden, so the next recording starts from
            // 0.
            m_pcSoundRecordingPanel.Find("Text").GetComponent<Text>().text = "0";
            m_pcSoundRecordingPanel.gameObject.SetActive(false);

            StopCoroutine(SpeekTime());
        }

        /*房卡离开房间确定*/
        private void OnClick_GoldRoomExitTips_Confirm()
        {
            TryPlaySound("GamePlaza", "sound_click");

            // Confirming the exit marks the withdrawal as voluntary, switches the user to the
            // plaza state and clears bIfIntoRoom.
            SelfGameUser.IfVoluntarilyWithdrawFromTheRoom = true;
            Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
            SelfGameUser.bIfIntoRoom = false;
        }

        IEnumerator ShowChatBox(Transform tran, string pszMessage)
        {
            // The outer InlieText gets the raw message and the ShowText child gets the
            // CheckMessage result. The bubble shows for two seconds and then hides.
            tran.GetComponent<InlieText>().text = pszMessage;
            tran.Find("ShowText").GetComponent<InlieText>().text = CheckMessage(pszMessage);
            tran.gameObject.SetActive(true);
            yield return new WaitForSeconds(2);
            tran.gameObject.SetActive(false);
        }

        string CheckMessage(string pszMessage)
        {
            // Every "<quad" in the input is removed first, so only the tags rebuilt below remain.
            pszMessage = pszMessage.Replace("<quad", "");
            // Example: "hi<:5/> ok<:x" splits into "hi", "5/> ok" and "x", which rebuilds as
            // "hi<quad 5/> ok<:x".
            string[] eface = Regex.Split(pszMessage, "<:", RegexOptions.IgnoreCase);
            string message = eface[0];
            for (int i = 1; i < eface.Length; i++)
            {
                // A piece without "/>" gets its "<:" back unchanged. A piece with "/>" is written
                // as a quad tag instead.
                if (!eface[i].Contains("/>"))
                {
                    message += "<:" + eface[i];
                }
                else
                {
                    message += "<quad " + eface[i];
                }
            }
            return message;
        }

        /*离开托管*/
        private void OnClick_TuoGuanTips_Cancel()
        {
            TryPlaySound("GamePlaza", "sound_click");
            // Nothing is sent without a room and a seat, or when the seat is not under TuoGuan.
            if (CurGameRoom == null || SelfGameSeat == null)
            {
                return;
            }
            if (SelfGameSeat.IfTuoGuan)
            {
                TotalMJ_MainLogic.Instance.OnUIAsk_SetTuoGuan(false);
                TryPlaySound("GamePlaza", "tuoguan_cancel.mp3");
            }
        }

        void OnClick_ExchangeMJBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");
            if (null != TotalMJ_MainLogic.Instance)
            {
                // Clicks are ignored while OBVOLIXPointerHandler reports the button as pressed.
                if (m_pcExchangeMJBtn.GetComponent<OBVOLIXPointerHandler>().IfPressed)
                {
                    return;
                }
                TotalMJ_MainLogic.Instance.OnUIAsk_ExchangeMJPaiFlag();
                // The label is set from ExchangeMJPaiFlag as read after the toggle request,
                // switching between the two texts.
                if (true == TotalMJ_MainLogic.Instance.ExchangeMJPaiFlag)
                {
                    m_pcExchangeMJBtn.transform.Find("Text").GetComponent<Text>().text = "取消";
                }
                else
                {
                    m_pcExchangeMJBtn.transform.Find("Text").GetComponent<Text>().text = "换牌";
                }
            }
        }
        
        void OnClick_ExchangeMJPanel_ConfirmBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");

            // byte.Parse throws on text that is not a number or is above 255. In that case the
            // panel stays open and no request is sent.
            byte MJNumber = byte.Parse(m_pcExchangeMJPanelTrans.Find("IDInputField").GetComponent<InputField>().text);
            m_pcExchangeMJPanelTrans.gameObject.SetActive(false);

            // A request is sent only when RequetExchangeMJNO is nonzero, and it carries that
            // number together with the typed one.
            if (null != TotalMJ_MainLogic.Instance && 0 != TotalMJ_MainLogic.Instance.RequetExchangeMJNO)
            {
                TotalMJ_MainLogic.Instance.OnUIAsk_AskExchangeMJPai(TotalMJ_MainLogic.Instance.RequetExchangeMJNO, MJNumber);
            }
        }

        void OnClick_ExchangeMJPanel_CancelBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");
        
            m_pcExchangeMJPanelTrans.gameObject.SetActive(false);
        }

        void OnClick_DealMJBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");

            m_pcDealMJPanelTrans.gameObject.SetActive(true);
        }

        void OnClick_DealMJPanel_ConfirmBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");

            // The same parsing rule applies here: bad input throws before the panel is hidden.
            byte MJNumber = byte.Parse(m_pcDealMJPanelTrans.Find("IDInputField").GetComponent<InputField>().text);
            m_pcDealMJPanelTrans.gameObject.SetActive(false);

            if (null != TotalMJ_MainLogic.Instance )
            {
                // The typed number is sent as the tile to deal.
                TotalMJ_MainLogic.Instance.OnUIAsk_AskDealSpecifiedMJPai(MJNumber);
            }
        }

        void OnClick_DealMJPanel_CancelBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");
        
            m_pcDealMJPanelTrans.gameObject.SetActive(false);
        }

        void OnMJEvent_ChatExpression(uint un32ServerGameSeatID,int n32Idx)
        {
            // The seat is looked up on the server ID to supply the user for the expression refresh
            // below.
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32ServerGameSeatID);

            // Relative seat 0 has no local seat to show on, so the event is dropped.
            uint un32RalSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32ServerGameSeatID);
            if (un32RalSeatID == 0)
            {
                return;
            }

            Transform pcCurTransform = GetLocalGameSeatTransByServerGameSeatID(un32ServerGameSeatID);
            if (null == pcCurTransform)
            {
                return;
            }
            // For this product ID the expression goes through the seat's RefreshExpression. Other
            // products set a sprite on the seat's ChatExpression child.
            if(EProductID.EProductID_YuChengYouHunTuiDaoHuMJ == Framework_Entry.ProductID)
            {
                TotalMJ_GameSeatTraDic[un32RalSeatID].RefreshExpression(true, pcGameSeat.GameUser, n32Idx);
            }
            else
            {
                Sprite pExpressionSprite = GetExpressionSpriteByIdx(n32Idx);
                // An index with no sprite is ignored.
                if (null == pExpressionSprite)
                {
                    return;
                }
                pcCurTransform.Find("ChatExpression").gameObject.SetActive(true);
                pcCurTransform.Find("ChatExpression").GetComponent<Image>().sprite = pExpressionSprite;

                // The life-time slot is indexed by relative seat minus one, so relative seat 1
                // uses slot 0. It is set to 5.
                m_pafChatExpressionLifeTime[un32RalSeatID - 1] = 5;
            }

        }
    }
}
