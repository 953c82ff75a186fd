/*
 * One recorded replay event, holding a tick offset and the message to dispatch.
 */
using Framework;
namespace GamePlaza.Logic
{
    public class CReviewEvent
    {
        public uint m_un32TickOffset;
        public CMsg m_pcMsg;
    }
}
