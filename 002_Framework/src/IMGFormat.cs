/// <summary>
/// Names two formats, with fixed numeric values Tga 0 and Jpg 1.
/// </summary>
public enum IMGFormat
{
    Tga = 0,
    Jpg = 1,
}
