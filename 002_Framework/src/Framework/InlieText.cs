using UnityEngine.UI;

namespace Framework
{
    /// <summary>
    /// Text component of the inline-sprite chat text (see SpriteTagInfor and InlineSpriteInfor);
    /// the text is shown as it is set.
    /// </summary>
    public class InlieText : Text
    {
    }
}
