/*
 * Lets the local player choose and confirm kongs (gang) in the play panel. OnCilck_QueDingBtn
 * reads the tiles toggled on under a hint transform and checks the count against the kong
 * category. It then sends either a ready-hand request or a kong request to TotalMJ_MainLogic.
 * GangPaiHintButton turns each entry of the seat's CurGangPaiTips into SOPChoice_TotalMJ values
 * through GetGangChoiceList. The two Creatio methods turn such a list into clickable buttons that
 * call OnClickGangPaiHintBtn. All of them rely on panel state set elsewhere, such as SelfGameSeat,
 * CurGameRoom, mEatPaiHintPanel and m_pcPengPaiPanel.
 */
using Common.Logic;
using Framework;
using System;
using System.Collections.Generic;
using TotalMJ.Logic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common.Present.Common_UIWindowBase
    {
        /// <summary>
        /// Handles the confirm click for a kong of the given category, where tra holds one child
        /// per selectable tile plus the named helper children skipped below. The selection is
        /// checked in a fixed order, and each check broadcasts an error tip and returns, so nothing
        /// is sent to the logic layer unless every check passes.
        /// </summary>
        private void OnCilck_QueDingBtn(EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ, Transform tra)
        {
            // This result decides which selection sizes are accepted further down. The first
            // argument passed is null.
            bool IfDingQueGangPai = SelfGameSeat.FindGangPaiType(null, eGangPaiCate_TotalMJ);

            // The two lists run in parallel, one entry per toggled tile, in child order.
            // ShaoListColor is false for a tile whose sprite is named bam_1 and true otherwise.
            // ShaoListCard holds the tile number read from the tile's label.
            List<bool> ShaoListColor = new List<bool>();
            List<byte> ShaoListCard = new List<byte>();

            for (int i = 0; i < tra.childCount; i++)
            {
                Transform tarTra = tra.GetChild(i);

                // These children are the operation and hint widgets of the prefab, not tiles.
                // Every other child must have a Card child with a Toggle and an Image, or the
                // lookups below fail.
                if (tarTra.name != "CaoZuo" && tarTra.name!= "MingDanHit" 
                    && tarTra.name != "AnDanHit" && tarTra.name != "JiuDanHit"
                    && tarTra.name != "FengDanHit" && tarTra.name != "YaoDanHit"
                    && tarTra.name != "XiDanHit")
                {
                    Toggle PaizToggle = tarTra.transform.Find("Card").GetComponent<Toggle>();

                    if (PaizToggle.isOn == true)
                    {
                        if (tarTra.transform.Find("Card").GetComponent<Image>().sprite.name == "bam_1")
                        {
                            ShaoListColor.Add(false);
                        }
                        else
                        {
                            ShaoListColor.Add(true);
                        }
                        // byte.Parse throws if the label is not a whole number from 0 to 255, so
                        // tile labels must hold plain numeric tile numbers.
                        ShaoListCard.Add(byte.Parse(tarTra.transform.Find("Card/Text").GetComponent<Text>().text));
                    }
                }
            }

            // A three-tile selection made up entirely of bam_1 sprites is refused with its own
            // message before any size check runs.
            if (ShaoListCard.Count == 3)
            {
                if (ShaoListColor[0] == false && ShaoListColor[1] == false && ShaoListColor[2] == false)
                {
                    Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new StringData("三个幺鸡不能下蛋哦"));
                    return;
                }
            }
            // For dark (AnGang) and exposed (MingGang) kongs, exactly four tiles must be selected.
            if (eGangPaiCate_TotalMJ == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang
                || eGangPaiCate_TotalMJ == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang)
            {
                if (ShaoListCard.Count != 4)
                {
                    Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new StringData("你当前的选择不合游戏规则"));
                    return;
                }
            }
            // All other categories accept only one or three tiles.
            if (eGangPaiCate_TotalMJ != EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang
                && eGangPaiCate_TotalMJ != EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang)
            {
                if (ShaoListCard.Count != 1 && ShaoListCard.Count != 3)
                {
                    Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new StringData("你当前的选择不合游戏规则"));
                    return;
                }
            }
            // When FindGangPaiType returned false, a single tile is refused. For
            // non-AnGang/MingGang categories, this leaves three tiles as the only accepted size.
            if (IfDingQueGangPai == false)
            {
                if (ShaoListCard.Count == 1)
                {
                    Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new StringData("你当前的选择不合游戏规则"));
                    return;
                }
            }
            // When it returned true, only one or three tiles pass. A four-tile AnGang or MingGang
            // selection is therefore refused in this case.
            if (IfDingQueGangPai == true)
            {
                if (ShaoListCard.Count == 0 || ShaoListCard.Count == 2 || ShaoListCard.Count > 3)
                {
                    Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new StringData("你当前的选择不合游戏规则"));
                    return;
                }
            }
            // For categories other than AnGang and MingGang, each tile is compared with its
            // neighbour in child order. For example, [3, 3, 9] is refused because entries 0 and 1
            // match.
            for (int i = 0; i < ShaoListCard.Count - 1; i++)
            {
                if (eGangPaiCate_TotalMJ != EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang
                    && eGangPaiCate_TotalMJ != EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang)
                {
                    if (ShaoListCard[i] == ShaoListCard[i + 1])
                    {
                        Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new StringData("你当前的选择不合游戏规则"));
                        return;
                    }
                }
            }
            // Each branch below picks the request type in the same way. A ready-hand request is
            // sent when the seat is not yet ready, has ready-hand candidates in CurTingPaiList,
            // and the ready button has not been clicked. Otherwise a kong request is sent. Unused
            // tile slots are passed as 0.
            if (ShaoListCard.Count == 1)
            {
                if (SelfGameSeat.IfTingPai == false && SelfGameSeat.CurTingPaiList.Count > 0 && SelfGameSeat.IfOnClickTingBtn == false)
                {
                    TotalMJ_MainLogic.Instance.OnUIAask_TingPai(ShaoListCard[0], 0, 0, 0, eGangPaiCate_TotalMJ);
                }
                else
                {
                    TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(ShaoListCard[0], 0, 0, 0, eGangPaiCate_TotalMJ);
                }
            }
            if (ShaoListCard.Count == 2)
            {
                if (SelfGameSeat.IfTingPai == false && SelfGameSeat.CurTingPaiList.Count > 0 && SelfGameSeat.IfOnClickTingBtn == false)
                {
                    TotalMJ_MainLogic.Instance.OnUIAask_TingPai(ShaoListCard[0], ShaoListCard[1], 0, 0, eGangPaiCate_TotalMJ);
                }
                else
                {
                    TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(ShaoListCard[0], ShaoListCard[1], 0, 0, eGangPaiCate_TotalMJ);
                }
            }
            // With three tiles, the tiles are sent in selection order and the fourth slot is 0.
            if (ShaoListCard.Count == 3)
            {
                // Both the ready-hand request and the kong request carry all three tiles.
                if (SelfGameSeat.IfTingPai == false && SelfGameSeat.CurTingPaiList.Count > 0 && SelfGameSeat.IfOnClickTingBtn == false)
                {
                    TotalMJ_MainLogic.Instance.OnUIAask_TingPai(ShaoListCard[0], ShaoListCard[1], ShaoListCard[2], 0, eGangPaiCate_TotalMJ);
                }
                else
                {
                    TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(ShaoListCard[0], ShaoListCard[1], ShaoListCard[2], 0, eGangPaiCate_TotalMJ);
                }
            }
            // Four-tile selections are passed in reverse order: the last toggled tile goes first,
            // so [a, b, c, d] is sent as d, c, b, a.
            if (ShaoListCard.Count == 4)
            {
                if (SelfGameSeat.IfTingPai == false && SelfGameSeat.CurTingPaiList.Count > 0 && SelfGameSeat.IfOnClickTingBtn == false)
                {
                    TotalMJ_MainLogic.Instance.OnUIAask_TingPai(ShaoListCard[3], ShaoListCard[2], ShaoListCard[1], ShaoListCard[0], eGangPaiCate_TotalMJ);
                }
                else
                {
                    TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(ShaoListCard[3], ShaoListCard[2], ShaoListCard[1], ShaoListCard[0], eGangPaiCate_TotalMJ);
                }
            }
        }

        /// <summary>
        /// Packs four tile-number and card-ID pairs, the kong category and the IfBuHang flag into
        /// one SOPChoice_TotalMJ. IfBuHang is stored in b_IfBuGang, which
        /// CreatioGangPaiHint_TotalMJ uses to pick the one-tile button layout.
        /// </summary>
        private SOPChoice_TotalMJ SetSOPChoiceValue(byte bMJNO1, byte bCardID1, byte bMJNO2, byte bCardID2,
            byte bMJNO3, byte bCardID3, byte bMJNO4, byte bCardID4, EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ,
            bool IfBuHang)
        {
            return new SOPChoice_TotalMJ
            {
                bChoiceMJNO1 = bMJNO1,
                bChoiceCardID1 = bCardID1,
                bChoiceMJNO2 = bMJNO2,
                bChoiceCardID2 = bCardID2,
                bChoiceMJNO3 = bMJNO3,
                bChoiceCardID3 = bCardID3,
                bChoiceMJNO4 = bMJNO4,
                bChoiceCardID4 = bCardID4,
                eGangPaiCate_TotalMJ = eGangPaiCate_TotalMJ,
                b_IfBuGang = IfBuHang,
            };
        }

        /// <summary>
        /// Rebuilds the kong hint buttons inside mEatPaiHintPanel, one button per entry in the
        /// list, and shows the panel first. The layout depends on the entry: b_IfBuGang shows one
        /// tile, AnGang and MingGang show four, and any other category shows three.
        /// </summary>
        private void CreatioGangPaiHint_TotalMJ(List<SOPChoice_TotalMJ> GangPaiHintButton)
        {
            mEatPaiHintPanel.gameObject.SetActive(true);
            // The existing buttons are collected into a list first and then destroyed, so the
            // child list is not walked while it is being changed.
            List<GameObject> pcList = new List<GameObject>();
            for (int i = 0; i < mEatPaiHintPanel.childCount; i++)
            {
                pcList.Add(mEatPaiHintPanel.GetChild(i).gameObject);
            }
            for (int i = 0; i < pcList.Count; i++)
            {
                UnityEngine.Object.Destroy(pcList[i]);
            }

            // The three layouts are loaded once, before the loop, and reused for every entry.
            GameObject goPrefab_1 = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "GangPaiHint_1") as GameObject;
            GameObject goPrefab_2 = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "GangPaiHint_2") as GameObject;
            GameObject goPrefab_3 = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "GangPaiHint_3") as GameObject;

            // The label is declared outside the loop. An entry whose category matches none of the
            // five cases below keeps the label of the previous entry, or null if it is the first
            // entry.
            string pcTypeName = null;
            for (int i = 0; i < GangPaiHintButton.Count; i++)
            {
                // These locals are copied for each entry so that the click handler below captures
                // that entry's tile numbers rather than values from later loop passes.
                byte PengPai1MJNo = GangPaiHintButton[i].bChoiceMJNO1;
                byte PengPai2MJNo = GangPaiHintButton[i].bChoiceMJNO2;
                byte PengPai3MJNo = GangPaiHintButton[i].bChoiceMJNO3;
                byte PengPai4MJNo = GangPaiHintButton[i].bChoiceMJNO4;

                string PengPai1SpriteName = null;
                GameObject pcPengPaiCtrl = null;
                EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ = GangPaiHintButton[i].eGangPaiCate_TotalMJ;
                if (eGangPaiCate_TotalMJ == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang)
                {
                    pcTypeName = "暗杠";
                }
                else if (eGangPaiCate_TotalMJ == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang)
                {
                    pcTypeName = "明杠";
                }
                else if (eGangPaiCate_TotalMJ == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang)
                {
                    pcTypeName = "喜杠";
                }
                else if (eGangPaiCate_TotalMJ == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang)
                {
                    pcTypeName = "旋风杠";
                }
                else if (eGangPaiCate_TotalMJ == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang)
                {
                    pcTypeName = "九杠";
                }
                // The b_IfBuGang check comes before the category check, so a flagged AnGang or
                // MingGang entry still gets the one-tile layout.
                if (GangPaiHintButton[i].b_IfBuGang == true)
                {
                    pcPengPaiCtrl = GameObject.Instantiate(goPrefab_1);
                    pcPengPaiCtrl.transform.SetParent(mEatPaiHintPanel);
                    pcPengPaiCtrl.transform.localPosition = Vector3.zero;
                    pcPengPaiCtrl.transform.localScale = Vector3.one;
                    pcPengPaiCtrl.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    // Each tile image is looked up by a fixed child path under the prefab. The
                    // sprite name comes from the card ID, while the click handler sends the MJNO
                    // values.
                    var spriteRenderer1 = pcPengPaiCtrl.transform.Find("Pai1/Image").GetComponent<Image>();
                    PengPai1SpriteName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID1);
                    spriteRenderer1.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", PengPai1SpriteName);
                }
                else if (GangPaiHintButton[i].eGangPaiCate_TotalMJ == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang
                    || GangPaiHintButton[i].eGangPaiCate_TotalMJ == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang)
                {
                    pcPengPaiCtrl = GameObject.Instantiate(goPrefab_3);
                    pcPengPaiCtrl.transform.SetParent(mEatPaiHintPanel);
                    pcPengPaiCtrl.transform.localPosition = Vector3.zero;
                    pcPengPaiCtrl.transform.localScale = Vector3.one;
                    pcPengPaiCtrl.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    var spriteRenderer1 = pcPengPaiCtrl.transform.Find("Pai1/Image").GetComponent<Image>();
                    PengPai1SpriteName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID1);
                    spriteRenderer1.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", PengPai1SpriteName);
                    var spriteRenderer2 = pcPengPaiCtrl.transform.Find("Pai2/Image").GetComponent<Image>();
                    PengPai1SpriteName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID2);
                    spriteRenderer2.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", PengPai1SpriteName);
                    var spriteRenderer3 = pcPengPaiCtrl.transform.Find("Pai3/Image").GetComponent<Image>();
                    PengPai1SpriteName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID3);
                    spriteRenderer3.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", PengPai1SpriteName);
                    var spriteRenderer4 = pcPengPaiCtrl.transform.Find("Pai4/Image").GetComponent<Image>();
                    PengPai1SpriteName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID4);
                    spriteRenderer4.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", PengPai1SpriteName);
                }
                else
                {
                    pcPengPaiCtrl = GameObject.Instantiate(goPrefab_2);
                    pcPengPaiCtrl.transform.SetParent(mEatPaiHintPanel);
                    pcPengPaiCtrl.transform.localPosition = Vector3.zero;
                    pcPengPaiCtrl.transform.localScale = Vector3.one;
                    pcPengPaiCtrl.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    var spriteRenderer1 = pcPengPaiCtrl.transform.Find("Pai1/Image").GetComponent<Image>();
                    PengPai1SpriteName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID1);
                    spriteRenderer1.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", PengPai1SpriteName);
                    var spriteRenderer2 = pcPengPaiCtrl.transform.Find("Pai2/Image").GetComponent<Image>();
                    PengPai1SpriteName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID2);
                    spriteRenderer2.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", PengPai1SpriteName);
                    var spriteRenderer3 = pcPengPaiCtrl.transform.Find("Pai3/Image").GetComponent<Image>();
                    PengPai1SpriteName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID3);
                    spriteRenderer3.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", PengPai1SpriteName);
                }
                // The prefab must contain a GangPaiType Text and a Button on its root, or these
                // lookups fail.
                pcPengPaiCtrl.transform.Find("GangPaiType").GetComponent<Text>().text = pcTypeName;
                pcPengPaiCtrl.transform.GetComponent<Button>().onClick.AddListener(() => OnClickGangPaiHintBtn(PengPai1MJNo, PengPai2MJNo, PengPai3MJNo, PengPai4MJNo, eGangPaiCate_TotalMJ));
            }
        }

        /// <summary>
        /// Builds the kong hint buttons inside m_pcPengPaiPanel, each showing four tiles. Unlike
        /// the TotalMJ version, it does not remove earlier buttons, and it places each button by
        /// hand instead of leaving it at the origin.
        /// </summary>
        private void CreatioGangPaiHint_CQMJ(List<SOPChoice_TotalMJ> GangPaiHintButton)
        {
            m_pcPengPaiPanel.gameObject.SetActive(true);
            Vector3 pcPengPaiPanelPos = Vector3.zero;
            // The starting x is shifted left in proportion to the number of buttons, and each
            // later button moves 200 units right. With 4 entries, x starts at -4 * 200 / 4 = -200,
            // and the buttons sit at -200, 0, 200 and 400. With 3 entries, integer division gives
            // -150.
            pcPengPaiPanelPos.x = -GangPaiHintButton.Count * 200 / 4;
            for (int i = 0; i < GangPaiHintButton.Count; i++)
            {
                EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ = GangPaiHintButton[i].eGangPaiCate_TotalMJ;
                byte PengPai1MJNo = GangPaiHintButton[i].bChoiceMJNO1;
                byte PengPai2MJNo = GangPaiHintButton[i].bChoiceMJNO2;
                byte PengPai3MJNo = GangPaiHintButton[i].bChoiceMJNO3;
                byte PengPai4MJNo = GangPaiHintButton[i].bChoiceMJNO4;

                // The GangPaiHint asset is loaded again for every entry, not once before the loop.
                GameObject pcPengPaiCtrl = GameObject.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "GangPaiHint"));
                pcPengPaiCtrl.transform.SetParent(m_pcPengPaiPanel);
                pcPengPaiCtrl.transform.localScale = Vector3.one;
                pcPengPaiCtrl.transform.localPosition = pcPengPaiPanelPos;
                pcPengPaiCtrl.transform.localRotation = Quaternion.Euler(Vector3.zero);
                string tarCardName = null;
                var spriteRenderer1 = pcPengPaiCtrl.transform.Find("Pai1/Image").GetComponent<Image>();
                tarCardName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID1);
                spriteRenderer1.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", tarCardName);
                var spriteRenderer2 = pcPengPaiCtrl.transform.Find("Pai2/Image").GetComponent<Image>();
                tarCardName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID2);
                spriteRenderer2.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", tarCardName);
                var spriteRenderer3 = pcPengPaiCtrl.transform.Find("Pai3/Image").GetComponent<Image>();
                tarCardName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID3);
                spriteRenderer3.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", tarCardName);
                var spriteRenderer4 = pcPengPaiCtrl.transform.Find("Pai4/Image").GetComponent<Image>();
                tarCardName = Common.Logic.Function_TotalMJ.GetMJSpriteNameByCardID(GangPaiHintButton[i].bChoiceCardID4);
                spriteRenderer4.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", tarCardName);
                pcPengPaiPanelPos.x += 200;
                // The handler captures the per-entry locals copied above, so each button reports
                // its own four tile numbers and category.
                pcPengPaiCtrl.transform.GetComponent<Button>().onClick.AddListener(() => OnClickGangPaiHintBtn(PengPai1MJNo, PengPai2MJNo, PengPai3MJNo, PengPai4MJNo, eGangPaiCate_TotalMJ));
            }
        }

        /// <summary>
        /// Collects every kong choice for the seat by expanding each entry of
        /// pcSelfGameSeat.CurGangPaiTips with GetGangChoiceList and appending the results in tip
        /// order. An empty tip list returns an empty list.
        /// </summary>
        private List<SOPChoice_TotalMJ> GangPaiHintButton(TotalMJ_GameSeat pcSelfGameSeat)
        {
            List<SOPChoice_TotalMJ> choiceList = new List<SOPChoice_TotalMJ>();
            List<SOPChoice_TotalMJ> pcIgnoreList = new List<SOPChoice_TotalMJ>();

            byte[] liaoNingCaiYaoJiMJNO = { 11, 21, 31, 19, 29, 39, 41, 42, 43, 51, 52, 53,54};
            
            // Both lookups run once and are shared by every tip. They cover only the tile numbers
            // in the array and only tiles in the Got or Stand state, and they are taken from
            // SelfGameSeat rather than from the pcSelfGameSeat parameter.
            Dictionary<string, uint> cardNumByMJNoDict = SelfGameSeat.GetMJNumByCardIDAndState(liaoNingCaiYaoJiMJNO, EMJState_TotalMJ.eMJPaiState_TotalMJ_Got, EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand);
            Dictionary<string, List<MJInfo_TotalMJ>> cardInfobyMJNoDict = SelfGameSeat.GetMJInfoByCardIDAndState(liaoNingCaiYaoJiMJNO, EMJState_TotalMJ.eMJPaiState_TotalMJ_Got, EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand);

            for (int i = 0; i < pcSelfGameSeat.CurGangPaiTips.Count; i++)
            {
                SMJCanGangPaiInfo_TotalMJ tarGangCard = pcSelfGameSeat.CurGangPaiTips[i];

                byte tarMJNo = tarGangCard.bMJNO;

                CurGameRoom.GetGameSeatByID(tarGangCard.un32TarSeatID).GetMJInfoByNO(tarMJNo);

                // The name suggests a list of ignored choices, but it holds the choices
                // GetGangChoiceList returns for this tip. Each one is copied into the result.
                pcIgnoreList = GetGangChoiceList(tarGangCard, cardNumByMJNoDict, cardInfobyMJNoDict);
                for (int j = 0; j < pcIgnoreList.Count; j++)
                {
                    choiceList.Add(pcIgnoreList[j]);
                }
            }

            return choiceList;
        }
    }
}
