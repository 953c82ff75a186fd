/*
 * Game availability states; only Nomal is explicit at 0, and the rest take 1 to 3.
 */
namespace Common.Present
{
    public enum GameState
    {
        Nomal=0,
        NoDownload,
        Downloading,
        NoOpen,
    }
}
