namespace Common.Logic
{
    /// <summary>
    /// 新闻类型
    /// </summary>
    public enum EnumNewsType
    {
        /// <summary>
        /// All is 0, so a default value selects every type.
        /// </summary>
        All = 0, //所有
        LocalHouse,//大厅公告
        GameHall,//官方公告

    }
}
