/*
 * Gathers the user's battle identity (name, ids, model, character form and arena selection) from
 * one of two sources. In an arena history replay, properties read the recorded players array in
 * BattleUtility's Recorder; otherwise they read the logged-in user data held by the gv singleton.
 * SelectArenaHistoryType decides which recorded entry counts as the user and which as the rival,
 * so Name, SelectArenaHistoryName and RivalInformation all depend on it.
 */
using static Constant;
using static Next.Resume.ResumeData;

namespace Next
{
    // ユーザーに関する情報をひとまとめにしたクラス.
    public class BattleUserData
    {
        #region property

        /// <summary>
        /// 現在の戦闘はアリーナ戦闘の履歴戦闘か否か.
        /// </summary>
        public static bool IsArenaHistory
        {
            get
            {
                // Both conditions must hold; an arena battle of any other arena type reads live
                // user data.
                return BattleOptionSetting.Instance.BattleType == Constant.BattleType.Arena && ArenaUtils.GetSelectArenaType() == Constant.Arena.ArenaType.History;
            }
        }

        /// <summary>
        /// アリーナ履歴戦闘で必要なRecordデータがすべて読み込まれているか.
        /// </summary>
        public static bool IsRecordDataLoaded
        {
            get
            {
                // The players array must hold at least two entries, since index 1 is read without
                // a length check.
                if (BattleUtility.Instance.Recorder.History.players == null)
                {
                    return false;
                }
                if (BattleUtility.Instance.Recorder.History.players[0].party == null)
                {
                    return false;
                }
                if (BattleUtility.Instance.Recorder.History.players[1].party == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// プレイヤー名 : ユーザーの名前.
        /// </summary>
        public static string Name
        {
            get
            {
                string name;

                if (IsArenaHistory)
                {
                    // Defense reads entry 1 and any other history type reads entry 0. That is the
                    // opposite pick from RivalInformation, so the user and rival names come from
                    // different entries.
                    if (SelectArenaHistoryType == Constant.ArenaHistoryType.Defense)
                    {
                        name = BattleUtility.Instance.Recorder.History.players[1].userName;
                    }
                    else
                    {
                        name = BattleUtility.Instance.Recorder.History.players[0].userName;
                    }
                }
                else
                {
                    name = UniqueComponent<gv>.Instance.UserData.Name;
                }
                return name;
            }
        }

        /// <summary>
        /// ユーザーID.
        /// </summary>
        public static long UserId
        {
            get
            {
                // In a replay the id always comes from entry 0 whatever the history type, and
                // SelectArenaHistoryType compares against this value.
                if (IsArenaHistory)
                    return BattleUtility.Instance.Recorder.History.players[0].userId;

                return UniqueComponent<gv>.Instance.UserData.UserId;
            }
        }

        /// <summary>
        /// モデルの種類 : 戦闘時のユーザーのキャラクター.
        /// </summary>
        public static long ModelBaseType
        {
            get
            {
                if (IsArenaHistory)
                    return (int)BattleUtility.Instance.Recorder.History.players[0].playerModel.Data.BaseType;

                return UniqueComponent<gv>.Instance.UserData.PlayerModelList[0].BaseType;
            }
        }

        /// <summary>
        /// フレンドID : ユーザーのフレンドID.
        /// </summary>
        public static string FriendId
        {
            get
            {
                if (IsArenaHistory)
                    return BattleUtility.Instance.Recorder.History.players[0].friendId;

                return UniqueComponent<gv>.Instance.UserData.FriendId;
            }
        }

        /// <summary>
        /// キャラクターフォームのID. マスターデータのキャラクターフォームとは別物.
        /// </summary>
        public static long UserCharacterFormId
        {
            get
            {
                if (IsArenaHistory)
                {
                    var player = BattleUtility.Instance.Recorder.History.players[0];
                    var playerIndex = player.playerIndex;
                    // A playerIndex of -1 yields 0 instead of indexing mainUnit.
                    if (playerIndex == -1)
                        return 0;

                    return player.party.mainUnit[playerIndex].Data.CharacterFormId;
                }

                // This is the Id of an entry in the user's own form list, and it is matched
                // against each entry's Id. The matching entry's CharacterFormId is returned, or 0
                // when no entry matches.
                var userCharacterFormId = UniqueComponent<gv>.Instance.UserData.PlayerList[0].UserCharacterFormId;
                var userCharacterForm = UniqueComponent<gv>.Instance.UserData.CharacterFormList.Find(form => form.Id == userCharacterFormId);
                if (userCharacterForm == null)
                    return 0;
                return userCharacterForm.CharacterFormId;
            }
        }

        /// <summary>
        /// 現在選択しているアリーナの種類(オープンアリーナか, プライベートアリーナか).
        /// </summary>
        public static Constant.Arena.ArenaType SelectArenaType
        {
            get
            {
                // There is no replay branch here: the stored selection is cast to the arena type
                // enum whatever the battle type.
                return (Constant.Arena.ArenaType)UniqueComponent<gv>.Instance.SelectArenaType;
            }
        }

        /// <summary>
        /// 現在選択しているアリーナの戦闘の種類(attackなのか, defenceなのか).
        /// </summary>
        public static Constant.Arena.BattleType SelectArenaBattleType
        {
            get
            {
                if (IsArenaHistory)
                    return (Constant.Arena.BattleType)BattleUtility.Instance.Recorder.History.selectBattleType;

                return (Constant.Arena.BattleType)UniqueComponent<gv>.Instance.SelectArenaBattleType;
            }
        }

        /// <summary>
        /// 現在選択しているアリーナ戦履歴の種類(attackなのか, defenceなのか).
        /// </summary>
        public static Constant.ArenaHistoryType SelectArenaHistoryType
        {
            get
            {
                if (IsArenaHistory)
                {
                    // Worked example: if the selected history's TargetUserId equals
                    // players[0].userId, the type is Attack, so Name reads players[0] and
                    // RivalInformation reads players[1]. Any other id gives Defense and swaps
                    // them.
                    if (UniqueComponent<gv>.Instance.SelectArenaHistory.TargetUserId == BattleUserData.UserId)
                    {
                        return Constant.ArenaHistoryType.Attack;
                    }
                    else
                    {
                        return Constant.ArenaHistoryType.Defense;
                    }
                }
                return (Constant.ArenaHistoryType)UniqueComponent<gv>.Instance.SelectArenaHistory.Type;
            }
        }

        /// <summary>
        /// 現在選択しているアリーナ戦履歴の名前(相手ユーザーの名前).
        /// </summary>
        public static string SelectArenaHistoryName
        {
            get
            {
                // In a replay the rival name comes from the recorded entry that RivalInformation
                // picks, not from the stored history record.
                if (IsArenaHistory)
                    return RivalInformation.userName;

                return UniqueComponent<gv>.Instance.SelectArenaHistory.Name;
            }
        }

        /// <summary>
        /// 現在選択しているアリーナにおいて対戦中ユーザーの情報(アリーナ戦履歴で利用する).
        /// </summary>
        public static PlayerInformation RivalInformation
        {
            get
            {
                PlayerInformation information;
                // There is no replay check here. Outside a replay the choice follows the stored
                // history type but still reads the recorder's players array, which must then be
                // filled.
                if (SelectArenaHistoryType == Constant.ArenaHistoryType.Defense)
                {
                    information = BattleUtility.Instance.Recorder.History.players[0];
                }
                else
                {
                    information = BattleUtility.Instance.Recorder.History.players[1];
                }
                return information;
            }
        }

        #endregion property
    }
}
