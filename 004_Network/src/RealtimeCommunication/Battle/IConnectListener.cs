/*
 * Connection callbacks for success, failure and end of process, plus queries for whether data can
 * be fetched and for a BattleLobbyUserData.
 */
using RealtimeCommunication.Battle;

namespace RealtimeCommunication.Battle
{
    public interface IConnectListener
    {
        void OnSucceededToConnect();
        void OnFailedToConnect();
        void OnEndProcess();
        bool CanGetData();

        BattleLobbyUserData GetBattleUserData();
    }
}
