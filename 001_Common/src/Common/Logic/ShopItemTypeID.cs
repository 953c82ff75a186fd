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
        // Goods that are no collection (Common_MainLogic.InitNewShopList): the props tab, 4 to the bag and the shop.
        eItemTypeID_Skin = ShopItemTypeID_Commodity,
    }
}
