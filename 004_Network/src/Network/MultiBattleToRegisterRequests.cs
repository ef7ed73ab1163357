/*
 * Builds the request objects for nine game server calls: multi-battle start and end, player
 * select, image upload, quest continue, start, end and list, and registration. Each class passes
 * its endpoint URL to the ContainerHttpRequest base constructor and then fills the inherited Body
 * dictionary from its parameters under snake_case keys. Each class also has a static send that
 * builds a fresh instance and hands it, with the listener and options, to CipherHttpRequest.send.
 * All classes except QuestContinueRequest add session_id last, read from
 * UniqueComponent<gv>.Instance when the object is built. QuestContinueRequest fills Data instead
 * of Body.
 */
using System.Collections.Generic;

namespace Network {
    /// <summary>
    /// Reports a finished multi-battle: scalar results, the combat counters, and five nested lists
    /// (enemy, party, skill, drop, finish_info) flattened into table form.
    /// </summary>
    public class MultiBattleEndBattleRequest : UnityLibs.Network.ContainerHttpRequest {
        /// <summary>
        /// Every scalar arrives as a string and is stored as given, null included, so the caller
        /// does any numeric formatting before this point.
        /// </summary>
        public MultiBattleEndBattleRequest(string battleId, string roomId, string questSceneId, string isGuest, string dataDrainId, string result, string resultRank, string clearTime, string comboCount, string rengekiCount, string dataDrainCount, string multiDrainCount, string restHp, string userDamage, string enemyDamage, string attackCount, string superiorityCount, string resultScore, System.Collections.Generic.List<MultiBattleEndBattleEnemy> enemy, string baseExp, string exp, string gold, System.Collections.Generic.List<MultiBattleEndBattleParty> party, System.Collections.Generic.List<MultiBattleEndBattleSkill> skill, System.Collections.Generic.List<MultiBattleEndBattleDrop> drop, System.Collections.Generic.List<MultiBattleEndBattleFinishInfo> finishInfo, string continueCount)
            : base(GameConfig.Game_Server_Url + @"/multiBattle/endBattle") {
            Body["battle_id"] = battleId;
            Body["room_id"] = roomId;
            Body["quest_scene_id"] = questSceneId;
            Body["is_guest"] = isGuest;
            Body["data_drain_id"] = dataDrainId;
            Body["result"] = result;
            Body["result_rank"] = resultRank;
            Body["clear_time"] = clearTime;
            Body["combo_count"] = comboCount;
            Body["rengeki_count"] = rengekiCount;
            Body["data_drain_count"] = dataDrainCount;
            Body["multi_drain_count"] = multiDrainCount;
            Body["rest_hp"] = restHp;
            Body["user_damage"] = userDamage;
            Body["enemy_damage"] = enemyDamage;
            Body["attack_count"] = attackCount;
            Body["superiority_count"] = superiorityCount;
            Body["result_score"] = resultScore;
            // Each nested list is rebuilt as a List of dictionaries from each element's
            // createTable, in input order. An empty list gives an empty entry under its key. A
            // null list throws NullReferenceException in the foreach, before any request is sent.
            List<Dictionary<string, object>> enemyList = new List<Dictionary<string, object>>();
            foreach (MultiBattleEndBattleEnemy _val in enemy) {
                enemyList.Add(_val.createTable());
            }
            // Body keys are written in the order of the parameter list, with base_exp, exp and
            // gold placed between the enemy and party lists.
            Body["enemy"] = enemyList;
            Body["base_exp"] = baseExp;
            Body["exp"] = exp;
            Body["gold"] = gold;
            List<Dictionary<string, object>> partyList = new List<Dictionary<string, object>>();
            foreach (MultiBattleEndBattleParty _val in party) {
                partyList.Add(_val.createTable());
            }
            Body["party"] = partyList;
            List<Dictionary<string, object>> skillList = new List<Dictionary<string, object>>();
            foreach (MultiBattleEndBattleSkill _val in skill) {
                skillList.Add(_val.createTable());
            }
            Body["skill"] = skillList;
            List<Dictionary<string, object>> dropList = new List<Dictionary<string, object>>();
            foreach (MultiBattleEndBattleDrop _val in drop) {
                dropList.Add(_val.createTable());
            }
            Body["drop"] = dropList;
            List<Dictionary<string, object>> finishInfoList = new List<Dictionary<string, object>>();
            foreach (MultiBattleEndBattleFinishInfo _val in finishInfo) {
                finishInfoList.Add(_val.createTable());
            }
            Body["finish_info"] = finishInfoList;
            Body["continue_count"] = continueCount;
            // The session id is read when the constructor runs, so a session change between
            // building and sending is not seen by this request.
            Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
        }

        /// <summary>
        /// Parameters mirror the constructor one to one and keep its order. Options is passed
        /// through untouched to CipherHttpRequest.send, together with target.
        /// </summary>
        public static void send(DefaultHttpRequest.IEventListener target, string battleId, string roomId, string questSceneId, string isGuest, string dataDrainId, string result, string resultRank, string clearTime, string comboCount, string rengekiCount, string dataDrainCount, string multiDrainCount, string restHp, string userDamage, string enemyDamage, string attackCount, string superiorityCount, string resultScore, List<MultiBattleEndBattleEnemy> enemy, string baseExp, string exp, string gold, List<MultiBattleEndBattleParty> party, List<MultiBattleEndBattleSkill> skill, List<MultiBattleEndBattleDrop> drop, List<MultiBattleEndBattleFinishInfo> finishInfo, string continueCount, RequestOption[] options) {
            CipherHttpRequest.send(new MultiBattleEndBattleRequest(battleId, roomId, questSceneId, isGuest, dataDrainId, result, resultRank, clearTime, comboCount, rengekiCount, dataDrainCount, multiDrainCount, restHp, userDamage, enemyDamage, attackCount, superiorityCount, resultScore, enemy, baseExp, exp, gold, party, skill, drop, finishInfo, continueCount), target, options);
        }
    }

    /// <summary>
    /// Opens a multi-battle with four string fields. The room_id and is_guest values match those
    /// sent to endBattle for the same fight.
    /// </summary>
    public class MultiBattleStartBattleRequest : UnityLibs.Network.ContainerHttpRequest {
        public MultiBattleStartBattleRequest(string questSceneId, string dataDrainId, string roomId, string isGuest)
            : base(GameConfig.Game_Server_Url + @"/multiBattle/startBattle") {
            Body["quest_scene_id"] = questSceneId;
            Body["data_drain_id"] = dataDrainId;
            Body["room_id"] = roomId;
            Body["is_guest"] = isGuest;
            Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
        }

        /// <summary>
        /// Builds the request and forwards it, with target and options, to CipherHttpRequest.send
        /// in a single call.
        /// </summary>
        public static void send(DefaultHttpRequest.IEventListener target, string questSceneId, string dataDrainId, string roomId, string isGuest, RequestOption[] options) {
            CipherHttpRequest.send(new MultiBattleStartBattleRequest(questSceneId, dataDrainId, roomId, isGuest), target, options);
        }
    }

    /// <summary>
    /// Sends one field, user_character_form_id, together with the session id.
    /// </summary>
    public class PlayerSelectRequest : UnityLibs.Network.ContainerHttpRequest {
        public PlayerSelectRequest(string userCharacterFormId)
            : base(GameConfig.Game_Server_Url + @"/player/select") {
            Body["user_character_form_id"] = userCharacterFormId;
            Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
        }

        public static void send(DefaultHttpRequest.IEventListener target, string userCharacterFormId, RequestOption[] options) {
            CipherHttpRequest.send(new PlayerSelectRequest(userCharacterFormId), target, options);
        }
    }

    public class PutImageRequest : UnityLibs.Network.ContainerHttpRequest {
        /// <summary>
        /// The three query values are joined into the URL exactly as passed, so ctg "a", ext "png"
        /// and fid "7" give Game_Server_Url + "/file/putImage?ctg=a&amp;ext=png&amp;fid=7". A null
        /// ctg or ext becomes empty text, but a null fid throws on the ToString call.
        /// </summary>
        public PutImageRequest(string ctg, string ext, string fid, byte[] bytes)
            : base(GameConfig.Game_Server_Url + @"/file/putImage?ctg=" + ctg + @"&ext=" + ext + @"&fid=" + fid.ToString()) {
            Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
            // After session_id goes into Body, the request is switched to RequestType.Text and the
            // raw bytes go into the inherited data field. The image content travels there and not
            // in Body.
            Type = RequestType.Text;
            data = bytes;
        }

        public static void send(DefaultHttpRequest.IEventListener target, string ctg, string ext, string fid, byte[] bytes, RequestOption[] options) {
            CipherHttpRequest.send(new PutImageRequest(ctg, ext, fid, bytes), target, options);
        }
    }

    public class QuestContinueRequest : UnityLibs.Network.ContainerHttpRequest {
        /// <summary>
        /// Sets IsLocal and stores quest_id as a long in Data rather than in Body. Unlike the other
        /// requests here, it adds no session_id.
        /// </summary>
        public QuestContinueRequest(long questId)
            : base(GameConfig.Game_Server_Url + @"/quest_continue") {
            IsLocal = true;
            Data["quest_id"] = questId;
        }

        public static void send(DefaultHttpRequest.IEventListener target, long questId, RequestOption[] options) {
            CipherHttpRequest.send(new QuestContinueRequest(questId), target, options);
        }
    }

    public class QuestEndRequest : UnityLibs.Network.ContainerHttpRequest {
        /// <summary>
        /// Ends a single-player quest. The clear_mission list is flattened through createTable in
        /// the same way as the battle lists, so a null clearMission throws, and an empty one gives
        /// an empty list.
        /// </summary>
        public QuestEndRequest(string questSceneId, string questResult, string assistantUserId, string clearTime, List<QuestClearMission> clearMission)
            : base(GameConfig.Game_Server_Url + @"/quest/end") {
            Body["quest_scene_id"] = questSceneId;
            Body["quest_result"] = questResult;
            Body["assistant_user_id"] = assistantUserId;
            Body["clear_time"] = clearTime;
            List<Dictionary<string, object>> clearMissionList = new List<Dictionary<string, object>>();
            foreach (QuestClearMission _val in clearMission) {
                clearMissionList.Add(_val.createTable());
            }
            Body["clear_mission"] = clearMissionList;
            Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
        }

        /// <summary>
        /// Forwards the same five values plus options, unchanged, to the constructor and then to
        /// CipherHttpRequest.send.
        /// </summary>
        public static void send(DefaultHttpRequest.IEventListener target, string questSceneId, string questResult, string assistantUserId, string clearTime, List<QuestClearMission> clearMission, RequestOption[] options) {
            CipherHttpRequest.send(new QuestEndRequest(questSceneId, questResult, assistantUserId, clearTime, clearMission), target, options);
        }
    }

    public class QuestGetListRequest : UnityLibs.Network.ContainerHttpRequest {
        /// <summary>
        /// Both values are strings. last_update_date and force_refresh are stored without parsing
        /// or defaulting, so the caller chooses their text form.
        /// </summary>
        public QuestGetListRequest(string lastUpdateDate, string forceRefresh)
            : base(GameConfig.Game_Server_Url + @"/quest/getList") {
            Body["last_update_date"] = lastUpdateDate;
            Body["force_refresh"] = forceRefresh;
            Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
        }

        public static void send(DefaultHttpRequest.IEventListener target, string lastUpdateDate, string forceRefresh, RequestOption[] options) {
            CipherHttpRequest.send(new QuestGetListRequest(lastUpdateDate, forceRefresh), target, options);
        }
    }

    public class QuestStartRequest : UnityLibs.Network.ContainerHttpRequest {
        /// <summary>
        /// Starts a quest with the chosen party, an assistant user and a data drain id.
        /// assistant_user_id is the same key that QuestEndRequest sends later.
        /// </summary>
        public QuestStartRequest(string questSceneId, string userPartyId, string assistantUserId, string dataDrainId)
            : base(GameConfig.Game_Server_Url + @"/quest/start") {
            Body["quest_scene_id"] = questSceneId;
            Body["user_party_id"] = userPartyId;
            Body["assistant_user_id"] = assistantUserId;
            Body["data_drain_id"] = dataDrainId;
            Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
        }

        public static void send(DefaultHttpRequest.IEventListener target, string questSceneId, string userPartyId, string assistantUserId, string dataDrainId, RequestOption[] options) {
            CipherHttpRequest.send(new QuestStartRequest(questSceneId, userPartyId, assistantUserId, dataDrainId), target, options);
        }
    }

    public class RegisterRequest : UnityLibs.Network.ContainerHttpRequest {
        /// <summary>
        /// Registration sends the full character appearance as ten strings. Like the other
        /// requests, it still adds session_id at the end, so UniqueComponent&lt;gv&gt;.Instance
        /// must already be available when this runs.
        /// </summary>
        public RegisterRequest(string name, string gender, string faceId, string hairId, string hairColorId, string eyeColorId, string skinColorId, string bodySize, string characterFormId, string naviCharacterId)
            : base(GameConfig.Game_Server_Url + @"/login/register") {
            Body["name"] = name;
            Body["gender"] = gender;
            Body["face_id"] = faceId;
            Body["hair_id"] = hairId;
            Body["hair_color_id"] = hairColorId;
            Body["eye_color_id"] = eyeColorId;
            Body["skin_color_id"] = skinColorId;
            Body["body_size"] = bodySize;
            Body["character_form_id"] = characterFormId;
            Body["navi_character_id"] = naviCharacterId;
            Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
        }

        /// <summary>
        /// Parameter order here must match the constructor, because all ten values are strings and
        /// a swap would still compile.
        /// </summary>
        public static void send(DefaultHttpRequest.IEventListener target, string name, string gender, string faceId, string hairId, string hairColorId, string eyeColorId, string skinColorId, string bodySize, string characterFormId, string naviCharacterId, RequestOption[] options) {
            CipherHttpRequest.send(new RegisterRequest(name, gender, faceId, hairId, hairColorId, eyeColorId, skinColorId, bodySize, characterFormId, naviCharacterId), target, options);
        }
    }
}
