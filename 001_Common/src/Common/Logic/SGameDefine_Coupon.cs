using UnityEngine;

namespace Common.Logic
{
    /// <summary>
    /// No member has the value 0, so a default-initialised CouponEffect matches no named value.
    /// Coupon and UnknowGoods are the first and last: the coupon list keeps one list per value
    /// between them (Common_MainLogic.PostToHttp_CouponItemList).
    /// </summary>
    public enum CouponEffect
    {
        CouponEffect_Item = 2,//物品
        CouponEffect_Gold = 3,//游戏币
        CouponEffect_Diamond = 4,//钻石
        CouponEffect_Roomcard = 5,//房卡
        CouponEffect_PhoneBill = 6,//话费
        CouponEffect_Object = 7,
        CouponEffect_Coupon = 1,
        CouponEffect_UnknowGoods = 8,
    }

    /// <summary>
    /// 0 is None, and the record states run from 1 to 3.
    /// </summary>
    public enum CouponRecordStatus
    {
        CouponRecordStatus_None = 0,
        CouponRecordStatus_Contacting = 1,
        CouponRecordStatus_Deliver = 2,
        CouponRecordStatus_Finish = 3,

    }
}
