/// <summary>
/// Two toolbar positions: Top is 0 and Bottom is 1.
/// </summary>
public enum UniWebViewToolbarPosition
{
    Top,
    Bottom,
}
