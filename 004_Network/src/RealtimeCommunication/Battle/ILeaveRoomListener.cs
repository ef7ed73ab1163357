/*
 * A single callback, OnEndProcess, with no result or failure arguments.
 */
namespace RealtimeCommunication.Battle
{
    public interface ILeaveRoomListener
    {
        void OnEndProcess();
    }
}
