namespace Framework
{
    /// <summary>
    /// Product (build) id, Framework_Entry.ProductID; sent to the server as int. The code does not
    /// show the original numbers, so these are numbered in order and the stand-in server takes
    /// them from this enum.
    /// </summary>
    public enum EProductID
    {
        eProductID_Common = 0,
        eProductID_339Game = 1,
        ChangShaZhuanZhuanNew = 2,
        ChaozhoumahjongLicense = 3,
        CheLiTotalMJ = 4,
        ChongQingMJ = 5,
        ECompany_CQMJ_Fenvozo = 6,
        ECompany_PDK_Fenvozo = 7,
        ECompany_ZDMJ_Fenvozo = 8,
        EProductID_HongHuaMJ = 9,
        EProductID_LIPU28 = 10,
        EProductID_QiPai_IXVOTEC = 11,
        EProductID_YuChengYouHunTuiDaoHuMJ = 12,
        GoldFlower = 13,
        HBMaJiang = 14,
        HeiBangMaJiangNew = 15,
        List_TotalMJ = 16,
        LongYanDDZ = 17,
        RedTotalMJ = 18,
        WYDTZPH = 19,
        eFreeEFMJ = 20,
        eMagicEFMJ = 21,
        ePID_CQMJ_NanChuan_Competation = 22,
        ePID_CQMJ_WanZhou_Gold = 23,
        ePID_CQMJ_WuHan_QiangKa = 24,
        ePID_JinZhongMaJiang = 25,
        ePID_ZiGong = 26,
        eProductID_4Chuan = 27,
        eProductID_CQMJ = 28,
        eProductID_DDZDragon = 29,
        eProductID_HBMJ = 30,
        eProductID_hbmj = 31,
        eProductID_HuaiHuaMJ = 32,
        eProductID_HubeiTKMJ = 33,
        eProductID_JLMJ = 34,
        eProductID_LiuAn = 35,
        eProductID_MJ3D = 36,
        eProductID_NPGame = 37,
        eProductID_TotalMJ_Dye = 38,
        eProductID_TotalMJ_EnShi = 39,
        eProductID_TotalMJ_WuHan_YingShan = 40,
        eProductID_ty = 41,
        eRealAuth = 42,
    }
}
