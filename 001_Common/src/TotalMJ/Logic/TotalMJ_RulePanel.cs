/*
 * Shows a room's rule summary. Awake caches the game-name and rule text fields and binds the
 * BackCreateRoom button to OnClick_BackBtn. initUI must run after CurGameRooml is assigned: it
 * turns the room's kind rule into text through GameRuleToText and fills both fields. A null room
 * closes the panel instead.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Common.Present;
using Common.Logic;
using GamePlaza.Present;

namespace TotalMJ.Logic
{
    /// <summary>
    /// 麻将游戏_规则
    /// </summary>
    public class TotalMJ_RulePanel: Common_UIWindowBase
    {
        #region Variable
        public TotalMJ_GameRoom CurGameRooml;
        /// <summary>
        /// 游戏名称
        /// </summary>
        private Text m_pcGameNameText;
        /// <summary>
        /// 游戏规则
        /// </summary>
        private Text m_pcTest1;
        private string m_sGameRule;
        #endregion

        #region MonoBehavior
        void Awake()
        {
            m_sGameRule = "规则：";
            m_pcGameNameText = transform.Find("Bg/GameNameText").GetComponent<Text>();
            m_pcTest1 = transform.Find("Bg/Text1").GetComponent<Text>();
            transform.Find("BackCreateRoom").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);
        }       
        #endregion       

        #region Interface
        public void initUI() 
        { 
            if(CurGameRooml == null)
            {
                OnClick_BackBtn();
                return;
            }
            // GameRuleToText is also told whether the room is a gold room. Its dictionary must
            // hold "GameName" and "m_sGameRule", because the indexers below throw if either key is
            // missing. The empty dictionary created here is simply replaced by that result.
            Dictionary<string, string> pcTempDic = new Dictionary<string, string>();
            pcTempDic = GamePlaza.Present.GamePlaza_Function.GameRuleToText(this.CurGameRooml.GameKindRule.eGameKindID, this.CurGameRooml.GameKindRule, this.CurGameRooml.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold);
            m_pcGameNameText.text = pcTempDic["GameName"];
            m_pcTest1.text = pcTempDic["m_sGameRule"];
        }

        #endregion
    }
}
