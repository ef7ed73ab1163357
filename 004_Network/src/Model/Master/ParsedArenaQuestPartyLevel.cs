using System;
using System.Collections;
using ModelMaster = global::Model.Master;
using ModelsUtil;
using Interfaces = global::Model.Master.Interfaces;
using UnityLibs;

namespace Model.Master
{
    /// <summary>
    /// Typed form of an arena_quest_party_level row. The parameterless constructor leaves every
    /// long at 0, every string null and the cached date at DateTime.MinValue until a Parse call
    /// fills them, and the other two constructors fill them at once.
    /// </summary>
    public class ParsedArenaQuestPartyLevel : Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Backing string for UpdateDate. The setter compares the new value against it to decide
        /// whether a fresh DateTime conversion is needed.
        /// </summary>
        private string updateDate_;

        /** NOTE: 変換後を保持しておき、アクセスされたら最新の文字列と照らし合わせて差がなかったらそのまま、差があったら変換し直すで実装 */
        private DateTime parsed_updateDate_;

        public ParsedArenaQuestPartyLevel()
        {

        }

        public ParsedArenaQuestPartyLevel(ArenaQuestPartyLevel model)
        {
            // Delegates to the typed Parse. A null model makes that call throw
            // NullReferenceException at the first property read, before any property is set.
            Parse(model);
        }

        public ParsedArenaQuestPartyLevel(IDictionary param)
        {
            // Each key read by Parse(IDictionary) must hold a string or null, because every value
            // is cast with (string) and any other runtime type throws InvalidCastException.
            Parse(param);
        }

        /// <summary>
        /// Fixed table name written in the same snake_case style as the column keys that
        /// Parse(IDictionary) reads.
        /// </summary>
        string Interfaces.IParsedMasterModel.TableName { get{ return "arena_quest_party_level"; } }

        void Interfaces.IParsedMasterModel.Parse(IModel model)
        {
            // The cast limits this entry point to ArenaQuestPartyLevel. Any other IModel type
            // throws InvalidCastException before a property changes, while null passes the cast
            // and then fails inside Parse.
            Parse((ArenaQuestPartyLevel)model);
        }

        public    long         Id                 { get; set; }
        public    long         ArenaQuestId       { get; set; }
        public    long         ArenaRankId        { get; set; }
        public    long         BaseLevel          { get; set; }
        public    long         UpLevel            { get; set; }
        public    long         MaxLevel           { get; set; }
        public    long         DeleteFlg          { get; set; }
        public    string       InsertDate         { get; set; }

        /// <summary>
        /// Reconverts only when the text really changes, because string != compares contents.
        /// Setting "A" twice calls ModelsHelper.ToDateTime once. Setting null on a fresh instance
        /// equals the null backing field, so no conversion runs and the cached value stays
        /// DateTime.MinValue.
        /// </summary>
        public    string       UpdateDate         { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value); } } }
        /** NOTE: 変換後を返します */
        public    DateTime     GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Copies every column, converting the numeric ones with ModelsHelper.ToInt64 and keeping
        /// InsertDate as raw text. The assignments run top to bottom with no rollback, so an
        /// exception partway leaves the earlier properties already overwritten.
        /// </summary>
        public void Parse(ArenaQuestPartyLevel model)
        {
            Id                 = ModelsHelper.ToInt64(model.Id);
            ArenaQuestId       = ModelsHelper.ToInt64(model.ArenaQuestId);
            ArenaRankId        = ModelsHelper.ToInt64(model.ArenaRankId);
            BaseLevel          = ModelsHelper.ToInt64(model.BaseLevel);
            UpLevel            = ModelsHelper.ToInt64(model.UpLevel);
            MaxLevel           = ModelsHelper.ToInt64(model.MaxLevel);
            DeleteFlg          = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate         = model.InsertDate;
            // Assigned through the property, not the field, so the cached DateTime is refreshed
            // here too when the text differs.
            UpdateDate         = model.UpdateDate;
        }

        /// <summary>
        /// Reads nine fixed keys. A value of the wrong type throws at its own line, so the
        /// properties above it already hold the new row while the later ones keep old values.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id                 = ModelsHelper.ToInt64((string)param["id"]);
            ArenaQuestId       = ModelsHelper.ToInt64((string)param["arena_quest_id"]);
            ArenaRankId        = ModelsHelper.ToInt64((string)param["arena_rank_id"]);
            BaseLevel          = ModelsHelper.ToInt64((string)param["base_level"]);
            UpLevel            = ModelsHelper.ToInt64((string)param["up_level"]);
            MaxLevel           = ModelsHelper.ToInt64((string)param["max_level"]);
            DeleteFlg          = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate         = (string)param["insert_date"];
            // Set last, like in the typed overload, so the cached DateTime is only refreshed once
            // every other column has been read without error.
            UpdateDate         = (string)param["update_date"];
        }
    }

    /// <summary>
    /// Typed form of an arena_rank row, with the same three construction paths and the same cached
    /// UpdateDate conversion as the class above.
    /// </summary>
    public class ParsedArenaRank : Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Holds the raw UpdateDate text that the setter compares against before converting again.
        /// </summary>
        private string updateDate_;

        /** NOTE: 変換後を保持しておき、アクセスされたら最新の文字列と照らし合わせて差がなかったらそのまま、差があったら変換し直すで実装 */
        private DateTime parsed_updateDate_;

        public ParsedArenaRank()
        {

        }

        public ParsedArenaRank(ArenaRank model)
        {
            // Fills all properties from the typed model at once. A null argument throws inside
            // Parse before any assignment.
            Parse(model);
        }

        public ParsedArenaRank(IDictionary param)
        {
            // Builds the instance from a string dictionary. Any non-string value under a read key
            // throws InvalidCastException.
            Parse(param);
        }

        /// <summary>
        /// Table name used through the interface; it matches the key style read by
        /// Parse(IDictionary).
        /// </summary>
        string Interfaces.IParsedMasterModel.TableName { get{ return "arena_rank"; } }

        void Interfaces.IParsedMasterModel.Parse(IModel model)
        {
            // Only an ArenaRank passes this cast; other IModel types throw before anything is
            // assigned.
            Parse((ArenaRank)model);
        }

        public    long         Id                 { get; set; }
        public    long         GroupNo            { get; set; }
        public    string       Name               { get; set; }
        public    string       SubName            { get; set; }
        public    long         TotalArenaPoint    { get; set; }
        public    long         RankingNo          { get; set; }
        public    double       BonusRate          { get; set; }
        public    long         BonusPoint         { get; set; }
        /// <summary>
        /// Kept as a string and never converted, unlike Id and the other numeric columns.
        /// </summary>
        public    string       BattleBackgroundId { get; set; }
        public    long         DeleteFlg          { get; set; }
        public    string       InsertDate         { get; set; }

        /// <summary>
        /// Same change-guarded conversion as the other classes: equal text skips
        /// ModelsHelper.ToDateTime, and a changed string reconverts at once in the setter.
        /// </summary>
        public    string       UpdateDate         { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value); } } }
        /** NOTE: 変換後を返します */
        public    DateTime     GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(ArenaRank model)
        {
            Id                 = ModelsHelper.ToInt64(model.Id);
            GroupNo            = ModelsHelper.ToInt64(model.GroupNo);
            Name               = model.Name;
            SubName            = model.SubName;
            TotalArenaPoint    = ModelsHelper.ToInt64(model.TotalArenaPoint);
            RankingNo          = ModelsHelper.ToInt64(model.RankingNo);
            BonusRate          = ModelsHelper.ToDouble(model.BonusRate);
            BonusPoint         = ModelsHelper.ToInt64(model.BonusPoint);
            BattleBackgroundId = model.BattleBackgroundId;
            DeleteFlg          = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate         = model.InsertDate;
            UpdateDate         = model.UpdateDate;
        }

        /// <summary>
        /// Dictionary overload of the typed Parse. It reads the same columns under snake_case keys,
        /// with the same conversions and the same order.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id                 = ModelsHelper.ToInt64((string)param["id"]);
            GroupNo            = ModelsHelper.ToInt64((string)param["group_no"]);
            Name               = (string)param["name"];
            SubName            = (string)param["sub_name"];
            TotalArenaPoint    = ModelsHelper.ToInt64((string)param["total_arena_point"]);
            RankingNo          = ModelsHelper.ToInt64((string)param["ranking_no"]);
            BonusRate          = ModelsHelper.ToDouble((string)param["bonus_rate"]);
            BonusPoint         = ModelsHelper.ToInt64((string)param["bonus_point"]);
            BattleBackgroundId = (string)param["battle_background_id"];
            DeleteFlg          = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate         = (string)param["insert_date"];
            // Written through the setter, so the cached DateTime follows the new text.
            UpdateDate         = (string)param["update_date"];
        }
    }

    /// <summary>
    /// Typed form of an arena_reward row, built the same way as the arena classes above.
    /// </summary>
    public class ParsedArenaReward : Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Raw UpdateDate text that the setter uses to spot a real change.
        /// </summary>
        private string updateDate_;

        /** NOTE: 変換後を保持しておき、アクセスされたら最新の文字列と照らし合わせて差がなかったらそのまま、差があったら変換し直すで実装 */
        private DateTime parsed_updateDate_;

        public ParsedArenaReward()
        {

        }

        public ParsedArenaReward(ArenaReward model)
        {
            // Typed-model path; a null model fails at the first property read inside Parse.
            Parse(model);
        }

        public ParsedArenaReward(IDictionary param)
        {
            // Dictionary path; every read key must map to a string or null.
            Parse(param);
        }

        /// <summary>
        /// Interface table name in snake_case, matching the dictionary keys.
        /// </summary>
        string Interfaces.IParsedMasterModel.TableName { get{ return "arena_reward"; } }

        void Interfaces.IParsedMasterModel.Parse(IModel model)
        {
            // The explicit interface call accepts only ArenaReward; anything else throws
            // InvalidCastException.
            Parse((ArenaReward)model);
        }

        public    long         Id                 { get; set; }
        public    long         ArenaSeasonId      { get; set; }
        public    long         RewardType         { get; set; }
        /// <summary>
        /// TopRankNo and BottomRankNo are stored as given, and no relation between the two is
        /// checked here.
        /// </summary>
        public    long         TopRankNo          { get; set; }
        public    long         BottomRankNo       { get; set; }
        public    long         ArenaPoint         { get; set; }
        public    long         WinCount           { get; set; }
        /// <summary>
        /// GiftDate stays text; only UpdateDate gets a cached DateTime in this class.
        /// </summary>
        public    string       GiftDate           { get; set; }
        public    string       GiftBoxCaption     { get; set; }
        public    long         MessageId          { get; set; }
        public    long         DeleteFlg          { get; set; }
        public    string       InsertDate         { get; set; }

        /// <summary>
        /// The conversion runs only when the assigned string differs from the stored one, so
        /// repeated Parse calls with an unchanged row do not reconvert the date.
        /// </summary>
        public    string       UpdateDate         { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value); } } }
        /** NOTE: 変換後を返します */
        public    DateTime     GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Copies twelve columns. GiftDate, GiftBoxCaption and InsertDate stay strings, and the
        /// rest are turned into longs with ModelsHelper.ToInt64.
        /// </summary>
        public void Parse(ArenaReward model)
        {
            Id                 = ModelsHelper.ToInt64(model.Id);
            ArenaSeasonId      = ModelsHelper.ToInt64(model.ArenaSeasonId);
            RewardType         = ModelsHelper.ToInt64(model.RewardType);
            TopRankNo          = ModelsHelper.ToInt64(model.TopRankNo);
            BottomRankNo       = ModelsHelper.ToInt64(model.BottomRankNo);
            ArenaPoint         = ModelsHelper.ToInt64(model.ArenaPoint);
            WinCount           = ModelsHelper.ToInt64(model.WinCount);
            GiftDate           = model.GiftDate;
            GiftBoxCaption     = model.GiftBoxCaption;
            MessageId          = ModelsHelper.ToInt64(model.MessageId);
            DeleteFlg          = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate         = model.InsertDate;
            UpdateDate         = model.UpdateDate;
        }

        /// <summary>
        /// Reads the same twelve columns by snake_case key. A wrong-typed value stops the method at
        /// that line, leaving a partly updated instance.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id                 = ModelsHelper.ToInt64((string)param["id"]);
            ArenaSeasonId      = ModelsHelper.ToInt64((string)param["arena_season_id"]);
            RewardType         = ModelsHelper.ToInt64((string)param["reward_type"]);
            TopRankNo          = ModelsHelper.ToInt64((string)param["top_rank_no"]);
            BottomRankNo       = ModelsHelper.ToInt64((string)param["bottom_rank_no"]);
            ArenaPoint         = ModelsHelper.ToInt64((string)param["arena_point"]);
            WinCount           = ModelsHelper.ToInt64((string)param["win_count"]);
            GiftDate           = (string)param["gift_date"];
            GiftBoxCaption     = (string)param["gift_box_caption"];
            MessageId          = ModelsHelper.ToInt64((string)param["message_id"]);
            DeleteFlg          = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate         = (string)param["insert_date"];
            // Assigned last through the property, which refreshes the cached DateTime.
            UpdateDate         = (string)param["update_date"];
        }
    }

    /// <summary>
    /// Typed form of an arena_reward_detail row, following the same pattern as the classes above.
    /// </summary>
    public class ParsedArenaRewardDetail : Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Raw UpdateDate text kept to compare against new values in the setter.
        /// </summary>
        private string updateDate_;

        /** NOTE: 変換後を保持しておき、アクセスされたら最新の文字列と照らし合わせて差がなかったらそのまま、差があったら変換し直すで実装 */
        private DateTime parsed_updateDate_;

        public ParsedArenaRewardDetail()
        {

        }

        public ParsedArenaRewardDetail(ArenaRewardDetail model)
        {
            // Fills the instance from the typed model right away.
            Parse(model);
        }

        public ParsedArenaRewardDetail(IDictionary param)
        {
            // Fills the instance from a dictionary whose read values must be strings or null.
            Parse(param);
        }

        /// <summary>
        /// Interface table name, in the same snake_case form as the keys below.
        /// </summary>
        string Interfaces.IParsedMasterModel.TableName { get{ return "arena_reward_detail"; } }

        void Interfaces.IParsedMasterModel.Parse(IModel model)
        {
            // Casts to ArenaRewardDetail; a different IModel type throws before any property
            // changes.
            Parse((ArenaRewardDetail)model);
        }

        public    long         Id                 { get; set; }
        public    long         ArenaRewardId      { get; set; }
        public    long         Type               { get; set; }
        public    long         ObjectId           { get; set; }
        public    long         Count              { get; set; }
        public    long         Exp                { get; set; }
        public    long         Level              { get; set; }
        public    long         DeleteFlg          { get; set; }
        public    string       InsertDate         { get; set; }

        /// <summary>
        /// Change-guarded setter: identical text skips the conversion, and new text updates both
        /// the string and the cached DateTime.
        /// </summary>
        public    string       UpdateDate         { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value); } } }
        /** NOTE: 変換後を返します */
        public    DateTime     GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Every column but InsertDate and UpdateDate is numeric and goes through
        /// ModelsHelper.ToInt64.
        /// </summary>
        public void Parse(ArenaRewardDetail model)
        {
            Id                 = ModelsHelper.ToInt64(model.Id);
            ArenaRewardId      = ModelsHelper.ToInt64(model.ArenaRewardId);
            Type               = ModelsHelper.ToInt64(model.Type);
            ObjectId           = ModelsHelper.ToInt64(model.ObjectId);
            Count              = ModelsHelper.ToInt64(model.Count);
            Exp                = ModelsHelper.ToInt64(model.Exp);
            Level              = ModelsHelper.ToInt64(model.Level);
            DeleteFlg          = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate         = model.InsertDate;
            UpdateDate         = model.UpdateDate;
        }

        /// <summary>
        /// Reads ten keys; each numeric one is cast to string first and then converted.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id                 = ModelsHelper.ToInt64((string)param["id"]);
            ArenaRewardId      = ModelsHelper.ToInt64((string)param["arena_reward_id"]);
            Type               = ModelsHelper.ToInt64((string)param["type"]);
            ObjectId           = ModelsHelper.ToInt64((string)param["object_id"]);
            Count              = ModelsHelper.ToInt64((string)param["count"]);
            Exp                = ModelsHelper.ToInt64((string)param["exp"]);
            Level              = ModelsHelper.ToInt64((string)param["level"]);
            DeleteFlg          = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate         = (string)param["insert_date"];
            // Routed through the setter so the cached DateTime tracks this value.
            UpdateDate         = (string)param["update_date"];
        }
    }

    /// <summary>
    /// Typed form of an arena_season row, with three text date columns besides UpdateDate.
    /// </summary>
    public class ParsedArenaSeason : Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Raw UpdateDate text compared on each set to avoid converting again.
        /// </summary>
        private string updateDate_;

        /** NOTE: 変換後を保持しておき、アクセスされたら最新の文字列と照らし合わせて差がなかったらそのまま、差があったら変換し直すで実装 */
        private DateTime parsed_updateDate_;

        public ParsedArenaSeason()
        {

        }

        public ParsedArenaSeason(ArenaSeason model)
        {
            // Typed-model construction; a null argument throws inside Parse.
            Parse(model);
        }

        public ParsedArenaSeason(IDictionary param)
        {
            // Dictionary construction; wrong-typed values throw InvalidCastException.
            Parse(param);
        }

        /// <summary>
        /// Interface table name matching the snake_case column keys.
        /// </summary>
        string Interfaces.IParsedMasterModel.TableName { get{ return "arena_season"; } }

        void Interfaces.IParsedMasterModel.Parse(IModel model)
        {
            // Only an ArenaSeason gets past this cast.
            Parse((ArenaSeason)model);
        }

        public    long         Id                 { get; set; }
        public    long         ArenaSeasonGroupId { get; set; }
        public    string       Name               { get; set; }
        public    long         DisplayMonth       { get; set; }
        public    long         DisplayNumber      { get; set; }
        /// <summary>
        /// StartDate, EndDate and ResetDate all stay strings. Code that needs them as DateTime must
        /// convert them itself, since only UpdateDate is cached here.
        /// </summary>
        public    string       StartDate          { get; set; }
        /// <summary>
        /// RivalMaxLevel and RivalMinLevel are copied independently, and nothing here checks how
        /// they relate.
        /// </summary>
        public    long         RivalMaxLevel      { get; set; }
        public    long         RivalMinLevel      { get; set; }
        public    double       QuestAppearBaseRate { get; set; }
        public    double       QuestAppearUpRate  { get; set; }
        public    string       EndDate            { get; set; }
        public    string       ResetDate          { get; set; }
        public    long         DeleteFlg          { get; set; }
        public    string       InsertDate         { get; set; }

        /// <summary>
        /// Converts only on a real change, so re-parsing the same row leaves the cached DateTime as
        /// it was.
        /// </summary>
        public    string       UpdateDate         { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value); } } }
        /** NOTE: 変換後を返します */
        public    DateTime     GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(ArenaSeason model)
        {
            Id                 = ModelsHelper.ToInt64(model.Id);
            ArenaSeasonGroupId = ModelsHelper.ToInt64(model.ArenaSeasonGroupId);
            Name               = model.Name;
            DisplayMonth       = ModelsHelper.ToInt64(model.DisplayMonth);
            DisplayNumber      = ModelsHelper.ToInt64(model.DisplayNumber);
            StartDate          = model.StartDate;
            RivalMaxLevel      = ModelsHelper.ToInt64(model.RivalMaxLevel);
            RivalMinLevel      = ModelsHelper.ToInt64(model.RivalMinLevel);
            QuestAppearBaseRate = ModelsHelper.ToDouble(model.QuestAppearBaseRate);
            QuestAppearUpRate  = ModelsHelper.ToDouble(model.QuestAppearUpRate);
            EndDate            = model.EndDate;
            ResetDate          = model.ResetDate;
            DeleteFlg          = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate         = model.InsertDate;
            UpdateDate         = model.UpdateDate;
        }

        /// <summary>
        /// Dictionary version of the method above, reading the same fifteen columns by snake_case
        /// key in the same order.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id                 = ModelsHelper.ToInt64((string)param["id"]);
            ArenaSeasonGroupId = ModelsHelper.ToInt64((string)param["arena_season_group_id"]);
            Name               = (string)param["name"];
            DisplayMonth       = ModelsHelper.ToInt64((string)param["display_month"]);
            DisplayNumber      = ModelsHelper.ToInt64((string)param["display_number"]);
            StartDate          = (string)param["start_date"];
            RivalMaxLevel      = ModelsHelper.ToInt64((string)param["rival_max_level"]);
            RivalMinLevel      = ModelsHelper.ToInt64((string)param["rival_min_level"]);
            QuestAppearBaseRate = ModelsHelper.ToDouble((string)param["quest_appear_base_rate"]);
            QuestAppearUpRate  = ModelsHelper.ToDouble((string)param["quest_appear_up_rate"]);
            EndDate            = (string)param["end_date"];
            ResetDate          = (string)param["reset_date"];
            DeleteFlg          = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate         = (string)param["insert_date"];
            // Set through the property so the cached DateTime is refreshed.
            UpdateDate         = (string)param["update_date"];
        }
    }

    /// <summary>
    /// Typed form of an arena_season_group row; most of its columns are text.
    /// </summary>
    public class ParsedArenaSeasonGroup : Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Raw UpdateDate text that the setter compares against.
        /// </summary>
        private string updateDate_;

        /** NOTE: 変換後を保持しておき、アクセスされたら最新の文字列と照らし合わせて差がなかったらそのまま、差があったら変換し直すで実装 */
        private DateTime parsed_updateDate_;

        public ParsedArenaSeasonGroup()
        {

        }

        public ParsedArenaSeasonGroup(ArenaSeasonGroup model)
        {
            // Parses the typed model immediately.
            Parse(model);
        }

        public ParsedArenaSeasonGroup(IDictionary param)
        {
            // Parses the dictionary immediately; each read value must be a string or null.
            Parse(param);
        }

        /// <summary>
        /// Interface table name in snake_case.
        /// </summary>
        string Interfaces.IParsedMasterModel.TableName { get{ return "arena_season_group"; } }

        void Interfaces.IParsedMasterModel.Parse(IModel model)
        {
            // Casts to ArenaSeasonGroup; any other model type throws.
            Parse((ArenaSeasonGroup)model);
        }

        public    long         Id                 { get; set; }
        public    string       Name               { get; set; }
        public    string       SubName            { get; set; }
        public    string       Caption            { get; set; }
        public    string       DisplayStartDate   { get; set; }
        public    string       DisplayEndDate     { get; set; }
        public    long         DeleteFlg          { get; set; }
        public    string       InsertDate         { get; set; }

        /// <summary>
        /// Same guarded conversion: ModelsHelper.ToDateTime runs only when the new text differs
        /// from the stored text.
        /// </summary>
        public    string       UpdateDate         { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value); } } }
        /** NOTE: 変換後を返します */
        public    DateTime     GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Only Id and DeleteFlg are numeric. DisplayStartDate and DisplayEndDate are copied as
        /// plain strings with no date conversion.
        /// </summary>
        public void Parse(ArenaSeasonGroup model)
        {
            Id                 = ModelsHelper.ToInt64(model.Id);
            Name               = model.Name;
            SubName            = model.SubName;
            Caption            = model.Caption;
            DisplayStartDate   = model.DisplayStartDate;
            DisplayEndDate     = model.DisplayEndDate;
            DeleteFlg          = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate         = model.InsertDate;
            UpdateDate         = model.UpdateDate;
        }

        /// <summary>
        /// Reads nine keys, two of them through ToInt64 and the rest as plain strings.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id                 = ModelsHelper.ToInt64((string)param["id"]);
            Name               = (string)param["name"];
            SubName            = (string)param["sub_name"];
            Caption            = (string)param["caption"];
            DisplayStartDate   = (string)param["display_start_date"];
            DisplayEndDate     = (string)param["display_end_date"];
            DeleteFlg          = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate         = (string)param["insert_date"];
            // Goes through the setter so the cached date stays in step with the text.
            UpdateDate         = (string)param["update_date"];
        }
    }

    /// <summary>
    /// Typed form of an arena_winning_bonus row, the smallest of these shapes.
    /// </summary>
    public class ParsedArenaWinningBonus : Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Raw UpdateDate text used by the setter's change check.
        /// </summary>
        private string updateDate_;

        /** NOTE: 変換後を保持しておき、アクセスされたら最新の文字列と照らし合わせて差がなかったらそのまま、差があったら変換し直すで実装 */
        private DateTime parsed_updateDate_;

        public ParsedArenaWinningBonus()
        {

        }

        public ParsedArenaWinningBonus(ArenaWinningBonus model)
        {
            // Typed-model path into Parse.
            Parse(model);
        }

        public ParsedArenaWinningBonus(IDictionary param)
        {
            // Dictionary path into Parse; read values must be strings or null.
            Parse(param);
        }

        /// <summary>
        /// Interface table name for this row type.
        /// </summary>
        string Interfaces.IParsedMasterModel.TableName { get{ return "arena_winning_bonus"; } }

        void Interfaces.IParsedMasterModel.Parse(IModel model)
        {
            // Accepts only ArenaWinningBonus through the interface; other types throw.
            Parse((ArenaWinningBonus)model);
        }

        public    long         Id                 { get; set; }
        public    long         StraightWinCount   { get; set; }
        public    double       BonusRate          { get; set; }
        public    long         DeleteFlg          { get; set; }
        public    string       InsertDate         { get; set; }

        /// <summary>
        /// Reconverts only when the assigned text differs from the stored text.
        /// </summary>
        public    string       UpdateDate         { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value); } } }
        /** NOTE: 変換後を返します */
        public    DateTime     GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(ArenaWinningBonus model)
        {
            Id                 = ModelsHelper.ToInt64(model.Id);
            StraightWinCount   = ModelsHelper.ToInt64(model.StraightWinCount);
            BonusRate          = ModelsHelper.ToDouble(model.BonusRate);
            DeleteFlg          = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate         = model.InsertDate;
            UpdateDate         = model.UpdateDate;
        }

        /// <summary>
        /// Same six columns read from dictionary keys.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id                 = ModelsHelper.ToInt64((string)param["id"]);
            StraightWinCount   = ModelsHelper.ToInt64((string)param["straight_win_count"]);
            BonusRate          = ModelsHelper.ToDouble((string)param["bonus_rate"]);
            DeleteFlg          = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate         = (string)param["insert_date"];
            UpdateDate         = (string)param["update_date"];
        }
    }

    /// <summary>
    /// Typed form of an assetbundle_version row, with all data columns numeric.
    /// </summary>
    public class ParsedAssetbundleVersion : Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Raw UpdateDate text for the setter's comparison.
        /// </summary>
        private string updateDate_;

        /** NOTE: 変換後を保持しておき、アクセスされたら最新の文字列と照らし合わせて差がなかったらそのまま、差があったら変換し直すで実装 */
        private DateTime parsed_updateDate_;

        public ParsedAssetbundleVersion()
        {

        }

        public ParsedAssetbundleVersion(AssetbundleVersion model)
        {
            // Builds the instance from the typed model.
            Parse(model);
        }

        public ParsedAssetbundleVersion(IDictionary param)
        {
            // Builds the instance from a string dictionary.
            Parse(param);
        }

        /// <summary>
        /// Interface table name for this row type.
        /// </summary>
        string Interfaces.IParsedMasterModel.TableName { get{ return "assetbundle_version"; } }

        void Interfaces.IParsedMasterModel.Parse(IModel model)
        {
            // Only an AssetbundleVersion passes this cast.
            Parse((AssetbundleVersion)model);
        }

        public    long         Id                 { get; set; }
        public    long         DeviceType         { get; set; }
        public    long         UpdateCount        { get; set; }
        public    long         DeleteFlg          { get; set; }
        public    string       InsertDate         { get; set; }

        /// <summary>
        /// Guarded conversion; unchanged text keeps the cached DateTime.
        /// </summary>
        public    string       UpdateDate         { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value); } } }
        /** NOTE: 変換後を返します */
        public    DateTime     GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Id, DeviceType, UpdateCount and DeleteFlg go through ToInt64, and InsertDate stays text.
        /// </summary>
        public void Parse(AssetbundleVersion model)
        {
            Id                 = ModelsHelper.ToInt64(model.Id);
            DeviceType         = ModelsHelper.ToInt64(model.DeviceType);
            UpdateCount        = ModelsHelper.ToInt64(model.UpdateCount);
            DeleteFlg          = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate         = model.InsertDate;
            UpdateDate         = model.UpdateDate;
        }

        /// <summary>
        /// Reads six keys, converting the four numeric ones after the string cast.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id                 = ModelsHelper.ToInt64((string)param["id"]);
            DeviceType         = ModelsHelper.ToInt64((string)param["device_type"]);
            UpdateCount        = ModelsHelper.ToInt64((string)param["update_count"]);
            DeleteFlg          = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate         = (string)param["insert_date"];
            UpdateDate         = (string)param["update_date"];
        }
    }

    /// <summary>
    /// Typed form of an attribute row, made of an id, three text columns and the usual flag and
    /// dates.
    /// </summary>
    public class ParsedAttribute : Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Raw UpdateDate text compared on each assignment.
        /// </summary>
        private string updateDate_;

        /** NOTE: 変換後を保持しておき、アクセスされたら最新の文字列と照らし合わせて差がなかったらそのまま、差があったら変換し直すで実装 */
        private DateTime parsed_updateDate_;

        public ParsedAttribute()
        {

        }

        public ParsedAttribute(Attribute model)
        {
            // Typed-model path. If a type named Attribute is declared in Model.Master, C# name
            // lookup picks it over System.Attribute imported by using System.
            Parse(model);
        }

        public ParsedAttribute(IDictionary param)
        {
            // Dictionary path; read values must be strings or null.
            Parse(param);
        }

        /// <summary>
        /// Interface table name for this row type.
        /// </summary>
        string Interfaces.IParsedMasterModel.TableName { get{ return "attribute"; } }

        void Interfaces.IParsedMasterModel.Parse(IModel model)
        {
            // The cast target follows the same name lookup as the constructor parameter, so it
            // fails for any other model type.
            Parse((Attribute)model);
        }

        public    long         Id                 { get; set; }
        public    string       Name               { get; set; }
        public    string       Caption            { get; set; }
        public    string       ImageId            { get; set; }
        public    long         DeleteFlg          { get; set; }
        public    string       InsertDate         { get; set; }

        /// <summary>
        /// Guarded conversion, as in the other classes.
        /// </summary>
        public    string       UpdateDate         { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value); } } }
        /** NOTE: 変換後を返します */
        public    DateTime     GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Name, Caption and ImageId are copied unchanged; only Id and DeleteFlg are converted.
        /// </summary>
        public void Parse(Attribute model)
        {
            Id                 = ModelsHelper.ToInt64(model.Id);
            Name               = model.Name;
            Caption            = model.Caption;
            ImageId            = model.ImageId;
            DeleteFlg          = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate         = model.InsertDate;
            UpdateDate         = model.UpdateDate;
        }

        /// <summary>
        /// Reads seven keys by snake_case name.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id                 = ModelsHelper.ToInt64((string)param["id"]);
            Name               = (string)param["name"];
            Caption            = (string)param["caption"];
            ImageId            = (string)param["image_id"];
            DeleteFlg          = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate         = (string)param["insert_date"];
            UpdateDate         = (string)param["update_date"];
        }
    }

    /// <summary>
    /// Typed form of a barter row, with text start and end dates and several numeric columns.
    /// </summary>
    public class ParsedBarter : Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Raw UpdateDate text checked by the setter.
        /// </summary>
        private string updateDate_;

        /** NOTE: 変換後を保持しておき、アクセスされたら最新の文字列と照らし合わせて差がなかったらそのまま、差があったら変換し直すで実装 */
        private DateTime parsed_updateDate_;

        public ParsedBarter()
        {

        }

        public ParsedBarter(Barter model)
        {
            // Builds the instance from the typed model.
            Parse(model);
        }

        public ParsedBarter(IDictionary param)
        {
            // Builds the instance from a dictionary; a non-string value throws.
            Parse(param);
        }

        /// <summary>
        /// Interface table name for this row type.
        /// </summary>
        string Interfaces.IParsedMasterModel.TableName { get{ return "barter"; } }

        void Interfaces.IParsedMasterModel.Parse(IModel model)
        {
            // Accepts only Barter; other IModel types throw InvalidCastException.
            Parse((Barter)model);
        }

        public    long         Id                 { get; set; }
        public    string       Name               { get; set; }
        public    string       Caption            { get; set; }
        public    long         BarterType         { get; set; }
        /// <summary>
        /// StartDate and EndDate stay strings; only UpdateDate gets a cached DateTime in this
        /// class.
        /// </summary>
        public    string       StartDate          { get; set; }
        public    string       EndDate            { get; set; }
        public    long         DisplayDateFlg     { get; set; }
        public    long         EventId            { get; set; }
        public    string       BannerImageId      { get; set; }
        public    long         OrderNo            { get; set; }
        public    long         DeleteFlg          { get; set; }
        public    string       InsertDate         { get; set; }

        /// <summary>
        /// Converts only when the assigned text changes, so an unchanged row costs no conversion.
        /// </summary>
        public    string       UpdateDate         { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value); } } }
        /** NOTE: 変換後を返します */
        public    DateTime     GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Thirteen columns: five through ToInt64, the others copied as text, with UpdateDate set
        /// last through its setter.
        /// </summary>
        public void Parse(Barter model)
        {
            Id                 = ModelsHelper.ToInt64(model.Id);
            Name               = model.Name;
            Caption            = model.Caption;
            BarterType         = ModelsHelper.ToInt64(model.BarterType);
            StartDate          = model.StartDate;
            EndDate            = model.EndDate;
            DisplayDateFlg     = ModelsHelper.ToInt64(model.DisplayDateFlg);
            EventId            = ModelsHelper.ToInt64(model.EventId);
            BannerImageId      = model.BannerImageId;
            OrderNo            = ModelsHelper.ToInt64(model.OrderNo);
            DeleteFlg          = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate         = model.InsertDate;
            UpdateDate         = model.UpdateDate;
        }

        /// <summary>
        /// Dictionary counterpart reading the same thirteen columns; a cast failure partway leaves
        /// earlier properties already updated.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id                 = ModelsHelper.ToInt64((string)param["id"]);
            Name               = (string)param["name"];
            Caption            = (string)param["caption"];
            BarterType         = ModelsHelper.ToInt64((string)param["barter_type"]);
            StartDate          = (string)param["start_date"];
            EndDate            = (string)param["end_date"];
            DisplayDateFlg     = ModelsHelper.ToInt64((string)param["display_date_flg"]);
            EventId            = ModelsHelper.ToInt64((string)param["event_id"]);
            BannerImageId      = (string)param["banner_image_id"];
            OrderNo            = ModelsHelper.ToInt64((string)param["order_no"]);
            DeleteFlg          = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate         = (string)param["insert_date"];
            // Assigned last through the property so the cached DateTime matches the new text.
            UpdateDate         = (string)param["update_date"];
        }
    }
}
