namespace Common.Present
{
    using UnityEngine;
    using Common.Logic;

    /// <summary>
    /// Starts the device location service and reports the first fix once as
    /// ECommonEvent.eCommonEvent_GameClientLocationInfo (longitude, latitude); Common_MainLogic
    /// sends it to the server and keeps it on SelfUser.
    /// </summary>
    public class Common_LocationService : MonoBehaviour
    {
        bool m_bIfReported;

        void Start()
        {
            Input.location.Start();
        }

        void Update()
        {
            if (m_bIfReported || LocationServiceStatus.Running != Input.location.status)
            {
                return;
            }
            m_bIfReported = true;
            LocationInfo stInfo = Input.location.lastData;
            CGameEvent.Broadcast<float, float>((int)ECommonEvent.eCommonEvent_GameClientLocationInfo, stInfo.longitude, stInfo.latitude);
        }
    }
}
