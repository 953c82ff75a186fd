namespace Framework
{
    /// <summary>
    /// Where Framework_GameModelMgr takes its asset bundles from.
    /// </summary>
    public enum EGameRunningModel
    {
        eGameRunningModel_Editor = 0,   // editor asset paths
        eGameRunningModel_Local = 1,    // the packaged StreamingAssets copy
        eGameRunningModel_Remote = 2,   // downloaded and updated from Framework_GFConfig.GameResServerUrl
    }
}
