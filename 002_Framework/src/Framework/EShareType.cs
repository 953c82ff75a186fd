namespace Framework
{
    /// <summary>
    /// What GameFramework_ECCMgr.WeiXin_Share shares; passed to the native side as int. The
    /// callers were written with several spellings, kept here as aliases of the two kinds.
    /// </summary>
    public enum EShareType
    {
        eST_Image = 0,
        eST_WebPage = 1,

        ST_OnlyImage = eST_Image,
        WebPage = eST_WebPage,
        eShareType_Web = eST_WebPage,
        EShareType_WebSite = eST_WebPage,
    }
}
