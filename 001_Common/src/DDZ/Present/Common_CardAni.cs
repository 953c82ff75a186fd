using UnityEngine;
using UnityEngine.EventSystems;

namespace Common.Present
{
    /// <summary>
    /// 手牌上的单张牌：a click selects or deselects it in the Common_Cards above it.
    /// </summary>
    public class Common_CardAni : MonoBehaviour, IPointerClickHandler
    {
        public byte RealCardID;

        public void OnPointerClick(PointerEventData eventData)
        {
            Common_Cards pcCards = GetComponentInParent<Common_Cards>();
            if (null != pcCards)
            {
                pcCards.SetPaiState(RealCardID, !pcCards.GetPaiState(RealCardID));
            }
        }
    }
}
