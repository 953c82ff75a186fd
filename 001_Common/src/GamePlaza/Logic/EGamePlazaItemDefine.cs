namespace GamePlaza.Logic
{
    /// <summary>
    /// Top-level pack category (outer key of Common_MainLogic.PackListItem). The special items sit
    /// under 4, the key the rest of the code reads as a literal (PackListItem[4][16] ...).
    /// </summary>
    public enum EBaseItemType
    {
        EBaseItemType_SpecialItem = 4,
    }

    /// <summary>
    /// Special item ids (inner key of PackListItem[4]): 16 is the universal card spent on a magic
    /// expression (Common_MainLogic_PlazaPostMsg), 18 the rename card and 19 the head-icon card, spent on a
    /// name or head change (Common_MainLogic_FriendTaskMsg).
    /// </summary>
    public enum EMagicketItemID
    {
        EMagicketItemID_Wannengka = 16,
        EMagicketItemID_ChangUerName = 18,
        EMagicketItemID_ChangHeadIcon = 19,
    }

    /// <summary>
    /// User sex byte: 1 is male, anything else female (the boy/girl icons test == 1).
    /// </summary>
    public enum ECollectionBaseFashionGenderType
    {
        ECollectionBaseFashionGenderType_Woman = 0,
        ECollectionBaseFashionGenderType_Man = 1,
    }

    /// <summary>
    /// Default role (collection id) of a user with no role equipped: the main panel gives a male
    /// user RoleModel 1 ("boy") and a female one 2 ("girl").
    /// </summary>
    public enum EAllRole
    {
        EAllRole_Man = 1,
        EAllRole_Woman = 2,
    }

    /// <summary>
    /// Saved in PlayerPrefs "LoginMode" (written only). Same value as
    /// GamePlaza_LoginPanel.LoginType.LoginType_Account.
    /// </summary>
    public enum ELoginMode
    {
        ELM_AccountLogin = 4,
    }
}
