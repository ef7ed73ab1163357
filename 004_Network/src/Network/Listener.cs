/*
 * Declares callback interfaces, each with a single method that hands an implementer one complete
 * List of a given record type in a single call. Most record types come in two forms, a raw type
 * such as Gasha and a Parsed type such as ParsedGasha, each with its own listener. Some tables
 * have only a Parsed listener, and quest state has only a raw one. Because every interface has
 * exactly one method, a class opts into exactly the tables it implements and may implement many at
 * once. No shared state or call order is defined here.
 */
using System;
using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /*
         * クエスト状態のデータリストリスナー
         *
         */
    public interface IGetQuestStateListListner
    {

        /// <summary>
        /// Receives every quest state record at once; QuestState is named as Model.QuestState, and
        /// it is the only type here with no Parsed listener.
        /// </summary>
        void OnGetQuestStateList(List<Model.QuestState> list);

    }

    /**
    * アイテムカテゴリのデータリストリスナー
    *
    */
    public interface IGetItemCategoryListListener
    {

        /// <summary>
        /// Raw counterpart of IGetParsedItemCategoryListListener; the two signatures differ only in
        /// element type.
        /// </summary>
        void OnGetItemCategoryList(List<ItemCategory> list);

    }

    /*
	 * ランク経験値のデータリストリスナー
	 * 
	 */
    public interface IGetRankExpListListener
    {

        /// <summary>
        /// Raw rank experience rows; the Parsed form arrives through IGetParsedRankExpListListener.
        /// </summary>
        void OnGetRankExpList(List<RankExp> list);

    }

    /*
	 * マスター更新日時のデータリストリスナー
	 * 
	 */
    public interface IGetMasterUpdateDateListListener
    {

        /// <summary>
        /// Raw update-date rows, paired with OnGetParsedMasterUpdateDateList for the Parsed form.
        /// </summary>
        void OnGetMasterUpdateDateList(List<MasterUpdateDate> list);
    }

    /*
	 * イベントポイントのデータリストリスナー
	 * 
	 */
    public interface IGetEventPointListListener
    {

        /// <summary>
        /// Whole event point list in one call; the Parsed twin is OnGetParsedEventPointList.
        /// </summary>
        void OnGetEventPointList(List<EventPoint> list);
    }

    /*
	 * クエストオーダーのデータリストリスナー
	 * 
	 */
    public interface IGetQuestOrderListListener
    {

        /// <summary>
        /// Raw quest order rows, matched by IGetParsedQuestOrderListListener for ParsedQuestOrder.
        /// </summary>
        void OnGetQuestOrderList(List<QuestOrder> list);
    }

    /*
	 * クエストミッションのデータリストリスナー
	 * 
	 */
    public interface IGetQuestMissionListListener
    {

        /// <summary>
        /// Raw quest mission rows; the signature does not rule out a null or empty list.
        /// </summary>
        void OnGetQuestMissionList(List<QuestMission> list);
    }

    /**
	 * ガチャのデータリストリスナー
	 * 
	 */
    public interface IGetGashaListListener
    {

        /// <summary>
        /// First of seven raw gasha listeners, each mirrored by a Parsed listener further down.
        /// </summary>
        void OnGetGashaList(List<Gasha> list);
    }

    /**
	 * ガチャグループのデータリストリスナー
	 * 
	 */
    public interface IGetGashaGroupListListener
    {

        /// <summary>
        /// Raw gasha group rows; ParsedGashaGroup has its own listener.
        /// </summary>
        void OnGetGashaGroupList(List<GashaGroup> list);
    }

    /**
	 * ガチャセールのデータリストリスナー
	 * 
	 */
    public interface IGetGashaSaleListListener
    {

        /// <summary>
        /// Raw gasha sale rows, delivered as one List rather than item by item.
        /// </summary>
        void OnGetGashaSaleList(List<GashaSale> list);
    }

    /**
	 * パッケージガチャのデータリストリスナー
	 * 
	 */
    public interface IGetGashaPackageListListener
    {

        /// <summary>
        /// Raw gasha package rows; the Parsed twin is OnGetParsedGashaPackageList.
        /// </summary>
        void OnGetGashaPackageList(List<GashaPackage> list);
    }

    /**
	 * ガチャカウンターリセットのデータリストリスナー
	 * 
	 */
    public interface IGetGashaCountResetListListener
    {

        /// <summary>
        /// Raw gasha count reset rows, paired with IGetParsedGashaCountResetListListener.
        /// </summary>
        void OnGetGashaCountResetList(List<GashaCountReset> list);
    }

    /**
	 * ガチャ放出グループのデータリストリスナー
	 * 
	 */
    public interface IGetGashaDischargeGroupListListener
    {

        /// <summary>
        /// Raw discharge group rows; the Parsed form uses ParsedGashaDischargeGroup.
        /// </summary>
        void OnGetGashaDischargeGroupList(List<GashaDischargeGroup> list);
    }

    /**
	 * ガチャエキストラ報酬のデータリストリスナー
	 * 
	 */
    public interface IGetGashaExtraRewardListListener
    {

        /// <summary>
        /// Raw extra reward rows, the last of the raw gasha listeners.
        /// </summary>
        void OnGetGashaExtraRewardList(List<GashaExtraReward> list);
    }

    /**
	 * ジョブのデータリストリスナー
	 * 
	 */
    public interface IGetJobListListener
    {

        /// <summary>
        /// Raw job rows; OnGetParsedJobList carries the Parsed form.
        /// </summary>
        void OnGetJobList(List<Job> list);
    }

    /**
	 * アイテム生成進捗のデータリストリスナー
	 * 
	 */
    public interface IGetItemBatchProgressListListener
    {

        /// <summary>
        /// Raw item batch progress rows, mirrored by OnGetParsedItemBatchProgressList near the end.
        /// </summary>
        void OnGetItemBatchProgressList(List<ItemBatchProgress> list);
    }

    /**
	 * ドレインツリーのデータリストリスナー
	 * 
	 */
    public interface IGetDrainTreeListListener
    {

        /// <summary>
        /// Raw drain tree rows; five more drain listeners follow with the same shape.
        /// </summary>
        void OnGetDrainTreeList(List<DrainTree> list);
    }

    /**
	 * ドレインツリー条件のデータリストリスナー
	 * 
	 */
    public interface IGetDrainTreeConditionListListener
    {

        /// <summary>
        /// Raw drain tree condition rows, paired with ParsedDrainTreeCondition.
        /// </summary>
        void OnGetDrainTreeConditionList(List<DrainTreeCondition> list);
    }

    /**
	 * 引換券のデータリストリスナー
	 * 
	 */
    public interface IGetDrainTreeKeyListListener
    {

        /// <summary>
        /// Raw DrainTreeKey rows, taken as they stand by type name.
        /// </summary>
        void OnGetDrainTreeKeyList(List<DrainTreeKey> list);
    }

    /**
	 * ドレインデータのデータリストリスナー
	 * 
	 */
    public interface IGetDataDrainListListener
    {

        /// <summary>
        /// Raw data drain rows; the Parsed twin is OnGetParsedDataDrainList.
        /// </summary>
        void OnGetDataDrainList(List<DataDrain> list);
    }

    /**
	 * ドレインデータ獲得物のデータリストリスナー
	 * 
	 */
    public interface IGetDataDrainDropListListener
    {

        /// <summary>
        /// Raw data drain drop rows, matched by IGetParsedDataDrainDropListListener.
        /// </summary>
        void OnGetDataDrainDropList(List<DataDrainDrop> list);
    }

    /**
	 * ギフトのデータリストリスナー
	 * 
	 */
    public interface IGetGiftListListener
    {

        /// <summary>
        /// Raw gift rows; a class can implement this alongside the Parsed gift listener.
        /// </summary>
        void OnGetGiftList(List<Gift> list);
    }

    /**
	 * お知らせギフトのデータリストリスナー
	 * 
	 */
    public interface IGetInformationGiftListListener
    {

        /// <summary>
        /// Raw information gift rows, distinct from the plain gift list above.
        /// </summary>
        void OnGetInformationGiftList(List<InformationGift> list);
    }

    /**
	 * ログインボーナスのデータリストリスナー
	 * 
	 */
    public interface IGetLoginBonusListListener
    {

        /// <summary>
        /// Raw login bonus rows; group and words lists arrive through separate listeners.
        /// </summary>
        void OnGetLoginBonusList(List<LoginBonus> list);
    }

    /**
	 * ログインボーナスグループのデータリストリスナー
	 * 
	 */
    public interface IGetLoginBonusGroupListListener
    {

        /// <summary>
        /// Raw login bonus group rows, paired with OnGetParsedLoginBonusGroupList.
        /// </summary>
        void OnGetLoginBonusGroupList(List<LoginBonusGroup> list);
    }

    /**
	 * ログインボーナスワードのデータリストリスナー
	 * 
	 */
    public interface IGetLoginBonusWordsListListener
    {

        /// <summary>
        /// Raw login bonus words rows; note the plural Words in both type and method name.
        /// </summary>
        void OnGetLoginBonusWordsList(List<LoginBonusWords> list);
    }

    /**
	 * クエストカテゴリのデータリストリスナー
	 * 
	 */
    public interface IGetQuestCategoryListListener
    {

        /// <summary>
        /// Raw quest category rows, the first of the raw quest tables.
        /// </summary>
        void OnGetQuestCategoryList(List<QuestCategory> list);
    }

    /**
	 * クエストグループのデータリストリスナー
	 * 
	 */
    public interface IGetQuestGroupListListener
    {

        /// <summary>
        /// Raw quest group rows; the Parsed twin is OnGetParsedQuestGroupList.
        /// </summary>
        void OnGetQuestGroupList(List<QuestGroup> list);
    }

    /**
	 * クエストのデータリストリスナー
	 * 
	 */
    public interface IGetQuestListListener
    {

        /// <summary>
        /// Raw quest rows, the List element type being Quest itself.
        /// </summary>
        void OnGetQuestList(List<Quest> list);
    }

    /**
	 * クエストリザルトランクのデータリストリスナー
	 * 
	 */
    public interface IGetQuestResultRankListListener
    {

        /// <summary>
        /// Raw quest result rank rows, matched by IGetParsedQuestResultRankListListener.
        /// </summary>
        void OnGetQuestResultRankList(List<QuestResultRank> list);
    }

    /**
	 * クエストリワードのデータリストリスナー
	 * 
	 */
    public interface IGetQuestRewardListListener
    {

        /// <summary>
        /// Raw quest reward rows; the Parsed form uses ParsedQuestReward.
        /// </summary>
        void OnGetQuestRewardList(List<QuestReward> list);
    }

    /**
	 * クエストシーンのデータリストリスナー
	 * 
	 */
    public interface IGetQuestSceneListListener
    {

        /// <summary>
        /// Raw quest scene rows; drop chances per scene come through the next listener.
        /// </summary>
        void OnGetQuestSceneList(List<QuestScene> list);
    }

    /**
	 * クエストシーンドロップ率のデータリストリスナー
	 * 
	 */
    public interface IGetQuestSceneDropChanceListListener
    {

        /// <summary>
        /// Raw scene drop chance rows, paired with OnGetParsedQuestSceneDropChanceList.
        /// </summary>
        void OnGetQuestSceneDropChanceList(List<QuestSceneDropChance> list);
    }

    /**
	 * クエストウェーブのデータリストリスナー
	 * 
	 */
    public interface IGetQuestWaveListListener
    {

        /// <summary>
        /// Raw quest wave rows; enemies and their drops have their own listeners.
        /// </summary>
        void OnGetQuestWaveList(List<QuestWave> list);
    }

    /**
	 * クエストウェーブ敵のデータリストリスナー
	 * 
	 */
    public interface IGetQuestWaveEnemyListListener
    {

        /// <summary>
        /// Raw wave enemy rows, matched by IGetParsedQuestWaveEnemyListListener.
        /// </summary>
        void OnGetQuestWaveEnemyList(List<QuestWaveEnemy> list);
    }

    /**
	 * クエストウェーブ敵ドロップのデータリストリスナー
	 * 
	 */
    public interface IGetQuestWaveEnemyDropListListener
    {

        /// <summary>
        /// Raw wave enemy drop rows, separate from the enemy drop list below.
        /// </summary>
        void OnGetQuestWaveEnemyDropList(List<QuestWaveEnemyDrop> list);
    }

    /**
	 * エネミーアクションのデータリストリスナー
	 * 
	 */
    public interface IGetEnemyActionListListener
    {

        /// <summary>
        /// Raw enemy action rows, the first of the raw enemy listeners.
        /// </summary>
        void OnGetEnemyActionList(List<EnemyAction> list);
    }

    /**
	 * エネミーコンディションのデータリストリスナー
	 * 
	 */
    public interface IGetEnemyConditionListListener
    {

        /// <summary>
        /// Raw enemy condition rows; the Parsed form is ParsedEnemyCondition.
        /// </summary>
        void OnGetEnemyConditionList(List<EnemyCondition> list);
    }

    /**
	 * エネミードロップのデータリストリスナー
	 * 
	 */
    public interface IGetEnemyDropListListener
    {

        /// <summary>
        /// Raw enemy drop rows, paired with OnGetParsedEnemyDropList.
        /// </summary>
        void OnGetEnemyDropList(List<EnemyDrop> list);
    }

    /**
	 * エネミーEXPのデータリストリスナー
	 * 
	 */
    public interface IGetEnemyExpListListener
    {

        /// <summary>
        /// Raw enemy experience rows; the Parsed twin is OnGetParsedEnemyExpList.
        /// </summary>
        void OnGetEnemyExpList(List<EnemyExp> list);
    }

    /**
	 * エネミーのデータリストリスナー
	 * 
	 */
    public interface IGetEnemyListListener
    {

        /// <summary>
        /// Raw enemy rows, matched by IGetParsedEnemyListListener.
        /// </summary>
        void OnGetEnemyList(List<Enemy> list);
    }

    /**
     * エネミーパターンのデータリストリスナー
	 * 
	 */
    public interface IGetEnemyPatternListListener
    {

        /// <summary>
        /// Raw enemy pattern rows; their sequences arrive through the next listener.
        /// </summary>
        void OnGetEnemyPatternList(List<EnemyPattern> list);
    }

    /**
	 * エネミーパターンシーケンスのデータリストリスナー
	 * 
	 */
    public interface IGetEnemyPatternSequenceListListener
    {

        /// <summary>
        /// Raw pattern sequence rows, paired with ParsedEnemyPatternSequence.
        /// </summary>
        void OnGetEnemyPatternSequenceList(List<EnemyPatternSequence> list);
    }

    /**
	 * エネミースキルのデータリストリスナー
	 * 
	 */
    public interface IGetEnemySkillListListener
    {

        /// <summary>
        /// Raw enemy skill rows, the last raw enemy listener.
        /// </summary>
        void OnGetEnemySkillList(List<EnemySkill> list);
    }

    /**
	 * キャラクターボイスのデータリストリスナー
	 * 
	 */
    public interface IGetCharacterVoiceListListener
    {

        /// <summary>
        /// Raw character voice rows; OnGetParsedCharacterVoiceList carries the Parsed form.
        /// </summary>
        void OnGetCharacterVoiceList(List<CharacterVoice> list);
    }

    /**
	 * チャットスタンプのデータリストリスナー
	 * 
	 */
    public interface IGetChatStampListListener
    {

        /// <summary>
        /// Raw chat stamp rows, matched by IGetParsedChatStampListListener.
        /// </summary>
        void OnGetChatStampList(List<ChatStamp> list);
    }

    /**
	 * クライアントバージョンのデータリストリスナー
	 * 
	 */
    public interface IGetClientVersionListListener
    {

        /// <summary>
        /// Raw client version rows; the Parsed twin is OnGetParsedClientVersionList.
        /// </summary>
        void OnGetClientVersionList(List<ClientVersion> list);
    }

    /**
	 * イベントプロパティのデータリストリスナー
	 * 
	 */
    [Obsolete("削除されたテーブルです", false)]
    public interface IGetEventPropertyListListener
    {

        /// <summary>
        /// Because the Obsolete attribute passes false, implementing or referencing this interface
        /// compiles with a warning rather than an error.
        /// </summary>
        void OnGetEventPropertyList(List<EventProperty> list);
    }

    /**
	 * アイテムセットのデータリストリスナー
	 * 
	 */
    public interface IGetItemSetListListener
    {

        /// <summary>
        /// Raw item set rows, paired with OnGetParsedItemSetList.
        /// </summary>
        void OnGetItemSetList(List<ItemSet> list);
    }

    /**
	 * プレミアム会員のデータリストリスナー
	 * 
	 */
    public interface IGetPremiumMemberListListener
    {

        /// <summary>
        /// Raw premium member rows; daily bonus rows come through the next listener.
        /// </summary>
        void OnGetPremiumMemberList(List<PremiumMember> list);
    }

    /**
	 * プレミアム会員デイリーボーナスのデータリストリスナー
	 * 
	 */
    public interface IGetPremiumMemberDailyBonusListListener
    {

        /// <summary>
        /// Raw daily bonus rows, matched by IGetParsedPremiumMemberDailyBonusListListener.
        /// </summary>
        void OnGetPremiumMemberDailyBonusList(List<PremiumMemberDailyBonus> list);
    }

    /// <summary>
    /// 解析用のイベントのデータリストリスナー
    /// </summary>
    public interface IGetParsedEventListListener
    {

        /// <summary>
        /// Parsed event rows; no raw event listener is declared in this file.
        /// </summary>
        void OnGetParsedEventList(List<ParsedEvent> list);
    }

    /// <summary>
    /// 解析用のボーナスのデータリストリスナー
    /// </summary>
    public interface IGetParsedBoostListListener
    {

        /// <summary>
        /// Parsed boost rows, distinct from the ParsedBoostEvent list further down.
        /// </summary>
        void OnGetParsedBoostList(List<ParsedBoost> list);
    }

    /// <summary>
    /// 解析用のキャラクターフォームリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterFormListListener
    {

        /// <summary>
        /// Parsed character form rows, with no raw counterpart here.
        /// </summary>
        void OnGetParsedCharacterFormList(List<ParsedCharacterForm> list);
    }

    /// <summary>
    /// ランキング順位別報酬リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedRankingRewardListListener
    {

        /// <summary>
        /// Parsed ranking reward rows; details arrive through OnGetParsedRankingRewardDetailList.
        /// </summary>
        void OnGetParsedRankingRewardList(List<ParsedRankingReward> list);
    }

    /// <summary>
    /// 解析用のランキングリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedRankingListListener
    {

        /// <summary>
        /// Parsed ranking rows, delivered as one complete List.
        /// </summary>
        void OnGetParsedRankingList(List<ParsedRanking> list);
    }

    /// <summary>
    /// 解析用のランキング報酬詳細リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedRankingRewardDetailListListener
    {

        /// <summary>
        /// Parsed reward detail rows that go with the ranking reward list.
        /// </summary>
        void OnGetParsedRankingRewardDetailList(List<ParsedRankingRewardDetail> list);
    }

    /// <summary>
    /// 解析用のクライアントバージョンリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedClientVersionListListener
    {

        /// <summary>
        /// Parsed client version rows, the twin of OnGetClientVersionList.
        /// </summary>
        void OnGetParsedClientVersionList(List<ParsedClientVersion> list);
    }

    /// <summary>
    /// 解析用のバトルプライズリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedBattlePrizeListListener
    {

        /// <summary>
        /// Parsed battle prize rows; details have their own listener below.
        /// </summary>
        void OnGetParsedBattlePrizeList(List<ParsedBattlePrize> list);
    }

    /// <summary>
    /// 解析用のバトルプライズ詳細リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedBattlePrizeDetailListListener
    {

        /// <summary>
        /// Parsed battle prize detail rows, paired with the battle prize list.
        /// </summary>
        void OnGetParsedBattlePrizeDetailList(List<ParsedBattlePrizeDetail> list);
    }


    /// <summary>
    /// 解析用のイベントポイントリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedEventPointListListener
    {

        /// <summary>
        /// Parsed event point rows, the counterpart of IGetEventPointListListener.
        /// </summary>
        void OnGetParsedEventPointList(List<ParsedEventPoint> list);
    }

    /// <summary>
    /// 解析用のクエストオーダーリストを取得するリスナー
    /// </summary>
    /// 

    public interface IGetParsedQuestOrderListListener
    {

        /// <summary>
        /// Parsed quest order rows, matching the raw QuestOrder listener.
        /// </summary>
        void OnGetParsedQuestOrderList(List<ParsedQuestOrder> list);
    }

    /// <summary>
    /// 解析用のクエストミッションリストを取得するリスナー
    /// </summary>
    /// 

    public interface IGetParsedQuestMissionListListener
    {

        /// <summary>
        /// Parsed quest mission rows; the signature does not rule out a null or empty list.
        /// </summary>
        void OnGetParsedQuestMissionList(List<ParsedQuestMission> list);
    }

    /// <summary>
    /// 解析用のスキルエフェクトリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedSkillEffectListListener
    {

        /// <summary>
        /// Parsed skill effect rows, with no raw listener here.
        /// </summary>
        void OnGetParsedSkillEffectList(List<ParsedSkillEffect> list);
    }

    /// <summary>
    /// 解析用のガチャリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedGashaListListener
    {

        /// <summary>
        /// Parsed gasha rows; the next six listeners cover the other Parsed gasha tables.
        /// </summary>
        void OnGetParsedGashaList(List<ParsedGasha> list);
    }

    /// <summary>
    /// 解析用のガチャグループリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedGashaGroupListListener
    {

        /// <summary>
        /// Parsed gasha group rows, twin of OnGetGashaGroupList.
        /// </summary>
        void OnGetParsedGashaGroupList(List<ParsedGashaGroup> list);
    }

    /// <summary>
    /// 解析用のガチャセールリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedGashaSaleListListener
    {

        /// <summary>
        /// Parsed gasha sale rows, twin of OnGetGashaSaleList.
        /// </summary>
        void OnGetParsedGashaSaleList(List<ParsedGashaSale> list);
    }

    /// <summary>
    /// 解析用のパッケージリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedGashaPackageListListener
    {

        /// <summary>
        /// Parsed gasha package rows, matching the raw package listener.
        /// </summary>
        void OnGetParsedGashaPackageList(List<ParsedGashaPackage> list);
    }

    /// <summary>
    /// 解析用のガチャカウンターリセットリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedGashaCountResetListListener
    {

        /// <summary>
        /// Parsed count reset rows, paired with OnGetGashaCountResetList.
        /// </summary>
        void OnGetParsedGashaCountResetList(List<ParsedGashaCountReset> list);
    }

    /// <summary>
    /// 解析用のガチャ放出グループリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedGashaDischargeGroupListListener
    {

        /// <summary>
        /// Parsed discharge group rows, twin of the raw discharge group listener.
        /// </summary>
        void OnGetParsedGashaDischargeGroupList(List<ParsedGashaDischargeGroup> list);
    }

    /// <summary>
    /// 解析用のガチャエキストラ報酬リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedGashaExtraRewardListListener
    {

        /// <summary>
        /// Parsed extra reward rows, closing the Parsed gasha set.
        /// </summary>
        void OnGetParsedGashaExtraRewardList(List<ParsedGashaExtraReward> list);
    }

    /// <summary>
    /// 解析用のジョブリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedJobListListener
    {

        /// <summary>
        /// Parsed job rows, counterpart of OnGetJobList.
        /// </summary>
        void OnGetParsedJobList(List<ParsedJob> list);
    }

    /// <summary>
    /// 解析用のドレインツリーリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedDrainTreeListListener
    {

        /// <summary>
        /// Parsed drain tree rows; five Parsed drain listeners follow.
        /// </summary>
        void OnGetParsedDrainTreeList(List<ParsedDrainTree> list);
    }

    /// <summary>
    /// 解析用のドレインツリー条件リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedDrainTreeConditionListListener
    {

        /// <summary>
        /// Parsed drain tree condition rows, twin of the raw condition listener.
        /// </summary>
        void OnGetParsedDrainTreeConditionList(List<ParsedDrainTreeCondition> list);
    }

    /// <summary>
    /// 解析用の引換券リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedDrainTreeKeyListListener
    {

        /// <summary>
        /// Parsed drain tree key rows, matching OnGetDrainTreeKeyList.
        /// </summary>
        void OnGetParsedDrainTreeKeyList(List<ParsedDrainTreeKey> list);
    }

    /// <summary>
    /// 解析用のドレインデータリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedDataDrainListListener
    {

        /// <summary>
        /// Parsed data drain rows, twin of OnGetDataDrainList.
        /// </summary>
        void OnGetParsedDataDrainList(List<ParsedDataDrain> list);
    }

    /// <summary>
    /// 解析用のドレインデータ獲得物リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedDataDrainDropListListener
    {

        /// <summary>
        /// Parsed data drain drop rows, paired with the raw drop listener.
        /// </summary>
        void OnGetParsedDataDrainDropList(List<ParsedDataDrainDrop> list);
    }

    /// <summary>
    /// 解析用のギフトリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedGiftListListener
    {

        /// <summary>
        /// Parsed gift rows, counterpart of OnGetGiftList.
        /// </summary>
        void OnGetParsedGiftList(List<ParsedGift> list);
    }

    /// <summary>
    /// 解析用のお知らせギフトリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedInformationGiftListListener
    {

        /// <summary>
        /// Parsed information gift rows, twin of OnGetInformationGiftList.
        /// </summary>
        void OnGetParsedInformationGiftList(List<ParsedInformationGift> list);
    }

    /// <summary>
    /// 解析用のアセットバンドルバージョンリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedAssetbundleVersionListListener
    {

        /// <summary>
        /// Parsed asset bundle version rows; note the lowercase b in Assetbundle throughout.
        /// </summary>
        void OnGetParsedAssetbundleVersionList(List<ParsedAssetbundleVersion> list);
    }

    /// <summary>
    /// 解析用の初心者支援リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedBeginnerProvisionListListener
    {
        /// <summary>
        /// Parsed beginner provision rows, with no raw counterpart here.
        /// </summary>
        void OnGetParsedBeginnerProvisionList(List<ParsedBeginnerProvision> list);
    }

    /// <summary>
    /// 解析用のチュートリアル支援リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedTutorialProvisionListListener
    {
        /// <summary>
        /// Parsed tutorial provision rows, separate from the ParsedTutorial list below.
        /// </summary>
        void OnGetParsedTutorialProvisionList(List<ParsedTutorialProvision> list);
    }

    /// <summary>
    /// 解析用のキャラクター作成参照リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterCreateReferenceListListener
    {

        /// <summary>
        /// Parsed character create reference rows, one List per call.
        /// </summary>
        void OnGetParsedCharacterCreateReferenceList(List<ParsedCharacterCreateReference> list);
    }

    /// <summary>
    /// 解析用のショップ通貨トップリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedShopCurrencyListListener
    {

        /// <summary>
        /// Parsed shop currency rows; products and count resets come through the next two
        /// listeners.
        /// </summary>
        void OnGetParsedShopCurrencyList(List<ParsedShopCurrency> list);
    }

    /// <summary>
    /// 解析用のショップ商品リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedShopProductListListener
    {
        /// <summary>
        /// Parsed shop product rows, one of three Parsed shop listeners.
        /// </summary>
        void OnGetParsedShopProductList(List<ParsedShopProduct> list);
    }

    /// <summary>
    /// 解析用のショップカウントリセットリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedShopCountResetListListener
    {

        /// <summary>
        /// Parsed shop count reset rows, completing the shop set.
        /// </summary>
        void OnGetParsedShopCountResetList(List<ParsedShopCountReset> list);
    }

    /// <summary>
    /// 解析用の耐性リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedResistListListener
    {

        /// <summary>
        /// Parsed resist rows; groups of them arrive through OnGetParsedResistGroupList.
        /// </summary>
        void OnGetParsedResistList(List<ParsedResist> list);
    }

    /// <summary>
    /// 解析用のリザルトコードリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedResultCodeListListener
    {
        /// <summary>
        /// Parsed result code rows, with no raw listener in this file.
        /// </summary>
        void OnGetParsedResultCodeList(List<ParsedResultCode> list);
    }

    /// <summary>
    /// 解析用の耐性グループリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedResistGroupListListener
    {

        /// <summary>
        /// Parsed resist group rows, paired with the resist list above.
        /// </summary>
        void OnGetParsedResistGroupList(List<ParsedResistGroup> list);
    }

    /// <summary>
    /// 解析用のマスターデーター配信更新リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedMasterUpdateDateListListener
    {

        /// <summary>
        /// Parsed update-date rows, twin of OnGetMasterUpdateDateList.
        /// </summary>
        void OnGetParsedMasterUpdateDateList(List<ParsedMasterUpdateDate> list);
    }

    /// <summary>
    /// 解析用の定数リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedConstantPropertyListListener
    {

        /// <summary>
        /// Parsed constant property rows, delivered as one List.
        /// </summary>
        void OnGetParsedConstantPropertyList(List<ParsedConstantProperty> list);
    }

    /// <summary>
    /// 解析用の称号リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedTitleListListener
    {

        /// <summary>
        /// Parsed title rows, with no raw counterpart here.
        /// </summary>
        void OnGetParsedTitleList(List<ParsedTitle> list);
    }

    /// <summary>
    /// 解析用ボーナスイベントリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedBoostEventListListener
    {

        /// <summary>
        /// Parsed boost event rows, distinct from the plain ParsedBoost list.
        /// </summary>
        void OnGetParsedBoostEventList(List<ParsedBoostEvent> list);
    }

    /// <summary>
    /// 解析用の色属性リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedColorCategoryListListener
    {

        /// <summary>
        /// Parsed color category rows, one complete List per call.
        /// </summary>
        void OnGetParsedColorCategoryList(List<ParsedColorCategory> list);
    }

    /// <summary>
    /// 解析用のチュートリアルリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedTutorialListListener
    {

        /// <summary>
        /// Parsed tutorial rows, separate from the tutorial provision list.
        /// </summary>
        void OnGetParsedTutorialList(List<ParsedTutorial> list);
    }

    /// <summary>
    /// 解析用の案内メッセージリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedGuideMessageListListener
    {

        /// <summary>
        /// Parsed guide message rows, twin of OnGetGuideMessageList.
        /// </summary>
        void OnGetParsedGuideMessageList(List<ParsedGuideMessage> list);
    }

    /// <summary>
    /// 解析用のナビボイスリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedNaviVoiceListListener
    {

        /// <summary>
        /// Parsed navi voice rows, matching OnGetNaviVoiceList.
        /// </summary>
        void OnGetParsedNaviVoiceList(List<ParsedNaviVoice> list);
    }

    /// <summary>
    /// 解析用のメッセージリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedMessageListListener
    {

        /// <summary>
        /// Parsed message rows, counterpart of OnGetMessageList.
        /// </summary>
        void OnGetParsedMessageList(List<ParsedMessage> list);
    }

    /// <summary>
    /// 解析用のガイドボイスリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedGuideVoiceListListener
    {

        /// <summary>
        /// Parsed guide voice rows, twin of OnGetGuideVoiceList.
        /// </summary>
        void OnGetParsedGuideVoiceList(List<ParsedGuideVoice> list);
    }

    /// <summary>
    /// 解析用のログインボーナスリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedLoginBonusListListener
    {

        /// <summary>
        /// Parsed login bonus rows, counterpart of OnGetLoginBonusList.
        /// </summary>
        void OnGetParsedLoginBonusList(List<ParsedLoginBonus> list);
    }

    /// <summary>
    /// 解析用のログインボーナスグループリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedLoginBonusGroupListListener
    {
        /// <summary>
        /// Parsed login bonus group rows, twin of the raw group listener.
        /// </summary>
        void OnGetParsedLoginBonusGroupList(List<ParsedLoginBonusGroup> list);
    }

    /// <summary>
    /// 解析用のログインボーナスワードリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedLoginBonusWordsListListener
    {

        /// <summary>
        /// Parsed login bonus words rows, matching OnGetLoginBonusWordsList.
        /// </summary>
        void OnGetParsedLoginBonusWordsList(List<ParsedLoginBonusWords> list);
    }

    /// <summary>
    /// 解析用のタウン発見素材リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedTownFindMaterialListListener
    {

        /// <summary>
        /// Parsed town find material rows, with no raw listener here.
        /// </summary>
        void OnGetParsedTownFindMaterialList(List<ParsedTownFindMaterial> list);
    }

    /// <summary>
    /// 解析用のクエストカテゴリリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedQuestCategoryListListener
    {

        /// <summary>
        /// Parsed quest category rows; the Parsed quest tables follow in sequence.
        /// </summary>
        void OnGetParsedQuestCategoryList(List<ParsedQuestCategory> list);
    }

    /// <summary>
    /// 解析用のクエストグループリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedQuestGroupListListener
    {

        /// <summary>
        /// Parsed quest group rows, twin of OnGetQuestGroupList.
        /// </summary>
        void OnGetParsedQuestGroupList(List<ParsedQuestGroup> list);
    }

    /// <summary>
    /// 解析用のクエストリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedQuestListListener
    {

        /// <summary>
        /// Parsed quest rows, counterpart of OnGetQuestList.
        /// </summary>
        void OnGetParsedQuestList(List<ParsedQuest> list);
    }

    /// <summary>
    /// 解析用のクエストリザルトランクリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedQuestResultRankListListener
    {

        /// <summary>
        /// Parsed result rank rows, matching the raw result rank listener.
        /// </summary>
        void OnGetParsedQuestResultRankList(List<ParsedQuestResultRank> list);
    }

    /// <summary>
    /// 解析用のクエストシーンリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedQuestSceneListListener
    {

        /// <summary>
        /// Parsed quest scene rows, twin of OnGetQuestSceneList.
        /// </summary>
        void OnGetParsedQuestSceneList(List<ParsedQuestScene> list);
    }

    /// <summary>
    /// 解析用のクエストウェーブリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedQuestWaveListListener
    {

        /// <summary>
        /// Parsed quest wave rows, counterpart of OnGetQuestWaveList.
        /// </summary>
        void OnGetParsedQuestWaveList(List<ParsedQuestWave> list);
    }

    /// <summary>
    /// 解析用のクエストウェーブ敵アイテムリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedQuestWaveEnemyDropListListener
    {

        /// <summary>
        /// Parsed wave enemy drop rows, declared here before the wave enemy listener.
        /// </summary>
        void OnGetParsedQuestWaveEnemyDropList(List<ParsedQuestWaveEnemyDrop> list);
    }

    /// <summary>
    /// 解析用のクエストウェーブ敵リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedQuestWaveEnemyListListener
    {

        /// <summary>
        /// Parsed wave enemy rows, twin of OnGetQuestWaveEnemyList.
        /// </summary>
        void OnGetParsedQuestWaveEnemyList(List<ParsedQuestWaveEnemy> list);
    }

    /// <summary>
    /// 解析用のクエストリワードリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedQuestRewardListListener
    {

        /// <summary>
        /// Parsed quest reward rows, matching OnGetQuestRewardList.
        /// </summary>
        void OnGetParsedQuestRewardList(List<ParsedQuestReward> list);
    }

    /// <summary>
    /// 解析用のクエストシーンドロップ率リストを取得するリスナー
    /// </summary>
    /// 

    public interface IGetParsedQuestSceneDropChanceListListener
    {

        /// <summary>
        /// Parsed scene drop chance rows, twin of the raw drop chance listener.
        /// </summary>
        void OnGetParsedQuestSceneDropChanceList(List<ParsedQuestSceneDropChance> list);
    }

    /// <summary>
    /// 解析用のアリーナパーティレベルリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedArenaQuestPartyLevelListListener
    {

        /// <summary>
        /// Parsed arena party level rows; four Parsed arena listeners sit together here.
        /// </summary>
        void OnGetParsedArenaQuestPartyLevelList(List<ParsedArenaQuestPartyLevel> list);
    }

    /// <summary>
    /// 解析用のアリーナパーティリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedArenaQuestPartyListListener
    {

        /// <summary>
        /// Parsed arena party rows, separate from the party level list.
        /// </summary>
        void OnGetParsedArenaQuestPartyList(List<ParsedArenaQuestParty> list);
    }

    /// <summary>
    /// 解析用のアリーナシーズンリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedArenaSeasonListListener
    {

        /// <summary>
        /// Parsed arena season rows, one complete List per call.
        /// </summary>
        void OnGetParsedArenaSeasonList(List<ParsedArenaSeason> list);
    }

    /// <summary>
    /// 解析用のアリーナ勝利ボーナスリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedArenaWinningBonusListListener
    {

        /// <summary>
        /// Parsed arena winning bonus rows, the last arena listener.
        /// </summary>
        void OnGetParsedArenaWinningBonusList(List<ParsedArenaWinningBonus> list);
    }

    /// <summary>
    /// 解析用のキャラクターリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterListListener
    {

        /// <summary>
        /// Parsed character rows; many Parsed character listeners follow further down.
        /// </summary>
        void OnGetParsedCharacterList(List<ParsedCharacter> list);
    }

    /// <summary>
    /// 解析用のキャラクター経験値リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterExpListListener
    {

        /// <summary>
        /// Parsed character experience rows, with no raw counterpart here.
        /// </summary>
        void OnGetParsedCharacterExpList(List<ParsedCharacterExp> list);
    }

    /// <summary>
    /// 解析用のキャラクター最大レベルリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterMaxLevelListListener
    {

        /// <summary>
        /// Parsed character max level rows, delivered as one List.
        /// </summary>
        void OnGetParsedCharacterMaxLevelList(List<ParsedCharacterMaxLevel> list);
    }

    /// <summary>
    /// 解析用のランク経験値リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedRankExpListListener
    {

        /// <summary>
        /// Parsed rank experience rows, twin of OnGetRankExpList.
        /// </summary>
        void OnGetParsedRankExpList(List<ParsedRankExp> list);
    }

    /// <summary>
    /// 解析用のVIPランク経験値リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedVipRankExpListListener
    {

        /// <summary>
        /// Parsed VIP rank experience rows, separate from the plain rank list.
        /// </summary>
        void OnGetParsedVipRankExpList(List<ParsedVipRankExp> list);
    }

    /// <summary>
    /// 解析用のVIPランク報酬リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedVipRankRewardListListener
    {

        /// <summary>
        /// Parsed VIP rank reward rows, paired with the VIP experience list.
        /// </summary>
        void OnGetParsedVipRankRewardList(List<ParsedVipRankReward> list);
    }

    /// <summary>
    /// 解析用のプレミアム会員リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedPremiumMemberListListener
    {

        /// <summary>
        /// Parsed premium member rows, twin of OnGetPremiumMemberList.
        /// </summary>
        void OnGetParsedPremiumMemberList(List<ParsedPremiumMember> list);
    }

    /// <summary>
    /// 解析用のプレミアム会員デイリーボーナスリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedPremiumMemberDailyBonusListListener
    {

        /// <summary>
        /// Parsed daily bonus rows, counterpart of OnGetPremiumMemberDailyBonusList.
        /// </summary>
        void OnGetParsedPremiumMemberDailyBonusList(List<ParsedPremiumMemberDailyBonus> list);
    }

    /// <summary>
    /// 解析用のレジスタボーナスリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedRegisterBonusListListener
    {
        /// <summary>
        /// Parsed register bonus rows, with no raw listener here.
        /// </summary>
        void OnGetParsedRegisterBonusList(List<ParsedRegisterBonus> list);

    }

    /// <summary>
    /// 解析用のチャットスタンプリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedChatStampListListener
    {

        /// <summary>
        /// Parsed chat stamp rows, twin of OnGetChatStampList.
        /// </summary>
        void OnGetParsedChatStampList(List<ParsedChatStamp> list);
    }

    /// <summary>
    /// 解析用のエネミーリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedEnemyListListener
    {

        /// <summary>
        /// Parsed enemy rows; the remaining Parsed enemy listeners appear further down.
        /// </summary>
        void OnGetParsedEnemyList(List<ParsedEnemy> list);
    }

    /// <summary>
    /// 解析用のアイテムカテゴリリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedItemCategoryListListener
    {
        /// <summary>
        /// Parsed item category rows, counterpart of OnGetItemCategoryList.
        /// </summary>
        void OnGetParsedItemCategoryList(List<ParsedItemCategory> list);
    }

    /// <summary>
    /// 解析用のアイテムリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedItemListListener
    {
        /// <summary>
        /// Parsed item rows; no raw item listener is declared in this file.
        /// </summary>
        void OnGetParsedItemList(List<ParsedItem> list);
    }

    /// <summary>
    /// 解析用の装備アイテムリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedEquipmentListListener
    {

        /// <summary>
        /// Parsed equipment rows; experience and option rows have their own listeners.
        /// </summary>
        void OnGetParsedEquipmentList(List<ParsedEquipment> list);
    }

    /// <summary>
    /// 解析用の属性リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedAttributeListListener
    {

        /// <summary>
        /// Parsed attribute rows, delivered as one complete List.
        /// </summary>
        void OnGetParsedAttributeList(List<ParsedAttribute> list);
    }

    /// <summary>
    /// 解析用の装備アイテム経験値リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedEquipmentExpListListener
    {

        /// <summary>
        /// Parsed equipment experience rows, paired with the equipment list.
        /// </summary>
        void OnGetParsedEquipmentExpList(List<ParsedEquipmentExp> list);
    }

    /// <summary>
    /// 解析用の装備アイテム追加効果リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedEquipmentOptionListListener
    {

        /// <summary>
        /// Parsed equipment option rows, the last equipment listener.
        /// </summary>
        void OnGetParsedEquipmentOptionList(List<ParsedEquipmentOption> list);
    }

    /// <summary>
    /// 解析用の交換リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedBarterListListener
    {

        /// <summary>
        /// Parsed barter rows; materials and demands arrive through the next two listeners.
        /// </summary>
        void OnGetParsedBarterList(List<ParsedBarter> list);
    }

    /// <summary>
    /// 解析用の交換素材リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedBarterMaterialListListener
    {

        /// <summary>
        /// Parsed barter material rows, one of three barter listeners.
        /// </summary>
        void OnGetParsedBarterMaterialList(List<ParsedBarterMaterial> list);
    }

    /// <summary>
    /// 解析用の素材必要数リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedBarterDemandListListener
    {

        /// <summary>
        /// Parsed barter demand rows, completing the barter set.
        /// </summary>
        void OnGetParsedBarterDemandList(List<ParsedBarterDemand> list);
    }

    /// <summary>
    /// 解析用のアイテムセットリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedItemSetListListener
    {

        /// <summary>
        /// Parsed item set rows, twin of OnGetItemSetList.
        /// </summary>
        void OnGetParsedItemSetList(List<ParsedItemSet> list);
    }

    /// <summary>
    /// 解析用のイベントプロパティリストを取得するリスナー
    /// </summary>
    /// 
    [Obsolete("削除されたテーブルです", false)]
    public interface IGetParsedEventPropertyListListener
    {

        /// <summary>
        /// Obsolete with false like its raw twin, so any use compiles with a warning only.
        /// </summary>
        void OnGetParsedEventPropertyList(List<ParsedEventProperty> list);
    }

    /// <summary>
    /// 解析用のエネミードロップリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedEnemyDropListListener
    {

        /// <summary>
        /// Parsed enemy drop rows, counterpart of OnGetEnemyDropList.
        /// </summary>
        void OnGetParsedEnemyDropList(List<ParsedEnemyDrop> list);
    }

    /// <summary>
    /// 解析用のエネミー経験値リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedEnemyExpListListener
    {

        /// <summary>
        /// Parsed enemy experience rows, twin of OnGetEnemyExpList.
        /// </summary>
        void OnGetParsedEnemyExpList(List<ParsedEnemyExp> list);
    }

    /// <summary>
    /// 解析用のエネミー行動条件リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedEnemyConditionListListener
    {

        /// <summary>
        /// Parsed enemy condition rows, matching the raw condition listener.
        /// </summary>
        void OnGetParsedEnemyConditionList(List<ParsedEnemyCondition> list);
    }

    /// <summary>
    /// 解析用のエネミーアクションリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedEnemyActionListListener
    {

        /// <summary>
        /// Parsed enemy action rows, twin of OnGetEnemyActionList.
        /// </summary>
        void OnGetParsedEnemyActionList(List<ParsedEnemyAction> list);
    }

    /// <summary>
    /// 解析用のエネミーパターンリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedEnemyPatternListListener
    {

        /// <summary>
        /// Parsed enemy pattern rows, counterpart of OnGetEnemyPatternList.
        /// </summary>
        void OnGetParsedEnemyPatternList(List<ParsedEnemyPattern> list);
    }

    /// <summary>
    /// 解析用のエネミーパターンシーケンスリストを取得するリスナー
    /// </summary>
    /// 

    public interface IGetParsedEnemyPatternSequenceListListener
    {

        /// <summary>
        /// Parsed pattern sequence rows, twin of the raw sequence listener.
        /// </summary>
        void OnGetParsedEnemyPatternSequenceList(List<ParsedEnemyPatternSequence> list);
    }

    /// <summary>
    /// 解析用のエネミースキルリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedEnemySkillListListener
    {

        /// <summary>
        /// Parsed enemy skill rows, separate from the general ParsedSkill list.
        /// </summary>
        void OnGetParsedEnemySkillList(List<ParsedEnemySkill> list);
    }

    /// <summary>
    /// 解析用のスキルリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedSkillListListener
    {

        /// <summary>
        /// Parsed skill rows, with no raw counterpart here.
        /// </summary>
        void OnGetParsedSkillList(List<ParsedSkill> list);
    }

    /// <summary>
    /// 解析用のキャラクタースキルリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterSkillListListener
    {

        /// <summary>
        /// Parsed character skill rows, distinct from the enemy skill list.
        /// </summary>
        void OnGetParsedCharacterSkillList(List<ParsedCharacterSkill> list);
    }

    /// <summary>
    /// 解析用のキャラクター好感度リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterLikingListListener
    {

        /// <summary>
        /// Parsed character liking rows; liking words come through
        /// OnGetParsedCharacterLikingWordsList.
        /// </summary>
        void OnGetParsedCharacterLikingList(List<ParsedCharacterLiking> list);
    }

    /// <summary>
    /// 解析用のキャラクター好感度経験値リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterFriendlyExpListListener
    {

        /// <summary>
        /// Parsed friendly experience rows, one complete List per call.
        /// </summary>
        void OnGetParsedCharacterFriendlyExpList(List<ParsedCharacterFriendlyExp> list);
    }

    /// <summary>
    /// 解析用のキャラクター好感度クエストリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterFriendlyQuestListListener
    {

        /// <summary>
        /// Parsed friendly quest rows, with no raw listener here.
        /// </summary>
        void OnGetParsedCharacterFriendlyQuestList(List<ParsedCharacterFriendlyQuest> list);
    }

    /// <summary>
    /// 解析用のキャラクターボイスリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterVoiceListListener
    {

        /// <summary>
        /// Parsed character voice rows, twin of OnGetCharacterVoiceList.
        /// </summary>
        void OnGetParsedCharacterVoiceList(List<ParsedCharacterVoice> list);
    }

    /// <summary>
    /// 解析用のキャラモデルリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterModelListListener

    {

        /// <summary>
        /// Parsed character model rows, delivered as one List.
        /// </summary>
        void OnGetParsedCharacterModelList(List<ParsedCharacterModel> list);
    }

    /// <summary>
    /// 解析用のキャラ相性クロストークリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterCrosstalkListListener

    {

        /// <summary>
        /// Parsed crosstalk rows; their conditions arrive through the next listener.
        /// </summary>
        void OnGetParsedCharacterCrosstalkList(List<ParsedCharacterCrosstalk> list);
    }

    /// <summary>
    /// 解析用のキャラ相性クロストーク条件リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterCrosstalkConditionListListener

    {

        /// <summary>
        /// Parsed crosstalk condition rows, paired with the crosstalk list.
        /// </summary>
        void OnGetParsedCharacterCrosstalkConditionList(List<ParsedCharacterCrosstalkCondition> list);
    }

    /// <summary>
    /// 解析用のキャラクター好感度ワードリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterLikingWordsListListener

    {

        /// <summary>
        /// Parsed liking words rows, paired with the character liking list.
        /// </summary>
        void OnGetParsedCharacterLikingWordsList(List<ParsedCharacterLikingWords> list);
    }

    /// <summary>
    /// 解析用のキャラ進化リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedCharacterEvolutionListListener

    {

        /// <summary>
        /// Parsed character evolution rows, with no raw counterpart here.
        /// </summary>
        void OnGetParsedCharacterEvolutionList(List<ParsedCharacterEvolution> list);
    }

    /// <summary>
    /// 解析用のインフォメーションリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedInformationListListener
    {

        /// <summary>
        /// Parsed information rows, separate from the information gift lists.
        /// </summary>
        void OnGetParsedInformationList(List<ParsedInformation> list);
    }

    /// <summary>
    /// 解析用のTipsリストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedTipsListListener
    {

        /// <summary>
        /// Parsed tips rows, one complete List per call.
        /// </summary>
        void OnGetParsedTipsList(List<ParsedTips> list);
    }

    /// <summary>
    /// 解析用のアイテム生成進捗リストを取得するリスナー
    /// </summary>
    /// 
    public interface IGetParsedItemBatchProgressListListener
    {

        /// <summary>
        /// Parsed item batch progress rows, twin of OnGetItemBatchProgressList.
        /// </summary>
        void OnGetParsedItemBatchProgressList(List<ParsedItemBatchProgress> list);
    }

    /// <summary>
    /// Listener for Parsed home object rows, shaped like every other interface here with one
    /// method.
    /// </summary>
    public interface IGetParsedHomeObjectListListener
    {
        /// <summary>
        /// Receives the whole Parsed home object list; its raw twin is declared just below.
        /// </summary>
        void OnGetParsedHomeObjectList(List<ParsedHomeObject> list);
    }

    /// <summary>
    /// Listener for raw home object rows, pairing with the Parsed home object listener above.
    /// </summary>
    public interface IGetHomeObjectListListener
    {
        /// <summary>
        /// Receives the whole raw HomeObject list in a single call.
        /// </summary>
        void OnGetHomeObjectList(List<HomeObject> list);
    }

    /// <summary>
    /// ガイドメッセージ リスト
    /// </summary>
    public interface IGetGuideMessageListListener
    {

        /// <summary>
        /// Raw guide message rows, twin of OnGetParsedGuideMessageList.
        /// </summary>
        void OnGetGuideMessageList(List<GuideMessage> list);
    }

    /// <summary>
    /// ガイドボイス リスト
    /// </summary>
    public interface IGetGuideVoiceListListener
    {

        /// <summary>
        /// Raw guide voice rows, counterpart of OnGetParsedGuideVoiceList.
        /// </summary>
        void OnGetGuideVoiceList(List<GuideVoice> list);
    }


    /// <summary>
    /// メッセージ リスト
    /// </summary>
    public interface IGetMessageListListener
    {

        /// <summary>
        /// Raw message rows, matching OnGetParsedMessageList.
        /// </summary>
        void OnGetMessageList(List<Message> list);
    }

    /// <summary>
    /// ナビボイス リスト
    /// </summary>
    public interface IGetNaviVoiceListListener
    {

        /// <summary>
        /// Raw navi voice rows, twin of OnGetParsedNaviVoiceList.
        /// </summary>
        void OnGetNaviVoiceList(List<NaviVoice> list);
    }

    /// <summary>
    /// ミニゲームリワードリスト
    /// </summary>
    public interface IGetMinigameRewardListListener
    {

        /// <summary>
        /// Raw minigame reward rows; the Parsed twin is the last listener in the file.
        /// </summary>
        void OnGetMinigameRewardList(List<MinigameReward> list);
    }

    /// <summary>
    /// 解析用のミニゲームリワードリストを取得するリスナー
    /// </summary>
    public interface IGetParsedMinigameRewardListListener
    {

        /// <summary>
        /// Parsed minigame reward rows, counterpart of OnGetMinigameRewardList.
        /// </summary>
        void OnGetParsedMinigameRewardList(List<ParsedMinigameReward> list);
    }
}
