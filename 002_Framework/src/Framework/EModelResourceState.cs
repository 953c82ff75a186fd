namespace Framework
{
    /// <summary>
    /// Load state of one asset bundle (ABInfo.state).
    /// </summary>
    public enum EModelResourceState
    {
        eModelResourceState_Updating,
        eModelResourceState_WaitingForLoad,
        eModelResourceState_Loading,
        eModelResourceState_Loaded,
    }
}
