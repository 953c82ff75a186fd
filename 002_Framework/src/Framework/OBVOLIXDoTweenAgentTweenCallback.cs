namespace Framework
{
    /// <summary>
    /// Parameterless tween callback of the OBVOLIXDoTweenAgent wrappers.
    /// </summary>
    public delegate void OBVOLIXDoTweenAgentTweenCallback();
}
