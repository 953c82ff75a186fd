/*
 * Keeps the list of selected card ids in step with the cards' positions. SetPaiState updates the
 * list and then shifts the child named by that id up or down, and GetPaiState answers from the
 * list alone.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Common.Present
{
    /// <summary>
    /// 自己的手牌区(GameSeatPai_1/EnablePKList)：the selected cards, raised above the others. The card
    /// objects below it are named by their card id.
    /// </summary>
    public class Common_Cards : MonoBehaviour
    {
        /// <summary>
        /// Added on select and subtracted on deselect, so one select followed by one deselect puts
        /// a card back where it started.
        /// </summary>
        private const float c_fSelectedRaiseY = 30f;

        public List<byte> selectedCardsBytes = new List<byte>();

        public bool GetPaiState(byte bRealCardID)
        {
            return selectedCardsBytes.Contains(bRealCardID);
        }

        public void SetPaiState(byte bRealCardID, bool bIfSelected)
        {
            // Without this early return, a second select of the same card would add a duplicate id
            // and raise the card again, to 60 units instead of 30.
            if (bIfSelected == GetPaiState(bRealCardID))
            {
                return;
            }
            if (bIfSelected)
            {
                selectedCardsBytes.Add(bRealCardID);
            }
            else
            {
                selectedCardsBytes.Remove(bRealCardID);
            }
            Transform pcCardTrans = transform.Find(bRealCardID.ToString());
            if (null != pcCardTrans)
            {
                pcCardTrans.localPosition += new Vector3(0f, bIfSelected ? c_fSelectedRaiseY : -c_fSelectedRaiseY, 0f);
            }
        }
    }
}
