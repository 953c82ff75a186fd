/// <summary>
/// None is explicitly 0, so Top, Left, Bottom, Right are 1–4.
/// </summary>
public enum UniWebViewTransitionEdge
{
    None = 0,
    Top,
    Left,
    Bottom,
    Right,
}
