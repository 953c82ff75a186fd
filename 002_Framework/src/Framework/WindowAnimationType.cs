namespace Framework
{
    /// <summary>
    /// How WindowAnimation moves a window.
    /// </summary>
    public enum WindowAnimationType
    {
        MoveFromCenter = 0,     // grows out of / shrinks into the window's centre
    }
}
