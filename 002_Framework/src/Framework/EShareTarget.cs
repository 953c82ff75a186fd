namespace Framework
{
    /// <summary>
    /// Where a WeChat share goes: a chat (session) or the friends' timeline; passed to the native
    /// side as int. Several spellings are aliases of the two targets.
    /// </summary>
    public enum EShareTarget
    {
        Session = 0,
        eST_Timeline = 1,

        ST_WiXinFriends = Session,
        ST_WeiXinCircleFriends = eST_Timeline,
    }
}
