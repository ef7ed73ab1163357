/*
 * Extends the connection callbacks with room-URL results, a RoomMakeResponse or a failure code. It
 * also supplies an IEnumerable of BattleEnemyData for the room being made.
 */
using System.Collections;
using System.Collections.Generic;
using RealtimeCommunication.Battle;

namespace RealtimeCommunication.Battle
{
    public interface IMakeRoomListener : IConnectListener
    {
        void OnSucceededToGetUrl(Network.RoomMakeResponse Response);
        void OnFailedToGetUrl(string ResultCode);

		IEnumerable<BattleEnemyData> GetBattleEnemyData();
    }
}
