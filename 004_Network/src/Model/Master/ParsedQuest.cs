/*
 * Turns one row of the quest master table into typed values, either from a Quest model or from a
 * dictionary keyed by snake_case column names. Both Parse overloads set every property. Numeric
 * columns go through ModelsHelper.ToInt64, while text columns such as names, image ids and the
 * display and advance date columns are assigned unchanged as strings. UpdateDate is the one column
 * that also keeps a DateTime form: its setter caches the result of ModelsHelper.ToDateTime, and
 * GetParsedUpdateDate returns that cached value. Code that holds the object only as
 * IParsedMasterModel reaches the same Quest parse through the explicit interface members, which
 * also report the table name quest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;
using Model.Master.Interfaces;


namespace Model.Master
{
	/// <summary>
	/// マスタデータ (TableName: quest)
	/// </summary>
	public class ParsedQuest : IParsedMasterModel
	{
		/// <summary>
		/// Raw update-date text. It starts as null, so the first non-null assignment always counts
		/// as a change and triggers parsing.
		/// </summary>
		private string updateDate_;
		/// <summary>
		/// DateTime parsed from updateDate_ and kept in step by the UpdateDate setter. Until a
		/// non-null value is set it holds default(DateTime), which is DateTime.MinValue.
		/// </summary>
		private DateTime parsed_updateDate_;
		
		/// <summary>
		/// Leaves every property at its default, 0 for numbers and null for strings, until Parse is
		/// called.
		/// </summary>
		public ParsedQuest(){}
		
		/// <summary>
		/// Fills all properties from a Quest model at construction by delegating to Parse(Quest).
		/// </summary>
		public ParsedQuest(Quest model){
			Parse (model);
		}
		
		/// <summary>
		/// Fills all properties from a column-name dictionary at construction by delegating to
		/// Parse(IDictionary), with the same casting rules.
		/// </summary>
		public ParsedQuest(IDictionary param){
			Parse (param);
		}

		/// <summary>
		/// Name that identifies this parsed type through the interface; it matches the table named
		/// in the class summary.
		/// </summary>
		string IParsedMasterModel.TableName
		{
			get { return "quest"; }
		}

		/// <summary>
		/// Interface entry point for generic loaders. The cast throws InvalidCastException if the
		/// model is not a Quest. A null model passes the cast and then fails with
		/// NullReferenceException on the first member access in Parse(Quest).
		/// </summary>
		void IParsedMasterModel.Parse(IModel model)
		{
			Parse ((Quest)model);
		}

		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }
		
		/// <summary>
		/// グループ番号
		/// </summary>
		public long GroupNo { get; set; }
		
		/// <summary>
		/// クエストカテゴリーID
		/// </summary>
		public long QuestCategoryId { get; set; }
		
		/// <summary>
		/// カテゴリー
		/// </summary>
		public long Category { get; set; }
		
		/// <summary>
		/// クエストの種類
		/// </summary>
		public long QuestType { get; set; }
		
		/// <summary>
		/// クエスト名
		/// </summary>
		public string Name { get; set; }
		
		/// <summary>
		/// エリア名
		/// </summary>
		public string AreaName { get; set; }
		
		/// <summary>
		/// クエストの説明
		/// </summary>
		public string Caption { get; set; }
		
		/// <summary>
		/// 章
		/// </summary>
		public long Chapter { get; set; }
		
		/// <summary>
		/// 節
		/// </summary>
		public long Section { get; set; }
		
		/// <summary>
		/// WP使用
		/// </summary>
		public long UseWp { get; set; }
		
		/// <summary>
		/// キャラクターID
		/// </summary>
		public long CharacterId { get; set; }
		
		/// <summary>
		/// キャラクターフォームID
		/// </summary>
		public long CharacterFormId { get; set; }
		
		/// <summary>
		/// スキルID
		/// </summary>
		public long SkillId { get; set; }
		
		/// <summary>
		/// スキルレベルアップフラグ
		/// </summary>
		public long SkillLevelUpFlg { get; set; }
		
		/// <summary>
		/// 免除パターン
		/// </summary>
		public long ExemptionPattern { get; set; }
		
		/// <summary>
		/// 免除値
		/// </summary>
		public long ExemptionValue { get; set; }
		
		/// <summary>
		/// 表示ランク最小値
		/// </summary>
		public long DisplayRankMin { get; set; }
		
		/// <summary>
		/// 表示ランク最大値
		/// </summary>
		public long DisplayRankMax { get; set; }
		
		/// <summary>
		/// 必要クエストID
		/// </summary>
		public long NeedQuestId { get; set; }
		
		/// <summary>
		/// 必要クエストシーンID
		/// </summary>
		public string NeedQuestSceneId { get; set; }
		
		/// <summary>
		/// 必要キャラクターフォームID
		/// </summary>
		public long NeedCharacterFormId { get; set; }
		
		/// <summary>
		/// 必要キャラクターフォームのレベル
		/// </summary>
		public long NeedCharacterFormLevel { get; set; }
		
		/// <summary>
		/// アイコン画像ID
		/// </summary>
		public string IconImageId { get; set; }
		
		/// <summary>
		/// サムネイル画像ID
		/// </summary>
		public string ThumbnailImageId { get; set; }
		
		/// <summary>
		/// 優遇属性
		/// </summary>
		public long FavorableAttribute { get; set; }
		
		/// <summary>
		/// 出撃禁止キャラクターID
		/// </summary>
		public string ForbiddenCharacterId { get; set; }
		
		/// <summary>
		/// 編成必須キャラクターID
		/// </summary>
		public string NecessaryCharacterId { get; set; }
		
		/// <summary>
		/// 表示日
		/// </summary>
		public string DisplayDay { get; set; }
		
		/// <summary>
		/// 表示曜日
		/// </summary>
		public string DisplayWeek { get; set; }
		
		/// <summary>
		/// 先行公開開始日時
		/// </summary>
		public string AdvanceStartDate { get; set; }
		
		/// <summary>
		/// 優先公開終了日時
		/// </summary>
		public string PriorityEndDate { get; set; }
		
		/// <summary>
		/// 表示開始日時
		/// </summary>
		public string DisplayStartDate { get; set; }
		
		/// <summary>
		/// 表示終了日時
		/// </summary>
		public string DisplayEndDate { get; set; }
		
		/// <summary>
		/// キーアイテムID
		/// </summary>
		public long KeyItemId { get; set; }
		
		/// <summary>
		/// キーアイテムの数
		/// </summary>
		public long KeyItemCount { get; set; }
		
		/// <summary>
		/// キーによる開放分数
		/// </summary>
		public long KeyOpenMinute { get; set; }
		
		/// <summary>
		/// 並び順
		/// </summary>
		public long OrderNo { get; set; }
		
		/// <summary>
		/// 削除フラグ
		/// </summary>
		public long DeleteFlg { get; set; }
		
		/// <summary>
		/// 登録日時
		/// </summary>
		public string InsertDate { get; set; }
		
		/// <summary>
		/// <see cref="System.String"/>からパースして取得した<see cref="System.DateTime"/>値を使用する場合は
		/// <seealso cref="GetParsedUpdateDate"/>を使用してください。
		/// </summary>
		public string UpdateDate
		{
			get
			{
				return this.updateDate_;
			}
			// Compares with the stored text first, so ToDateTime only runs when the string changes
			// and reparsing the same row keeps the cached DateTime. Assigning null while the field
			// is still null is a no-op, which leaves the cached value at DateTime.MinValue.
			set
			{
				// 変更がなければスキップ
				if (this.updateDate_ != value)
				{
					this.updateDate_ = value;
					// Conversion happens here, at assignment time, so GetParsedUpdateDate is a
					// plain field read with no repeated parsing.
					this.parsed_updateDate_ = ModelsHelper.ToDateTime(value);
				}
			}
		}
		
		/// <summary>
		/// 更新日時
		/// </summary>
		public DateTime GetParsedUpdateDate()
		{
			// Returns the cached value, which reflects only the last UpdateDate assignment whose
			// text differed from the previous one.
			return this.parsed_updateDate_;
		}
		
		/// <summary>
		/// マスタデータ<see cref="Model.Master.Quest"/>からデータを値解析します
		/// </summary>
		public void Parse(Quest model)
		{
			// Overwrites every property, so one instance can be reused for another row. A null
			// model throws here before any property is set.
			Id = ModelsHelper.ToInt64(model.Id);
			GroupNo = ModelsHelper.ToInt64(model.GroupNo);
			QuestCategoryId = ModelsHelper.ToInt64(model.QuestCategoryId);
			Category = ModelsHelper.ToInt64(model.Category);
			QuestType = ModelsHelper.ToInt64(model.QuestType);
			// Text columns are assigned as they are, with no trimming or conversion.
			Name = model.Name;
			AreaName = model.AreaName;
			Caption = model.Caption;
			Chapter = ModelsHelper.ToInt64(model.Chapter);
			Section = ModelsHelper.ToInt64(model.Section);
			UseWp = ModelsHelper.ToInt64(model.UseWp);
			CharacterId = ModelsHelper.ToInt64(model.CharacterId);
			CharacterFormId = ModelsHelper.ToInt64(model.CharacterFormId);
			SkillId = ModelsHelper.ToInt64(model.SkillId);
			SkillLevelUpFlg = ModelsHelper.ToInt64(model.SkillLevelUpFlg);
			ExemptionPattern = ModelsHelper.ToInt64(model.ExemptionPattern);
			ExemptionValue = ModelsHelper.ToInt64(model.ExemptionValue);
			DisplayRankMin = ModelsHelper.ToInt64(model.DisplayRankMin);
			DisplayRankMax = ModelsHelper.ToInt64(model.DisplayRankMax);
			NeedQuestId = ModelsHelper.ToInt64(model.NeedQuestId);
			// NeedQuestSceneId is kept as a string, unlike the numeric id columns around it.
			NeedQuestSceneId = model.NeedQuestSceneId;
			NeedCharacterFormId = ModelsHelper.ToInt64(model.NeedCharacterFormId);
			NeedCharacterFormLevel = ModelsHelper.ToInt64(model.NeedCharacterFormLevel);
			IconImageId = model.IconImageId;
			ThumbnailImageId = model.ThumbnailImageId;
			FavorableAttribute = ModelsHelper.ToInt64(model.FavorableAttribute);
			ForbiddenCharacterId = model.ForbiddenCharacterId;
			NecessaryCharacterId = model.NecessaryCharacterId;
			DisplayDay = model.DisplayDay;
			DisplayWeek = model.DisplayWeek;
			// The advance, priority and display date columns stay raw strings with no parsed
			// DateTime form, so callers must convert them themselves.
			AdvanceStartDate = model.AdvanceStartDate;
			PriorityEndDate = model.PriorityEndDate;
			DisplayStartDate = model.DisplayStartDate;
			DisplayEndDate = model.DisplayEndDate;
			KeyItemId = ModelsHelper.ToInt64(model.KeyItemId);
			KeyItemCount = ModelsHelper.ToInt64(model.KeyItemCount);
			KeyOpenMinute = ModelsHelper.ToInt64(model.KeyOpenMinute);
			OrderNo = ModelsHelper.ToInt64(model.OrderNo);
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			// Assigned through the property rather than the field, so the cached DateTime is
			// refreshed whenever this row's text differs from the last one.
			UpdateDate = model.UpdateDate;
		}
		
		/// <summary>
		/// Reads the row by snake_case keys, one per property, in the same order as Parse(Quest).
		/// Every entry is cast to string first, so numeric columns must arrive as text.
		/// </summary>
		public void Parse(IDictionary param)
		{
			// An entry that exists but holds a non-string object, such as a boxed number, throws
			// InvalidCastException at its cast. Properties assigned before that line keep their
			// new values, and later ones keep their old values.
			Id = ModelsHelper.ToInt64((string)param["id"]);
			GroupNo = ModelsHelper.ToInt64((string)param["group_no"]);
			QuestCategoryId = ModelsHelper.ToInt64((string)param["quest_category_id"]);
			Category = ModelsHelper.ToInt64((string)param["category"]);
			QuestType = ModelsHelper.ToInt64((string)param["quest_type"]);
			Name = (string)param["name"];
			AreaName = (string)param["area_name"];
			Caption = (string)param["caption"];
			Chapter = ModelsHelper.ToInt64((string)param["chapter"]);
			Section = ModelsHelper.ToInt64((string)param["section"]);
			UseWp = ModelsHelper.ToInt64((string)param["use_wp"]);
			CharacterId = ModelsHelper.ToInt64((string)param["character_id"]);
			CharacterFormId = ModelsHelper.ToInt64((string)param["character_form_id"]);
			SkillId = ModelsHelper.ToInt64((string)param["skill_id"]);
			SkillLevelUpFlg = ModelsHelper.ToInt64((string)param["skill_level_up_flg"]);
			ExemptionPattern = ModelsHelper.ToInt64((string)param["exemption_pattern"]);
			ExemptionValue = ModelsHelper.ToInt64((string)param["exemption_value"]);
			DisplayRankMin = ModelsHelper.ToInt64((string)param["display_rank_min"]);
			DisplayRankMax = ModelsHelper.ToInt64((string)param["display_rank_max"]);
			NeedQuestId = ModelsHelper.ToInt64((string)param["need_quest_id"]);
			// need_quest_scene_id is read as text, matching the string type of NeedQuestSceneId.
			NeedQuestSceneId = (string)param["need_quest_scene_id"];
			NeedCharacterFormId = ModelsHelper.ToInt64((string)param["need_character_form_id"]);
			NeedCharacterFormLevel = ModelsHelper.ToInt64((string)param["need_character_form_level"]);
			IconImageId = (string)param["icon_image_id"];
			ThumbnailImageId = (string)param["thumbnail_image_id"];
			FavorableAttribute = ModelsHelper.ToInt64((string)param["favorable_attribute"]);
			ForbiddenCharacterId = (string)param["forbidden_character_id"];
			NecessaryCharacterId = (string)param["necessary_character_id"];
			DisplayDay = (string)param["display_day"];
			DisplayWeek = (string)param["display_week"];
			AdvanceStartDate = (string)param["advance_start_date"];
			PriorityEndDate = (string)param["priority_end_date"];
			DisplayStartDate = (string)param["display_start_date"];
			DisplayEndDate = (string)param["display_end_date"];
			KeyItemId = ModelsHelper.ToInt64((string)param["key_item_id"]);
			KeyItemCount = ModelsHelper.ToInt64((string)param["key_item_count"]);
			KeyOpenMinute = ModelsHelper.ToInt64((string)param["key_open_minute"]);
			OrderNo = ModelsHelper.ToInt64((string)param["order_no"]);
			DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			// Goes through the UpdateDate setter, like the model path, so both overloads leave the
			// same cached DateTime for the same text.
			UpdateDate = (string)param["update_date"];
		}
		

	}
}
