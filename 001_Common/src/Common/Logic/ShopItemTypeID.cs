namespace Common.Logic
{
    /// <summary>
    /// Recommend is 0, so a default value selects it.
    /// </summary>
    public enum ShopItemTypeID
    {
        ShopItemTypeID_Recommend = 0,
        ShopItemTypeID_Juse = 1,
        ShopItemTypeID_Table = 2,
        ShopItemTypeID_Background = 3,
        ShopItemTypeID_Commodity = 4,
        eItemTypeID_Recommend = ShopItemTypeID_Recommend,
        eItemTypeID_Skin = ShopItemTypeID_Juse,
    }
}
