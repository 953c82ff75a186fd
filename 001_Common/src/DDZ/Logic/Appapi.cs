/*
 * Gathers in one enum the DDZ message ids that the game logic sends and receives. Each member is
 * cast to int from the server-to-client or the client-to-server enum, so it holds whatever value
 * that source member holds.
 */
namespace DDZ.Logic
{
    /// <summary>
    /// DDZ game-server message ids as DDZ_MainLogic names them: the same ids as
    /// EMsgToGCDDZFromGS (server to client) and EMsgToGSDDZFromGC (client to server).
    /// </summary>
    public class Appapi
    {
        /// <summary>
        /// Every member ending in _ack or _ntf is cast from EMsgToGCDDZFromGS, and every member
        /// ending in _req is cast from EMsgToGSDDZFromGC, so the suffix shows the direction. An
        /// incoming int id matches a member only because the values are copied from those enums
        /// rather than renumbered here.
        /// </summary>
        public enum api_gs_msg_id
        {
            heart_beat_ack = (int)EMsgToGCDDZFromGS.heartbeat_ack,                   // 112002
            api_gs_common_ack = (int)EMsgToGCDDZFromGS.gs_common_ack,                // 112003
            api_login_hall_req = (int)EMsgToGSDDZFromGC.login_hall_req,              // 112006
            api_enter_room_req = (int)EMsgToGSDDZFromGC.enter_room_req,              // 112010
            room_state_change_ntf = (int)EMsgToGCDDZFromGS.room_state_change_ntf,    // 112012
            room_seat_change_ntf = (int)EMsgToGCDDZFromGS.room_seat_change_ntf,      // 112013
            room_deal_cards_ntf = (int)EMsgToGCDDZFromGS.room_deal_cards_ntf,        // 112014
            /// <summary>
            /// mingpai_req keeps its own name but takes the value of open_cards_req, which pairs it
            /// with open_cards_ntf below.
            /// </summary>
            mingpai_req = (int)EMsgToGSDDZFromGC.open_cards_req,                     // 112015
            open_cards_ntf = (int)EMsgToGCDDZFromGS.open_cards_ntf,                  // 112016
            grab_landlord_req = (int)EMsgToGSDDZFromGC.grab_landlord_req,            // 112017
            grab_landlord_ntf = (int)EMsgToGCDDZFromGS.grab_landlord_ntf,            // 112018
            seat_landlord_ntf = (int)EMsgToGCDDZFromGS.seat_landlord_ntf,            // 112019
            multiple_req = (int)EMsgToGSDDZFromGC.multiple_req,                      // 112020
            multiple_ntf = (int)EMsgToGCDDZFromGS.multiple_ntf,                      // 112021
            action_req = (int)EMsgToGSDDZFromGC.action_req,                          // 112022
            action_ntf = (int)EMsgToGCDDZFromGS.action_ntf,                          // 112023
            api_leave_room_req = (int)EMsgToGSDDZFromGC.leave_room_req,              // 112025
            logout_req = (int)EMsgToGSDDZFromGC.logout_req,                          // 112027
            comm_multiple_ntf = (int)EMsgToGCDDZFromGS.comm_multiple_ntf,            // 112028
            /// <summary>
            /// auto_req likewise takes the value of host_req.
            /// </summary>
            auto_req = (int)EMsgToGSDDZFromGC.host_req,                              // 112029
        }
    }
}
