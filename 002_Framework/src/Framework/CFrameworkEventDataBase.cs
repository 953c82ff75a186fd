namespace Framework
{
    /// <summary>
    /// Payload of a Framework_Event; listeners cast it to the concrete kind.
    /// </summary>
    public class CFrameworkEventDataBase
    {
    }
}
