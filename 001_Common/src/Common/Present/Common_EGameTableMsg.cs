namespace Common.Present
{
    /// <summary>
    /// PlayerPrefs keys of the table settings; the set panels and the game panels read the same
    /// literal keys.
    /// </summary>
    public static class Common_EGameTableMsg
    {
        public const string GTM_YuYinToggle = "YuYinToggle";
    }
}
