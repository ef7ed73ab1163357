/*
 * Static entry points for multiplayer battle rooms, all routed through the single BattleConnector
 * instance. MakeRoom and EnterRoom hand the connector a callback that builds the server request,
 * so the request is sent only after any earlier link has closed. LeaveRoom and EndMultiBattle
 * first end the current connection.
 */
using System.Collections.Generic;
using System.Linq;
using Network;
using Utils.IsDestroyedObject;

namespace RealtimeCommunication.Battle
{
    public static class Methods
    {
        /// <summary>
        /// Each number becomes its decimal string and PasswordFlg becomes "1" or "0"; for example,
        /// UserRank 42 is sent as "42". The lambda's parameter t is the Connector that receives the
        /// reply.
        /// </summary>
        public static void MakeRoom(IMakeRoomListener Listener, long QuestSceneId, long Target, bool PasswordFlg, string Password, long UserRank, long TotalHp, long TotalAtk, long TotalDef, string Comment, params RequestOption[] Options)
        {
            UniqueComponent<BattleConnector>.Instance.Connect(Listener, 
                t => RequestHelper.RoomMake(t, QuestSceneId.ToString(), Target.ToString(), PasswordFlg ? "1" : "0", Password, UserRank.ToString(), TotalHp.ToString(), TotalAtk.ToString(), TotalDef.ToString(), Comment, Options));
        }

        /// <summary>
        /// The room id is sent as its decimal string; Password and userPartyId pass through
        /// unchanged.
        /// </summary>
        public static void EnterRoom(IEnterRoomListener Listener, long RoomId, string Password, string userPartyId, params RequestOption[] Options)
        {
            UniqueComponent<BattleConnector>.Instance.Connect(Listener,
                t => RequestHelper.RoomEnter(t, RoomId.ToString(), Password, userPartyId, Options));
        }

        /// <summary>
        /// No server request is made: the connection is ended and OnEndProcess is called at once if
        /// the listener still exists.
        /// </summary>
        public static void LeaveRoom(ILeaveRoomListener Listener, params RequestOption[] Options)
        {
            UniqueComponent<BattleConnector>.Instance.Disconnect();

            if (!Listener.IsDestroyedObject())
                Listener.OnEndProcess();
        }

        /// <summary>
        /// ToList enumerates each sequence once at call time. A null sequence throws before the
        /// request is sent, though the disconnect has already happened.
        /// </summary>
        public static void EndMultiBattle(IEndMultiBattleListener Listener, long BattleId, long RoomId, long QuestSceneId, bool IsGuest, long DataDrainId, long Result, long ResultRank, long ClearTime, long ComboCount, long RengekiCount, long DataDrainCount, long MultiDrainCount, long RestHp, long UserDamage, long EnemyDamage, long AttackCount, long SuperiorityCount, long ResultScore, IEnumerable<MultiBattleEndBattleEnemy> Enemy, long BaseExp, long Exp, long Gold, IEnumerable<MultiBattleEndBattleParty> Party, IEnumerable<MultiBattleEndBattleSkill> Skill, IEnumerable<MultiBattleEndBattleDrop> Drop, IEnumerable<MultiBattleEndBattleFinishInfo> FinishInfo, long ContinueCount, params RequestOption[] Options)
        {
            UniqueComponent<BattleConnector>.Instance.Disconnect();
            RequestHelper.MultiBattleEndBattle(new MultiBattleEndBattleResponseReceiver(Listener), BattleId.ToString(), RoomId.ToString(), QuestSceneId.ToString(), IsGuest ? "1" : "0", DataDrainId.ToString(), Result.ToString(), ResultRank.ToString(), ClearTime.ToString(), ComboCount.ToString(), RengekiCount.ToString(), DataDrainCount.ToString(), MultiDrainCount.ToString(), RestHp.ToString(), UserDamage.ToString(), EnemyDamage.ToString(), AttackCount.ToString(), SuperiorityCount.ToString(), ResultScore.ToString(), Enemy.ToList(), BaseExp.ToString(), Exp.ToString(), Gold.ToString(), Party.ToList(), Skill.ToList(), Drop.ToList(), FinishInfo.ToList(), ContinueCount.ToString(), Options);
        }

    }
}
