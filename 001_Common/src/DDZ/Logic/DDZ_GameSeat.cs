/*
 * Per-seat state for this card game: a list of cards that may be played, groups of cards that may
 * not be played keyed by an int, host (TuoGuan), online and cap (FengDing) flags, a multiplier
 * byte, an open_cards byte and a role. The constructor creates empty collections so callers can
 * add to them right away, and clears all three flags.
 */
using System.Collections.Generic;
using Common.Logic;
using GamePlaza.Logic;
using UnityEngine;

namespace DDZ.Logic
{
    /// <summary>
    /// 斗地主游戏中的座位
    /// </summary>
    public class DDZ_GameSeat : GamePlaza_GameSeat
    {
        /// <summary>
        /// Starts empty. The setter can replace it with any list, including null.
        /// </summary>
        private List<DDZ_PokerInfo> m_pcEnablePKList;/*可出牌区域列表*/
        /// <summary>
        /// Each int key maps to its own byte list. Starts empty.
        /// </summary>
        private Dictionary<int, List<byte>> m_pcDisablePKList;/*不可出牌区域列表*/
        private bool m_bIfTuoGuan;/*玩家是否已开启托管*/
        private bool m_bIfOnLine;/*玩家是否已在线*/
        private bool m_bifFengding;
        private byte m_multiple;
        private byte m_open_cards;
        /// <summary>
        /// The constructor does not set this, so it begins as the enum's zero value; open_cards
        /// likewise begins at 0.
        /// </summary>
        private enum_role_ddz m_role;
        /// <summary>
        /// 可出牌区域列表
        /// </summary>
        public List<DDZ_PokerInfo> EnablePKList
        {
            get { return this.m_pcEnablePKList; }
            set { this.m_pcEnablePKList = value; }
        }
        /// <summary>
        /// 不可出牌区域列表
        /// </summary>
        public Dictionary<int, List<byte>> DisablePKList
        {
            get { return this.m_pcDisablePKList; }
            set { this.m_pcDisablePKList = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public DDZ_GameSeat()
        {
            this.m_pcEnablePKList = new List<DDZ_PokerInfo>();
            this.m_pcDisablePKList = new Dictionary<int, List<byte>>();
            // The multiplier starts at 255, the largest byte value, rather than 0.
            this.m_multiple = 255;
            this.m_bIfTuoGuan = this.m_bIfOnLine = this.m_bifFengding=false;
        }
        public byte open_cards {
            get { return m_open_cards; }
            set { m_open_cards = value; }
        }
        public enum_role_ddz role {
            get { return m_role; }
            set { m_role = value; }
        }
        public byte multiple
        {
            get { return m_multiple; }
            set { m_multiple = value; }
        }
        /// <summary>
        /// 玩家是否已开启托管
        /// </summary>
        public bool IfTuoGuan
        {
            get { return this.m_bIfTuoGuan; }
            set { this.m_bIfTuoGuan = value; }
        }
        /// <summary>
        /// 玩家是否在线
        /// </summary>
        public bool IfOnLine
        {
            get { return this.m_bIfOnLine; }
            set { this.m_bIfOnLine = value; }
        }
        /// <summary>
        /// 是否封顶
        /// </summary>
        public bool IfFengDing
        {
            get { return this.m_bifFengding; }
            set { this.m_bifFengding = value; }
        }
    }
}
