namespace Framework.Network
{
    /// <summary>
    /// State of a NetConnector's socket; logged as its int value.
    /// </summary>
    public enum ENetWrokStatus
    {
        ENetWrokStatus_Disconnect = 0,
        ENetWrokStatus_Connecting = 1,
        ENetWrokStatus_Connected = 2,
        ENetWrokStatus_Closing = 3,
    }
}
