/*
 * Static entry points for the game's server calls. Each method wraps the caller's event listener
 * in the matching per-call listener adapter and passes it, the call's arguments and any
 * RequestOption values to that call's request class, which sends it. Most arguments are strings,
 * even counts, ids, dates and flags, so callers format them beforehand. Structured data such as
 * battle results, material lists and master tables goes as typed lists. One MultiBattleEndBattle
 * overload builds its request object itself, adds body fields and sends it through
 * CipherHttpRequest. The nested Listeners classes let a caller supply Action delegates in place of
 * implementing an IEventListener interface.
 */
namespace Network
{
    public partial class RequestHelper
    {
        /// <summary>
        /// options is a params array: leaving it out passes an empty array, while an explicit null
        /// is passed on to send as null.
        /// </summary>
        public static void GetLoginBonus(
            GetLoginBonusListener.IEventListener listener,
            string clientDate,
            params RequestOption[] options)
        {
            // A new GetLoginBonusListener wraps the caller's listener on every call, so each
            // request gets its own adapter even when the same IEventListener object is reused.
            // clientDate is passed on as the caller wrote it.
            GetLoginBonusRequest.send(new GetLoginBonusListener(listener), clientDate, options);
        }

        /// <summary>
        /// checkInfoNo is a string, not a number, so its textual form is the caller's choice;
        /// nothing here parses or checks it.
        /// </summary>
        public static void HomeEnter(
            HomeEnterListener.IEventListener listener,
            string checkInfoNo,
            params RequestOption[] options)
        {
            // No wrapper in this class validates its arguments: null or empty strings reach the
            // request class exactly as given.
            HomeEnterRequest.send(new HomeEnterListener(listener), checkInfoNo, options);
        }

        /// <summary>
        /// Besides the listener, the only input from this side is options.
        /// </summary>
        public static void HomeGetAssistReward(
            HomeGetAssistRewardListener.IEventListener listener,
            params RequestOption[] options)
        {
            HomeGetAssistRewardRequest.send(new HomeGetAssistRewardListener(listener), options);
        }

        /// <summary>
        /// userTownFindId is the single value sent; it is forwarded untouched.
        /// </summary>
        public static void HomeTakeFind(
            HomeTakeFindListener.IEventListener listener,
            string userTownFindId,
            params RequestOption[] options)
        {
            HomeTakeFindRequest.send(new HomeTakeFindListener(listener), userTownFindId, options);
        }

        public static void IssueTransferPassword(
            IssueTransferPasswordListener.IEventListener listener,
            params RequestOption[] options)
        {
            IssueTransferPasswordRequest.send(new IssueTransferPasswordListener(listener), options);
        }

        /// <summary>
        /// updateDeviceKeyFlag is the only bool parameter in this class; other yes/no values, such
        /// as isNewAccount or isArenaFlg, are strings. An instance of Listeners.Login can be passed
        /// here, since it implements LoginListener.IEventListener.
        /// </summary>
        public static void Login(
            LoginListener.IEventListener listener,
            bool updateDeviceKeyFlag,
            params RequestOption[] options)
        {
            LoginRequest.send(new LoginListener(listener), updateDeviceKeyFlag, options);
        }

        /// <summary>
        /// All ten profile and appearance values are strings and go to RegisterRequest.send by
        /// position in this same order, so swapping two of them at a call site, or reordering here
        /// without changing the call, still compiles and silently sends the wrong fields.
        /// </summary>
        public static void Register(
            RegisterListener.IEventListener listener,
            string name,
            string gender,
            string faceId,
            string hairId,
            string hairColorId,
            string eyeColorId,
            string skinColorId,
            string bodySize,
            string characterFormId,
            string naviCharacterId,
            params RequestOption[] options)
        {
            RegisterRequest.send(new RegisterListener(listener), name, gender, faceId, hairId, hairColorId, eyeColorId, skinColorId, bodySize, characterFormId, naviCharacterId, options);
        }

        /// <summary>
        /// isNewAccount is a string even though it reads as a yes/no value.
        /// Listeners.SelectSaveData fits this listener parameter; its failure delegate receives
        /// only the error code.
        /// </summary>
        public static void SelectSaveData(
            SelectSaveDataListener.IEventListener listener,
            string userKey,
            string isNewAccount,
            params RequestOption[] options)
        {
            SelectSaveDataRequest.send(new SelectSaveDataListener(listener), userKey, isNewAccount, options);
        }

        /// <summary>
        /// friendId and password are both strings, so passing them in the wrong order compiles
        /// without complaint.
        /// </summary>
        public static void Transfer(
            TransferListener.IEventListener listener,
            string friendId,
            string password,
            params RequestOption[] options)
        {
            TransferRequest.send(new TransferListener(listener), friendId, password, options);
        }

        /// <summary>
        /// tutorialProgress and finishType are sent unchanged, in this order.
        /// </summary>
        public static void TutorialPutProgress(
            TutorialPutProgressListener.IEventListener listener,
            string tutorialProgress,
            string finishType,
            params RequestOption[] options)
        {
            TutorialPutProgressRequest.send(new TutorialPutProgressListener(listener), tutorialProgress, finishType, options);
        }

        /// <summary>
        /// tutorialId is forwarded as given.
        /// </summary>
        public static void TutorialTakeProvision(
            TutorialTakeProvisionListener.IEventListener listener,
            string tutorialId,
            params RequestOption[] options)
        {
            TutorialTakeProvisionRequest.send(new TutorialTakeProvisionListener(listener), tutorialId, options);
        }

        /// <summary>
        /// ApplyFriend addresses a user by targetUserId, whereas the approve, cancel and deny calls
        /// below address an application by friendApplyId.
        /// </summary>
        public static void ApplyFriend(
            ApplyFriendListener.IEventListener listener,
            string targetUserId,
            params RequestOption[] options)
        {
            ApplyFriendRequest.send(new ApplyFriendListener(listener), targetUserId, options);
        }

        /// <summary>
        /// friendApplyId identifies the application itself, not the applying user, so a user id
        /// passed here is sent under the wrong meaning.
        /// </summary>
        public static void ApproveFriend(
            ApproveFriendListener.IEventListener listener,
            string friendApplyId,
            params RequestOption[] options)
        {
            ApproveFriendRequest.send(new ApproveFriendListener(listener), friendApplyId, options);
        }

        public static void CancelFriend(
            CancelFriendListener.IEventListener listener,
            string friendApplyId,
            params RequestOption[] options)
        {
            CancelFriendRequest.send(new CancelFriendListener(listener), friendApplyId, options);
        }

        public static void DenyFriend(
            DenyFriendListener.IEventListener listener,
            string friendApplyId,
            params RequestOption[] options)
        {
            DenyFriendRequest.send(new DenyFriendListener(listener), friendApplyId, options);
        }

        /// <summary>
        /// name and introduction share the string type; their order here must match
        /// EditProfileRequest.send.
        /// </summary>
        public static void EditProfile(
            EditProfileListener.IEventListener listener,
            string name,
            string introduction,
            params RequestOption[] options)
        {
            EditProfileRequest.send(new EditProfileListener(listener), name, introduction, options);
        }

        public static void FriendYell(
            FriendYellListener.IEventListener listener,
            string targetUserId,
            params RequestOption[] options)
        {
            FriendYellRequest.send(new FriendYellListener(listener), targetUserId, options);
        }

        /// <summary>
        /// Takes nothing but the listener and options.
        /// </summary>
        public static void GetFriendList(
            GetFriendListListener.IEventListener listener,
            params RequestOption[] options)
        {
            GetFriendListRequest.send(new GetFriendListListener(listener), options);
        }

        public static void GetUserDetail(
            GetUserDetailListener.IEventListener listener,
            string targetUserId,
            params RequestOption[] options)
        {
            GetUserDetailRequest.send(new GetUserDetailListener(listener), targetUserId, options);
        }

        public static void LeaveFriend(
            LeaveFriendListener.IEventListener listener,
            string targetUserId,
            params RequestOption[] options)
        {
            LeaveFriendRequest.send(new LeaveFriendListener(listener), targetUserId, options);
        }

        /// <summary>
        /// Sends no arguments of its own, unlike MessageReceiveMessage and MessageSendMessage,
        /// which carry a user id list.
        /// </summary>
        public static void MessageBulkMessage(
            MessageBulkMessageListener.IEventListener listener,
            params RequestOption[] options)
        {
            MessageBulkMessageRequest.send(new MessageBulkMessageListener(listener), options);
        }

        /// <summary>
        /// userIdList is a single string, not a collection: any joining of several ids happens
        /// before this call.
        /// </summary>
        public static void MessageReceiveMessage(
            MessageReceiveMessageListener.IEventListener listener,
            string userIdList,
            params RequestOption[] options)
        {
            MessageReceiveMessageRequest.send(new MessageReceiveMessageListener(listener), userIdList, options);
        }

        /// <summary>
        /// The four strings, including the flag isChangeMessage, go to
        /// MessageSendMessageRequest.send in this order; chatStampId and message are separate
        /// fields, so both may be supplied.
        /// </summary>
        public static void MessageSendMessage(
            MessageSendMessageListener.IEventListener listener,
            string userIdList,
            string message,
            string chatStampId,
            string isChangeMessage,
            params RequestOption[] options)
        {
            MessageSendMessageRequest.send(new MessageSendMessageListener(listener), userIdList, message, chatStampId, isChangeMessage, options);
        }

        /// <summary>
        /// friendId here is the same kind of value that Transfer takes, not a targetUserId.
        /// </summary>
        public static void SearchFriend(
            SearchFriendListener.IEventListener listener,
            string friendId,
            params RequestOption[] options)
        {
            SearchFriendRequest.send(new SearchFriendListener(listener), friendId, options);
        }

        /// <summary>
        /// questId is the only value sent with this request.
        /// </summary>
        public static void GetAssistantList(
            GetAssistantListListener.IEventListener listener,
            string questId,
            params RequestOption[] options)
        {
            GetAssistantListRequest.send(new GetAssistantListListener(listener), questId, options);
        }

        public static void GetOldRankingList(
            GetOldRankingListListener.IEventListener listener,
            string rankingId,
            params RequestOption[] options)
        {
            GetOldRankingListRequest.send(new GetOldRankingListListener(listener), rankingId, options);
        }

        /// <summary>
        /// displayType and isOnlySelf are strings; the wrapper does no mapping of their values.
        /// </summary>
        public static void GetRankingList(
            GetRankingListListener.IEventListener listener,
            string rankingId,
            string displayType,
            string isOnlySelf,
            params RequestOption[] options)
        {
            GetRankingListRequest.send(new GetRankingListListener(listener), rankingId, displayType, isOnlySelf, options);
        }

        /// <summary>
        /// clearMission is a typed List of QuestClearMission, while questSceneId, questResult,
        /// assistantUserId and clearTime are strings.
        /// </summary>
        public static void QuestEnd(
            QuestEndListener.IEventListener listener,
            string questSceneId,
            string questResult,
            string assistantUserId,
            string clearTime,
            System.Collections.Generic.List<QuestClearMission> clearMission,
            params RequestOption[] options)
        {
            QuestEndRequest.send(new QuestEndListener(listener), questSceneId, questResult, assistantUserId, clearTime, clearMission, options);
        }

        /// <summary>
        /// lastUpdateDate and forceRefresh are passed as strings, with no date or flag parsing
        /// here.
        /// </summary>
        public static void QuestGetList(
            QuestGetListListener.IEventListener listener,
            string lastUpdateDate,
            string forceRefresh,
            params RequestOption[] options)
        {
            QuestGetListRequest.send(new QuestGetListListener(listener), lastUpdateDate, forceRefresh, options);
        }

        /// <summary>
        /// Four ids are sent in the order questSceneId, userPartyId, assistantUserId, dataDrainId.
        /// </summary>
        public static void QuestStart(
            QuestStartListener.IEventListener listener,
            string questSceneId,
            string userPartyId,
            string assistantUserId,
            string dataDrainId,
            params RequestOption[] options)
        {
            QuestStartRequest.send(new QuestStartListener(listener), questSceneId, userPartyId, assistantUserId, dataDrainId, options);
        }

        /// <summary>
        /// Twenty-seven values follow the listener: scalar results as strings, and enemy, party,
        /// skill, drop and finishInfo as typed lists.
        /// </summary>
        public static void SingleBattleEndBattle(
            SingleBattleEndBattleListener.IEventListener listener,
            string battleId,
            string questSceneId,
            string userDrainTreeId,
            string resultRank,
            string clearTime,
            string comboCount,
            string rengekiCount,
            string dataDrainCount,
            string restHp,
            string userDamage,
            string enemyDamage,
            string attackCount,
            string superiorityCount,
            string resultScore,
            System.Collections.Generic.List<SingleBattleEndBattleEnemy> enemy,
            string baseExp,
            string exp,
            string gold,
            System.Collections.Generic.List<SingleBattleEndBattleParty> party,
            System.Collections.Generic.List<SingleBattleEndBattleSkill> skill,
            System.Collections.Generic.List<SingleBattleEndBattleDrop> drop,
            string battleResult,
            System.Collections.Generic.List<SingleBattleEndBattleFinishInfo> finishInfo,
            string isArenaFlg,
            string arenaSeasonId,
            string arenaQuestId,
            string replayData,
            params RequestOption[] options)
        {
            // Arguments are forwarded by position, so adding or moving a field means changing this
            // parameter list and this call together; a misplaced string still compiles.
            SingleBattleEndBattleRequest.send(new SingleBattleEndBattleListener(listener), battleId, questSceneId, userDrainTreeId, resultRank, clearTime, comboCount, rengekiCount, dataDrainCount, restHp, userDamage, enemyDamage, attackCount, superiorityCount, resultScore, enemy, baseExp, exp, gold, party, skill, drop, battleResult, finishInfo, isArenaFlg, arenaSeasonId, arenaQuestId, replayData, options);
        }

        /// <summary>
        /// isArenaFlg, arenaSeasonId and arenaQuestId are the same three trailing values that
        /// SingleBattleEndBattle takes.
        /// </summary>
        public static void SingleBattleStartBattle(
            SingleBattleStartBattleListener.IEventListener listener,
            string questSceneId,
            string isArenaFlg,
            string arenaSeasonId,
            string arenaQuestId,
            params RequestOption[] options)
        {
            SingleBattleStartBattleRequest.send(new SingleBattleStartBattleListener(listener), questSceneId, isArenaFlg, arenaSeasonId, arenaQuestId, options);
        }

        /// <summary>
        /// Sends only options besides the listener.
        /// </summary>
        public static void GetItem(
            GetItemListener.IEventListener listener,
            params RequestOption[] options)
        {
            GetItemRequest.send(new GetItemListener(listener), options);
        }

        /// <summary>
        /// count is a string, so a number has to be formatted by the caller, for example 3 as "3".
        /// </summary>
        public static void SellItem(
            SellItemListener.IEventListener listener,
            string itemId,
            string count,
            params RequestOption[] options)
        {
            SellItemRequest.send(new SellItemListener(listener), itemId, count, options);
        }

        /// <summary>
        /// itemId, count, userCharacterId and questId are all strings and are sent in this order.
        /// </summary>
        public static void UseItem(
            UseItemListener.IEventListener listener,
            string itemId,
            string count,
            string userCharacterId,
            string questId,
            params RequestOption[] options)
        {
            UseItemRequest.send(new UseItemListener(listener), itemId, count, userCharacterId, questId, options);
        }

        /// <summary>
        /// unionList is one string, not a list type, while BuildCharacter takes its materials as a
        /// typed list.
        /// </summary>
        public static void ComposeEquipment(
            ComposeEquipmentListener.IEventListener listener,
            string userEquipmentId,
            string unionList,
            string useGold,
            params RequestOption[] options)
        {
            ComposeEquipmentRequest.send(new ComposeEquipmentListener(listener), userEquipmentId, unionList, useGold, options);
        }

        /// <summary>
        /// Takes no request values of its own.
        /// </summary>
        public static void GetEquipment(
            GetEquipmentListener.IEventListener listener,
            params RequestOption[] options)
        {
            GetEquipmentRequest.send(new GetEquipmentListener(listener), options);
        }

        /// <summary>
        /// userEquipmentId is sent as given.
        /// </summary>
        public static void KeepEquipment(
            KeepEquipmentListener.IEventListener listener,
            string userEquipmentId,
            params RequestOption[] options)
        {
            KeepEquipmentRequest.send(new KeepEquipmentListener(listener), userEquipmentId, options);
        }

        /// <summary>
        /// Eight strings follow userCharacterFormId: five equipment ids, then cosutumeFlg and
        /// displayPattern; their order must match SelectEquipmentRequest.send.
        /// </summary>
        public static void SelectEquipment(
            SelectEquipmentListener.IEventListener listener,
            string userCharacterFormId,
            string weaponId,
            string topArmorId,
            string bottomArmorId,
            string headArmorId,
            string backArmorId,
            string cosutumeFlg,
            string displayPattern,
            params RequestOption[] options)
        {
            SelectEquipmentRequest.send(new SelectEquipmentListener(listener), userCharacterFormId, weaponId, topArmorId, bottomArmorId, headArmorId, backArmorId, cosutumeFlg, displayPattern, options);
        }

        /// <summary>
        /// equipmentList is a single string; any joining of several equipment ids is done by the
        /// caller.
        /// </summary>
        public static void SellEquipment(
            SellEquipmentListener.IEventListener listener,
            string equipmentList,
            params RequestOption[] options)
        {
            SellEquipmentRequest.send(new SellEquipmentListener(listener), equipmentList, options);
        }

        /// <summary>
        /// itemList is the only typed list among the character calls; useGold stays a string.
        /// </summary>
        public static void BuildCharacter(
            BuildCharacterListener.IEventListener listener,
            string userCharacterFormId,
            System.Collections.Generic.List<UseMaterialItem> itemList,
            string useGold,
            params RequestOption[] options)
        {
            BuildCharacterRequest.send(new BuildCharacterListener(listener), userCharacterFormId, itemList, useGold, options);
        }

        /// <summary>
        /// The base form id comes before the union form id; both are strings, so swapping them
        /// compiles.
        /// </summary>
        public static void CharacterBreakLimit(
            CharacterBreakLimitListener.IEventListener listener,
            string baseUserCharacterFormId,
            string unionUserCharacterFormId,
            string useGold,
            params RequestOption[] options)
        {
            CharacterBreakLimitRequest.send(new CharacterBreakLimitListener(listener), baseUserCharacterFormId, unionUserCharacterFormId, useGold, options);
        }

        /// <summary>
        /// userCharacterFormList is one string, like equipmentList in SellEquipment.
        /// </summary>
        public static void CharacterSell(
            CharacterSellListener.IEventListener listener,
            string userCharacterFormList,
            params RequestOption[] options)
        {
            CharacterSellRequest.send(new CharacterSellListener(listener), userCharacterFormList, options);
        }

        /// <summary>
        /// Takes the same three-argument shape as ComposeEquipment, with a character form id in
        /// place of an equipment id.
        /// </summary>
        public static void ComposeCharacter(
            ComposeCharacterListener.IEventListener listener,
            string userCharacterFormId,
            string unionList,
            string useGold,
            params RequestOption[] options)
        {
            ComposeCharacterRequest.send(new ComposeCharacterListener(listener), userCharacterFormId, unionList, useGold, options);
        }

        /// <summary>
        /// Sends no arguments of its own.
        /// </summary>
        public static void GetCharacter(
            GetCharacterListener.IEventListener listener,
            params RequestOption[] options)
        {
            GetCharacterRequest.send(new GetCharacterListener(listener), options);
        }

        public static void KeepCharacter(
            KeepCharacterListener.IEventListener listener,
            string userCharacterFormId,
            params RequestOption[] options)
        {
            KeepCharacterRequest.send(new KeepCharacterListener(listener), userCharacterFormId, options);
        }

        /// <summary>
        /// userCharacterFormId is the only value sent.
        /// </summary>
        public static void PlayerSelect(
            PlayerSelectListener.IEventListener listener,
            string userCharacterFormId,
            params RequestOption[] options)
        {
            PlayerSelectRequest.send(new PlayerSelectListener(listener), userCharacterFormId, options);
        }

        /// <summary>
        /// Takes nothing but the listener and options.
        /// </summary>
        public static void GetPartyList(
            GetPartyListListener.IEventListener listener,
            params RequestOption[] options)
        {
            GetPartyListRequest.send(new GetPartyListListener(listener), options);
        }

        public static void SelectParty(
            SelectPartyListener.IEventListener listener,
            string userPartyId,
            params RequestOption[] options)
        {
            SelectPartyRequest.send(new SelectPartyListener(listener), userPartyId, options);
        }

        /// <summary>
        /// Overload choice follows the string count: exactly ten strings after the listener select
        /// this overload, while an eleventh string selects the overload with defensePartyFlg,
        /// because a string cannot bind to the params RequestOption array.
        /// </summary>
        public static void SelectPartyCharacter(
            SelectPartyCharacterListener.IEventListener listener,
            string userPartyId,
            string userCharacterId1,
            string userCharacterId2,
            string userCharacterId3,
            string userCharacterId4,
            string userCharacterId5,
            string userCharacterId6,
            string userCharacterId7,
            string userCharacterId8,
            string leader,
            params RequestOption[] options)
        {
            SelectPartyCharacterRequest.send(new SelectPartyCharacterListener(listener), userPartyId, userCharacterId1, userCharacterId2, userCharacterId3, userCharacterId4, userCharacterId5, userCharacterId6, userCharacterId7, userCharacterId8, leader, options);
        }

        /// <summary>The same, with the arena defence flag of the party (defensePartyFlg).</summary>
        public static void SelectPartyCharacter(
            SelectPartyCharacterListener.IEventListener listener,
            string userPartyId,
            string userCharacterId1,
            string userCharacterId2,
            string userCharacterId3,
            string userCharacterId4,
            string userCharacterId5,
            string userCharacterId6,
            string userCharacterId7,
            string userCharacterId8,
            string leader,
            string defensePartyFlg,
            params RequestOption[] options)
        {
            // Relies on a SelectPartyCharacterRequest.send overload that takes the extra string
            // between leader and options.
            SelectPartyCharacterRequest.send(new SelectPartyCharacterListener(listener), userPartyId, userCharacterId1, userCharacterId2, userCharacterId3, userCharacterId4, userCharacterId5, userCharacterId6, userCharacterId7, userCharacterId8, leader, defensePartyFlg, options);
        }

        /// <summary>
        /// drainTreeId is forwarded as given.
        /// </summary>
        public static void SkillOpenDrainTree(
            SkillOpenDrainTreeListener.IEventListener listener,
            string drainTreeId,
            params RequestOption[] options)
        {
            SkillOpenDrainTreeRequest.send(new SkillOpenDrainTreeListener(listener), drainTreeId, options);
        }

        public static void AchievementGetList(
            AchievementGetListListener.IEventListener listener,
            params RequestOption[] options)
        {
            AchievementGetListRequest.send(new AchievementGetListListener(listener), options);
        }

        /// <summary>
        /// achievementList is one string, not a collection type.
        /// </summary>
        public static void AchievementTakeReward(
            AchievementTakeRewardListener.IEventListener listener,
            string achievementList,
            params RequestOption[] options)
        {
            AchievementTakeRewardRequest.send(new AchievementTakeRewardListener(listener), achievementList, options);
        }

        public static void BookGetList(
            BookGetListListener.IEventListener listener,
            params RequestOption[] options)
        {
            BookGetListRequest.send(new BookGetListListener(listener), options);
        }

        /// <summary>
        /// Sends no arguments of its own.
        /// </summary>
        public static void TitleGetList(
            TitleGetListListener.IEventListener listener,
            params RequestOption[] options)
        {
            TitleGetListRequest.send(new TitleGetListListener(listener), options);
        }

        public static void TitleSelect(
            TitleSelectListener.IEventListener listener,
            string titleId,
            params RequestOption[] options)
        {
            TitleSelectRequest.send(new TitleSelectListener(listener), titleId, options);
        }

        /// <summary>
        /// Takes nothing but the listener and options.
        /// </summary>
        public static void GetGiftList(
            GetGiftListListener.IEventListener listener,
            params RequestOption[] options)
        {
            GetGiftListRequest.send(new GetGiftListListener(listener), options);
        }

        /// <summary>
        /// userGiftId is the only value sent.
        /// </summary>
        public static void TakeGift(
            TakeGiftListener.IEventListener listener,
            string userGiftId,
            params RequestOption[] options)
        {
            TakeGiftRequest.send(new TakeGiftListener(listener), userGiftId, options);
        }

        /// <summary>
        /// productKey, type, receipt, purchaseInfo and signature are passed on unchanged and in
        /// this order; this class neither inspects nor combines them.
        /// </summary>
        public static void ShopBuyCurrency(
            ShopBuyCurrencyListener.IEventListener listener,
            string productKey,
            string type,
            string receipt,
            string purchaseInfo,
            string signature,
            params RequestOption[] options)
        {
            ShopBuyCurrencyRequest.send(new ShopBuyCurrencyListener(listener), productKey, type, receipt, purchaseInfo, signature, options);
        }

        /// <summary>
        /// isUse is a string, like the other flag-like values in this class.
        /// </summary>
        public static void ShopBuyProduct(
            ShopBuyProductListener.IEventListener listener,
            string shopProductId,
            string isUse,
            params RequestOption[] options)
        {
            ShopBuyProductRequest.send(new ShopBuyProductListener(listener), shopProductId, isUse, options);
        }

        /// <summary>
        /// The date goes as three separate strings, not as a DateTime, so padding and range are
        /// left to the caller and the request class.
        /// </summary>
        public static void ShopConfirmAge(
            ShopConfirmAgeListener.IEventListener listener,
            string year,
            string month,
            string day,
            string shopCurrencyId,
            params RequestOption[] options)
        {
            ShopConfirmAgeRequest.send(new ShopConfirmAgeListener(listener), year, month, day, shopCurrencyId, options);
        }

        public static void ShopGetCurrencyList(
            ShopGetCurrencyListListener.IEventListener listener,
            params RequestOption[] options)
        {
            ShopGetCurrencyListRequest.send(new ShopGetCurrencyListListener(listener), options);
        }

        /// <summary>
        /// Sends no arguments of its own.
        /// </summary>
        public static void ShopGetDeveloperPayload(
            ShopGetDeveloperPayloadListener.IEventListener listener,
            params RequestOption[] options)
        {
            ShopGetDeveloperPayloadRequest.send(new ShopGetDeveloperPayloadListener(listener), options);
        }

        public static void ShopGetHistory(
            ShopGetHistoryListener.IEventListener listener,
            params RequestOption[] options)
        {
            ShopGetHistoryRequest.send(new ShopGetHistoryListener(listener), options);
        }

        public static void ShopGetProductList(
            ShopGetProductListListener.IEventListener listener,
            params RequestOption[] options)
        {
            ShopGetProductListRequest.send(new ShopGetProductListListener(listener), options);
        }

        /// <summary>
        /// Five strings are sent in the order currency, type, roomId, questId, itemId.
        /// Listeners.ShopUseCurrency implements this listener interface and can be passed here.
        /// </summary>
        public static void ShopUseCurrency(
            ShopUseCurrencyListener.IEventListener listener,
            string currency,
            string type,
            string roomId,
            string questId,
            string itemId,
            params RequestOption[] options)
        {
            ShopUseCurrencyRequest.send(new ShopUseCurrencyListener(listener), currency, type, roomId, questId, itemId, options);
        }

        public static void GashaChargeFriendPoint(
            GashaChargeFriendPointListener.IEventListener listener,
            params RequestOption[] options)
        {
            GashaChargeFriendPointRequest.send(new GashaChargeFriendPointListener(listener), options);
        }

        public static void GashaGetList(
            GashaGetListListener.IEventListener listener,
            params RequestOption[] options)
        {
            GashaGetListRequest.send(new GashaGetListListener(listener), options);
        }

        /// <summary>
        /// ticketFlg is a string, so its value is not checked here.
        /// </summary>
        public static void GashaPlay(
            GashaPlayListener.IEventListener listener,
            string gashaId,
            string ticketFlg,
            params RequestOption[] options)
        {
            GashaPlayRequest.send(new GashaPlayListener(listener), gashaId, ticketFlg, options);
        }

        /// <summary>
        /// Unlike GashaPlay, this call carries no ticket flag.
        /// </summary>
        public static void GashaPlayFree(
            GashaPlayFreeListener.IEventListener listener,
            string gashaId,
            params RequestOption[] options)
        {
            GashaPlayFreeRequest.send(new GashaPlayFreeListener(listener), gashaId, options);
        }

        /// <summary>
        /// townId is the only value sent.
        /// </summary>
        public static void WSGetTownUrl(
            WSGetTownUrlListener.IEventListener listener,
            string townId,
            params RequestOption[] options)
        {
            WSGetTownUrlRequest.send(new WSGetTownUrlListener(listener), townId, options);
        }

        /// <summary>
        /// Reuses the SingleBattleEndBattle element types for enemy, party, skill and drop, so a
        /// change to those types affects both calls. This call has no finishInfo list and adds
        /// arenaPoint.
        /// </summary>
        public static void ArenaBattleEndBattle(
            ArenaBattleEndBattleListener.IEventListener listener,
            string battleId,
            string arenaSeasonId,
            string battleResult,
            string questSceneId,
            string userDrainTreeId,
            string resultRank,
            string clearTime,
            string comboCount,
            string rengekiCount,
            string dataDrainCount,
            string restHp,
            string userDamage,
            string enemyDamage,
            string attackCount,
            string superiorityCount,
            string resultScore,
            System.Collections.Generic.List<SingleBattleEndBattleEnemy> enemy,
            string baseExp,
            string exp,
            string gold,
            System.Collections.Generic.List<SingleBattleEndBattleParty> party,
            System.Collections.Generic.List<SingleBattleEndBattleSkill> skill,
            System.Collections.Generic.List<SingleBattleEndBattleDrop> drop,
            string arenaPoint,
            string replayData,
            params RequestOption[] options)
        {
            // Twenty-five values are forwarded by position. battleResult comes third here but
            // after drop in SingleBattleEndBattle, so argument lists cannot be copied between the
            // two calls unchanged.
            ArenaBattleEndBattleRequest.send(new ArenaBattleEndBattleListener(listener), battleId, arenaSeasonId, battleResult, questSceneId, userDrainTreeId, resultRank, clearTime, comboCount, rengekiCount, dataDrainCount, restHp, userDamage, enemyDamage, attackCount, superiorityCount, resultScore, enemy, baseExp, exp, gold, party, skill, drop, arenaPoint, replayData, options);
        }

        /// <summary>
        /// Takes no values of its own, unlike ArenaBattleStartBattle, which names a season and a
        /// rival.
        /// </summary>
        public static void ArenaBattleStart(
            ArenaBattleStartListener.IEventListener listener,
            params RequestOption[] options)
        {
            ArenaBattleStartRequest.send(new ArenaBattleStartListener(listener), options);
        }

        /// <summary>
        /// arenaSeasonId comes before rivalUserId; both are strings.
        /// </summary>
        public static void ArenaBattleStartBattle(
            ArenaBattleStartBattleListener.IEventListener listener,
            string arenaSeasonId,
            string rivalUserId,
            params RequestOption[] options)
        {
            ArenaBattleStartBattleRequest.send(new ArenaBattleStartBattleListener(listener), arenaSeasonId, rivalUserId, options);
        }

        public static void ArenaEnter(
            ArenaEnterListener.IEventListener listener,
            string arenaSeasonId,
            params RequestOption[] options)
        {
            ArenaEnterRequest.send(new ArenaEnterListener(listener), arenaSeasonId, options);
        }

        /// <summary>
        /// Sends the season id and the history entry id, in that order.
        /// </summary>
        public static void ArenaGetHistoryData(
            ArenaGetHistoryDataListener.IEventListener listener,
            string arenaSeasonId,
            string arenaHistoryId,
            params RequestOption[] options)
        {
            ArenaGetHistoryDataRequest.send(new ArenaGetHistoryDataListener(listener), arenaSeasonId, arenaHistoryId, options);
        }

        public static void ArenaGetHistoryList(
            ArenaGetHistoryListListener.IEventListener listener,
            string arenaSeasonId,
            params RequestOption[] options)
        {
            ArenaGetHistoryListRequest.send(new ArenaGetHistoryListListener(listener), arenaSeasonId, options);
        }

        /// <summary>
        /// Takes a season group id, whereas the other arena calls take a season id.
        /// </summary>
        public static void ArenaGetOldRankingList(
            ArenaGetOldRankingListListener.IEventListener listener,
            string arenaSeasonGroupId,
            params RequestOption[] options)
        {
            ArenaGetOldRankingListRequest.send(new ArenaGetOldRankingListListener(listener), arenaSeasonGroupId, options);
        }

        /// <summary>
        /// rankNo, friendFlg and arenaRankId are strings and are sent after arenaSeasonId in this
        /// order.
        /// </summary>
        public static void ArenaGetRankingList(
            ArenaGetRankingListListener.IEventListener listener,
            string arenaSeasonId,
            string rankNo,
            string friendFlg,
            string arenaRankId,
            params RequestOption[] options)
        {
            ArenaGetRankingListRequest.send(new ArenaGetRankingListListener(listener), arenaSeasonId, rankNo, friendFlg, arenaRankId, options);
        }

        /// <summary>
        /// forceChange and refreshFlg are two separate string flags, sent in this order.
        /// </summary>
        public static void ArenaGetRivalList(
            ArenaGetRivalListListener.IEventListener listener,
            string arenaSeasonId,
            string forceChange,
            string refreshFlg,
            params RequestOption[] options)
        {
            ArenaGetRivalListRequest.send(new ArenaGetRivalListListener(listener), arenaSeasonId, forceChange, refreshFlg, options);
        }

        /// <summary>
        /// Sends no arguments of its own.
        /// </summary>
        public static void ArenaResetRefreshCount(
            ArenaResetRefreshCountListener.IEventListener listener,
            params RequestOption[] options)
        {
            ArenaResetRefreshCountRequest.send(new ArenaResetRefreshCountListener(listener), options);
        }

        /// <summary>
        /// barterId comes before barterMaterialId.
        /// </summary>
        public static void BarterBarter(
            BarterBarterListener.IEventListener listener,
            string barterId,
            string barterMaterialId,
            params RequestOption[] options)
        {
            BarterBarterRequest.send(new BarterBarterListener(listener), barterId, barterMaterialId, options);
        }

        public static void BarterEnter(
            BarterEnterListener.IEventListener listener,
            params RequestOption[] options)
        {
            BarterEnterRequest.send(new BarterEnterListener(listener), options);
        }

        /// <summary>
        /// This is the older end form: drops go as MultiBattleEndBattleDrop items, and there is no
        /// total chain count or quest mission list. Overload resolution tells it apart from the
        /// next method by the drop list's element type and the extra trailing list.
        /// </summary>
        public static void MultiBattleEndBattle(
            MultiBattleEndBattleListener.IEventListener listener,
            string battleId,
            string roomId,
            string questSceneId,
            string isGuest,
            string dataDrainId,
            string result,
            string resultRank,
            string clearTime,
            string comboCount,
            string rengekiCount,
            string dataDrainCount,
            string multiDrainCount,
            string restHp,
            string userDamage,
            string enemyDamage,
            string attackCount,
            string superiorityCount,
            string resultScore,
            System.Collections.Generic.List<MultiBattleEndBattleEnemy> enemy,
            string baseExp,
            string exp,
            string gold,
            System.Collections.Generic.List<MultiBattleEndBattleParty> party,
            System.Collections.Generic.List<MultiBattleEndBattleSkill> skill,
            System.Collections.Generic.List<MultiBattleEndBattleDrop> drop,
            System.Collections.Generic.List<MultiBattleEndBattleFinishInfo> finishInfo,
            string continueCount,
            params RequestOption[] options)
        {
            // Twenty-seven values are forwarded by position to the request class's static send.
            MultiBattleEndBattleRequest.send(new MultiBattleEndBattleListener(listener), battleId, roomId, questSceneId, isGuest, dataDrainId, result, resultRank, clearTime, comboCount, rengekiCount, dataDrainCount, multiDrainCount, restHp, userDamage, enemyDamage, attackCount, superiorityCount, resultScore, enemy, baseExp, exp, gold, party, skill, drop, finishInfo, continueCount, options);
        }

        /// <summary>
        /// The newer form of the end request: the rengeki count is sent as the best and the total
        /// chain, the drops as the drop discharge groups won (the server draws the items and answers
        /// them as drop_data_list) and the scene's quest missions go with it, under the body names
        /// FreeBattleEndBattle uses.
        /// </summary>
        public static void MultiBattleEndBattle(
            MultiBattleEndBattleListener.IEventListener listener,
            string battleId,
            string roomId,
            string questSceneId,
            string isGuest,
            string dataDrainId,
            string result,
            string resultRank,
            string clearTime,
            string comboCount,
            string rengekiCount,
            string totalRengekiCount,
            string dataDrainCount,
            string multiDrainCount,
            string restHp,
            string userDamage,
            string enemyDamage,
            string attackCount,
            string superiorityCount,
            string resultScore,
            System.Collections.Generic.List<MultiBattleEndBattleEnemy> enemy,
            string baseExp,
            string exp,
            string gold,
            System.Collections.Generic.List<MultiBattleEndBattleParty> party,
            System.Collections.Generic.List<MultiBattleEndBattleSkill> skill,
            System.Collections.Generic.List<Model.DropDischarge> dropDischarge,
            System.Collections.Generic.List<MultiBattleEndBattleFinishInfo> finishInfo,
            string continueCount,
            System.Collections.Generic.List<Model.QuestState.QuestScene.QuestMission> questMissionList,
            params RequestOption[] options)
        {
            // An empty MultiBattleEndBattleDrop list fills the constructor's drop argument, so
            // dropped items travel only through the drop_discharge entry added below.
            // totalRengekiCount is not a constructor argument, so it is written into the body
            // afterwards.
            var request = new MultiBattleEndBattleRequest(battleId, roomId, questSceneId, isGuest, dataDrainId, result, resultRank, clearTime, comboCount, rengekiCount, dataDrainCount, multiDrainCount, restHp, userDamage, enemyDamage, attackCount, superiorityCount, resultScore, enemy, baseExp, exp, gold, party, skill, new System.Collections.Generic.List<MultiBattleEndBattleDrop>(), finishInfo, continueCount);
            // The extra body fields are set by key on the built request before it is handed to
            // CipherHttpRequest.send on the last line.
            request.Body["total_rengeki_count"] = totalRengekiCount;
            // ConvertAll maps each DropDischarge to its createTable result and keeps list order.
            // An empty list gives an empty list; a null dropDischarge throws
            // NullReferenceException here, before anything is sent.
            request.Body["drop_discharge"] = dropDischarge.ConvertAll(drop => drop.createTable());
            // Same mapping for the quest missions; a null questMissionList also throws here,
            // before the send.
            request.Body["quest_mission"] = questMissionList.ConvertAll(mission => mission.createTable());
            // Passes the prepared request object, with a new listener adapter and the options,
            // instead of calling a static send on the request class as the other wrappers do.
            CipherHttpRequest.send(request, new MultiBattleEndBattleListener(listener), options);
        }

        /// <summary>
        /// Three hide flags follow userPartyId; partyMenberHideFlg keeps its spelling because it is
        /// the parameter name callers bind to.
        /// </summary>
        public static void ChangeHideStatus(
            ChangeHideStatusListener.IEventListener listener,
            string userPartyId,
            string partyMenberHideFlg,
            string userNameHideFlg,
            string userRankHideFlg,
            params RequestOption[] options)
        {
            ChangeHideStatusRequest.send(new ChangeHideStatusListener(listener), userPartyId, partyMenberHideFlg, userNameHideFlg, userRankHideFlg, options);
        }

        /// <summary>
        /// isGuest is a string here, as it is in RoomLeave and MultiBattleEndBattle.
        /// </summary>
        public static void MultiBattleStartBattle(
            MultiBattleStartBattleListener.IEventListener listener,
            string questSceneId,
            string dataDrainId,
            string roomId,
            string isGuest,
            params RequestOption[] options)
        {
            MultiBattleStartBattleRequest.send(new MultiBattleStartBattleListener(listener), questSceneId, dataDrainId, roomId, isGuest, options);
        }

        /// <summary>
        /// roomId, password and userPartyId are sent in this order.
        /// </summary>
        public static void RoomEnter(
            RoomEnterListener.IEventListener listener,
            string roomId,
            string password,
            string userPartyId,
            params RequestOption[] options)
        {
            RoomEnterRequest.send(new RoomEnterListener(listener), roomId, password, userPartyId, options);
        }

        public static void RoomGetList(
            RoomGetListListener.IEventListener listener,
            params RequestOption[] options)
        {
            RoomGetListRequest.send(new RoomGetListListener(listener), options);
        }

        public static void RoomLeave(
            RoomLeaveListener.IEventListener listener,
            string roomId,
            string isGuest,
            params RequestOption[] options)
        {
            RoomLeaveRequest.send(new RoomLeaveListener(listener), roomId, isGuest, options);
        }

        /// <summary>
        /// Nine strings, among them the party totals totalHp, totalAtk and totalDef, go to
        /// RoomMakeRequest.send by position.
        /// </summary>
        public static void RoomMake(
            RoomMakeListener.IEventListener listener,
            string questSceneId,
            string target,
            string passwordFlg,
            string password,
            string userRank,
            string totalHp,
            string totalAtk,
            string totalDef,
            string comment,
            params RequestOption[] options)
        {
            RoomMakeRequest.send(new RoomMakeListener(listener), questSceneId, target, passwordFlg, password, userRank, totalHp, totalAtk, totalDef, comment, options);
        }

        /// <summary>
        /// roomId is the only value sent.
        /// </summary>
        public static void RoomOpen(
            RoomOpenListener.IEventListener listener,
            string roomId,
            params RequestOption[] options)
        {
            RoomOpenRequest.send(new RoomOpenListener(listener), roomId, options);
        }

        /// <summary>
        /// blockUserId is forwarded as given; BlockLeave takes the same kind of id.
        /// </summary>
        public static void BlockAdd(
            BlockAddListener.IEventListener listener,
            string blockUserId,
            params RequestOption[] options)
        {
            BlockAddRequest.send(new BlockAddListener(listener), blockUserId, options);
        }

        /// <summary>
        /// Takes nothing but the listener and options.
        /// </summary>
        public static void BlockGetList(
            BlockGetListListener.IEventListener listener,
            params RequestOption[] options)
        {
            BlockGetListRequest.send(new BlockGetListListener(listener), options);
        }

        public static void BlockLeave(
            BlockLeaveListener.IEventListener listener,
            string blockUserId,
            params RequestOption[] options)
        {
            BlockLeaveRequest.send(new BlockLeaveListener(listener), blockUserId, options);
        }

        /// <summary>
        /// messageNo, messageText and iconNo are strings, sent in this order.
        /// </summary>
        public static void ChatEditChatMessage(
            ChatEditChatMessageListener.IEventListener listener,
            string messageNo,
            string messageText,
            string iconNo,
            params RequestOption[] options)
        {
            ChatEditChatMessageRequest.send(new ChatEditChatMessageListener(listener), messageNo, messageText, iconNo, options);
        }

        /// <summary>
        /// chatStampId comes before chatStampNo.
        /// </summary>
        public static void ChatSelectChatStamp(
            ChatSelectChatStampListener.IEventListener listener,
            string chatStampId,
            string chatStampNo,
            params RequestOption[] options)
        {
            ChatSelectChatStampRequest.send(new ChatSelectChatStampListener(listener), chatStampId, chatStampNo, options);
        }

        /// <summary>
        /// expireTime is a string, so its unit and format are left to the caller and the request
        /// class.
        /// </summary>
        public static void GetAssetSignedUrl(
            GetAssetSignedUrlListener.IEventListener listener,
            string fileName,
            string expireTime,
            params RequestOption[] options)
        {
            GetAssetSignedUrlRequest.send(new GetAssetSignedUrlListener(listener), fileName, expireTime, options);
        }

        /// <summary>
        /// ctg, ext and fid are sent in this order.
        /// </summary>
        public static void GetImage(
            GetImageListener.IEventListener listener,
            string ctg,
            string ext,
            string fid,
            params RequestOption[] options)
        {
            GetImageRequest.send(new GetImageListener(listener), ctg, ext, fid, options);
        }

        /// <summary>
        /// bytes is the only byte array parameter in this class; ctg, ext and fid match GetImage's
        /// three strings and their order.
        /// </summary>
        public static void PutImage(
            PutImageListener.IEventListener listener,
            string ctg,
            string ext,
            string fid,
            byte[] bytes,
            params RequestOption[] options)
        {
            PutImageRequest.send(new PutImageListener(listener), ctg, ext, fid, bytes, options);
        }

        /// <summary>
        /// maintenanceNo is forwarded as given.
        /// </summary>
        public static void CheckMaintenanceStat(
            CheckMaintenanceStatListener.IEventListener listener,
            string maintenanceNo,
            params RequestOption[] options)
        {
            CheckMaintenanceStatRequest.send(new CheckMaintenanceStatListener(listener), maintenanceNo, options);
        }

        /// <summary>
        /// Sends no arguments of its own.
        /// </summary>
        public static void CommonGetMasterUpdateDate(
            CommonGetMasterUpdateDateListener.IEventListener listener,
            params RequestOption[] options)
        {
            CommonGetMasterUpdateDateRequest.send(new CommonGetMasterUpdateDateListener(listener), options);
        }

        public static void CommonGetServerDate(
            CommonGetServerDateListener.IEventListener listener,
            params RequestOption[] options)
        {
            CommonGetServerDateRequest.send(new CommonGetServerDateListener(listener), options);
        }

        /// <summary>
        /// comboCount is a string, like the counts in the battle end calls.
        /// </summary>
        public static void CommonTakeGameReward(
            CommonTakeGameRewardListener.IEventListener listener,
            string comboCount,
            params RequestOption[] options)
        {
            CommonTakeGameRewardRequest.send(new CommonTakeGameRewardListener(listener), comboCount, options);
        }

        /// <summary>
        /// pattern is passed on unchanged.
        /// </summary>
        public static void ErrorCheck(
            ErrorCheckListener.IEventListener listener,
            string pattern,
            params RequestOption[] options)
        {
            ErrorCheckRequest.send(new ErrorCheckListener(listener), pattern, options);
        }

        /// <summary>
        /// tableList is a typed List of MasterUpdater.MasterUpdateDate entries rather than a
        /// string.
        /// </summary>
        public static void GetMasterData(
            GetMasterDataListener.IEventListener listener,
            System.Collections.Generic.List<MasterUpdater.MasterUpdateDate> tableList,
            params RequestOption[] options)
        {
            GetMasterDataRequest.send(new GetMasterDataListener(listener), tableList, options);
        }

        public static partial class Listeners
        {
            /// <summary>
            /// Adapter that implements ShopUseCurrencyListener.IEventListener through public
            /// delegate fields, so a caller can pass it to ShopUseCurrency and set only the
            /// handlers it needs.
            /// </summary>
            public class ShopUseCurrency : ShopUseCurrencyListener.IEventListener
            {
                /// <summary>
                /// Receives the response on success. If it is left null, that step is skipped.
                /// </summary>
                public System.Action<ShopUseCurrencyResponse> OnSucceeded;
                /// <summary>
                /// Receives the error code and the response object on failure.
                /// </summary>
                public System.Action<string, ShopUseCurrencyResponse> OnFailed;
                /// <summary>
                /// Runs after OnSucceeded or OnFailed, whichever applied, so it suits work that
                /// must happen on either outcome.
                /// </summary>
                public System.Action OnEnded;

                /// <summary>
                /// Explicit interface implementation: it can be called only through the interface,
                /// not as a public member of this class.
                /// </summary>
                void ShopUseCurrencyListener.IEventListener.OnShopUseCurrency(ShopUseCurrencyResponse response)
                {
                    this.CallOnSucceeded(response);
                    // Still runs if OnSucceeded threw, because CallOnSucceeded discards the
                    // exception.
                    this.CallOnEnded();
                }

                void ShopUseCurrencyListener.IEventListener.OnShopUseCurrencyFailed(string errorCode, ShopUseCurrencyResponse response)
                {
                    this.CallOnFailed(errorCode, response);
                    // Runs after OnFailed in the same way, so OnEnded follows either outcome once
                    // per callback.
                    this.CallOnEnded();
                }

                /// <summary>
                /// Invokes OnSucceeded only when it is set and drops any exception it throws, so no
                /// exception leaves this method.
                /// </summary>
                private void CallOnSucceeded(ShopUseCurrencyResponse response)
                {
                    // The field is read again for the call inside the try, so a handler set to
                    // null between the check and the call makes the invocation throw
                    // NullReferenceException, which the catch below then drops.
                    if (this.OnSucceeded != null)
                    {
                        try
                        {
                            // If several handlers were combined with +=, an exception in one stops
                            // the rest of the invocation list, and the catch then hides that.
                            OnSucceeded(response);
                        }
                        catch (System.Exception)
                        { }
                    }
                }

                /// <summary>
                /// Same guarded invocation for OnFailed, with both callback arguments passed
                /// through.
                /// </summary>
                private void CallOnFailed(string errorCode, ShopUseCurrencyResponse response)
                {
                    if (this.OnFailed != null)
                    {
                        try
                        {
                            OnFailed(errorCode, response);
                        }
                        catch (System.Exception)
                        { }
                    }
                }

                /// <summary>
                /// Same guarded invocation for OnEnded, which takes no arguments.
                /// </summary>
                private void CallOnEnded()
                {
                    if (this.OnEnded != null)
                    {
                        try
                        {
                            OnEnded();
                        }
                        catch (System.Exception)
                        { }
                    }
                }
            }
            /// <summary>
            /// Delegate-based adapter for LoginListener.IEventListener, built the same way as
            /// ShopUseCurrency but typed with LoginResponse.
            /// </summary>
            public class Login : LoginListener.IEventListener
            {
                /// <summary>
                /// Assign before passing the instance to Login; a handler set after the callback
                /// has run is not called for that response.
                /// </summary>
                public System.Action<LoginResponse> OnSucceeded;
                /// <summary>
                /// The failure delegate gets the LoginResponse as well as the error code.
                /// </summary>
                public System.Action<string, LoginResponse> OnFailed;
                public System.Action OnEnded;

                /// <summary>
                /// Example: if OnSucceeded throws while it handles the response, CallOnSucceeded
                /// drops the exception and CallOnEnded still runs, so OnEnded fires once.
                /// </summary>
                void LoginListener.IEventListener.OnLogin(LoginResponse response)
                {
                    this.CallOnSucceeded(response);
                    this.CallOnEnded();
                }

                /// <summary>
                /// The failure path mirrors success: OnFailed first, then OnEnded.
                /// </summary>
                void LoginListener.IEventListener.OnLoginFailed(string errorCode, LoginResponse response)
                {
                    this.CallOnFailed(errorCode, response);
                    this.CallOnEnded();
                }

                /// <summary>
                /// Calls OnSucceeded when set and discards any exception of any type.
                /// </summary>
                private void CallOnSucceeded(LoginResponse response)
                {
                    if (this.OnSucceeded != null)
                    {
                        try
                        {
                            OnSucceeded(response);
                        }
                        catch (System.Exception)
                        { }
                    }
                }

                /// <summary>
                /// Calls OnFailed when set, passing both arguments and discarding any exception.
                /// </summary>
                private void CallOnFailed(string errorCode, LoginResponse response)
                {
                    if (this.OnFailed != null)
                    {
                        try
                        {
                            OnFailed(errorCode, response);
                        }
                        catch (System.Exception)
                        { }
                    }
                }

                /// <summary>
                /// Calls OnEnded when set; a throwing OnEnded has nothing after it and ends
                /// silently.
                /// </summary>
                private void CallOnEnded()
                {
                    if (this.OnEnded != null)
                    {
                        try
                        {
                            OnEnded();
                        }
                        catch (System.Exception)
                        { }
                    }
                }
            }
            public partial class SelectSaveData : SelectSaveDataListener.IEventListener
            {
                /// <summary>
                /// Handlers for the save data call. Unlike the other adapters, the failure handler
                /// below gets only the error code, because the interface's failure callback carries
                /// no response.
                /// </summary>
                public System.Action<SelectSaveDataResponse> OnSucceeded;
                /// <summary>
                /// Receives only the error code.
                /// </summary>
                public System.Action<string> OnFailed;
                /// <summary>
                /// Invoked through CallOnEnded after either outcome.
                /// </summary>
                public System.Action OnEnded;

                /// <summary>
                /// Success runs OnSucceeded, then CallOnEnded.
                /// </summary>
                void SelectSaveDataListener.IEventListener.OnSelectSaveData(SelectSaveDataResponse response)
                {
                    this.CallOnSucceeded(response);
                    this.CallOnEnded();
                }

                /// <summary>
                /// Failure runs OnFailed with the code alone, then CallOnEnded.
                /// </summary>
                void SelectSaveDataListener.IEventListener.OnSelectSaveDataFailed(string errorCode)
                {
                    this.CallOnFailed(errorCode);
                    this.CallOnEnded();
                }

                /// <summary>
                /// Calls OnSucceeded when set and drops any exception, so CallOnEnded still
                /// follows.
                /// </summary>
                private void CallOnSucceeded(SelectSaveDataResponse response)
                {
                    if (this.OnSucceeded != null)
                    {
                        try
                        {
                            OnSucceeded(response);
                        }
                        catch (System.Exception)
                        { }
                    }
                }

                /// <summary>
                /// Calls OnFailed with the error code when set and drops any exception it throws.
                /// </summary>
                private void CallOnFailed(string errorCode)
                {
                    if (this.OnFailed != null)
                    {
                        try
                        {
                            OnFailed(errorCode);
                        }
                        catch (System.Exception)
                        { }
                    }
                }
            }
        }
    }
}
