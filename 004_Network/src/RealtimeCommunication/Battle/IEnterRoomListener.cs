/*
 * Adds room-URL results, a RoomEnterResponse or a failure code, to the connection callbacks.
 */
namespace RealtimeCommunication.Battle
{
    public interface IEnterRoomListener : IConnectListener
    {
        void OnSucceededToGetUrl(Network.RoomEnterResponse Response);
        void OnFailedToGetUrl(string ResultCode);
    }
}
