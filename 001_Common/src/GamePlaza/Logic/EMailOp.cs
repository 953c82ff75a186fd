namespace Common.Logic
{
    /// <summary>
    /// Mail operation, sent as a byte with eProctocol_AskMailOp and echoed back as an int in the
    /// MailOp ack. The server's numbering is not in this tree; the order follows the stamps of
    /// SMailInfo (tReadSec, tDeleteSec, tReceiveSec), 0 left for none.
    /// </summary>
    public enum EMailOp
    {
        eMailOpRead = 1,
        eMailOpDelete = 2,
        eMailOpReceive = 3,
    }
}
