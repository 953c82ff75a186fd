namespace Framework
{
    /// <summary>
    /// Entry animations built by OBVOLIXDoTweenAgent.GetUITweener.
    /// </summary>
    public enum UIAnimType
    {
        leftIn,
        rightIn,
        topIn,
        bottomIn,
        outBack,
        jelly,
    }
}
