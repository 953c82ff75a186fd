namespace Framework
{
    /// <summary>
    /// Load state of one asset bundle (ABInfo.state); a new ABInfo starts at None.
    /// </summary>
    public enum EModelResourceState
    {
        eModelResourceState_None = 0,
        eModelResourceState_Updating,
        eModelResourceState_WaitingForLoad,
        eModelResourceState_Loading,
        eModelResourceState_Loaded,
    }
}
