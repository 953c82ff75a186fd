/*
 * Static helpers for the card layout of a seat: finding a card by its real card id, and reordering
 * a seat's playable cards in the UI hierarchy. The local seat's card container also gets a scale
 * flourish. A static dictionary of card objects is shared through PKObjArr.
 */
using System.Collections.Generic;
using UnityEngine;

using DDZ.Logic;
using Framework;
using Common.Logic;

using Common.Present;

using UnityEngine.UI;
using DG.Tweening;

namespace DDZ.Present
{
    /// <summary>
    /// 玩家牌局的物理表现
    /// </summary>
    public class DDZ_PKLayout : MonoBehaviour
    {
        /// <summary>
        /// Static, so it is shared by every instance and outlives scene loads until reassigned.
        /// </summary>
        static Dictionary<int, GameObject> m_pcPKObjArr;

        public static Dictionary<int, GameObject> PKObjArr
        {
            get
            {
                return m_pcPKObjArr;
            }

            set
            {
                m_pcPKObjArr = value;
            }
        }

        /// <summary>
        /// Scans the whole list without stopping, so with duplicate ids the last match is returned.
        /// Returns null for an empty list or when nothing matches.
        /// </summary>
        public static DDZ_PokerInfo RealCardIDByPoker(byte bRealCardID, List<DDZ_PokerInfo> PokerList)
        {
            DDZ_PokerInfo pcPKInfoTemp = null;
            for (int i = 0; i < PokerList.Count; i++)
            {
                if (PokerList[i].bRealCardID == bRealCardID)
                {
                    pcPKInfoTemp = PokerList[i];
                }
            }
            return pcPKInfoTemp;
        }

        /// <summary>
        /// 检测刷新可出牌
        /// </summary>
        public static void CheckArrangeEnablePKList(Transform pcEnableMJTrans, Common_User pcGameUser, DDZ_GameRoom pcGameRoom, DDZ_GameSeat pcGameSeat)
        {
            if (pcGameSeat == null || pcGameSeat.EnablePKList == null)
            {
                return;
            }

            Vector3 vecTemp = pcEnableMJTrans.position;
            vecTemp.x += 1.5f + 1.44f * (pcGameSeat.EnablePKList.Count-1);

            //牌型排序
            pcGameSeat.EnablePKList.Sort(
            delegate (DDZ_PokerInfo p1, DDZ_PokerInfo p2)
            {
                return p1.bRealCardID.CompareTo(p2.bRealCardID);
            }
            );

            // After the ascending sort, each card is moved to sibling index 0 in turn; ids 3, 7, 9
            // end in hierarchy order 9, 7, 3. Entries with no GameObject are skipped.
            for (int i = 0; i < pcGameSeat.EnablePKList.Count; i++)
            {
                if (pcGameSeat.EnablePKList[i].pcPKPaiGO == null) { continue; }

                pcGameSeat.EnablePKList[i].pcPKPaiGO.transform.SetSiblingIndex(0);
                vecTemp.x -= 1.44f;

            }
            // Only a container whose parent is named "GameSeatPai_1" gets the flip: x-scale goes
            // to 0 over 0.2 s, then to 1.2 over another 0.2 s.
            if(pcEnableMJTrans.parent.name== "GameSeatPai_1")
            {
                pcEnableMJTrans.DOScaleX(0, 0.2f).OnComplete(
                    () =>
                    {
                        pcEnableMJTrans.DOScaleX(1.2f, 0.2f);
                    }
                    );
            }

            
           
            
        }
    }
}
