/*
 * Maps one row of the quest master table between a row dictionary, a schema definition, a
 * base-class Column list and a column-keyed Hashtable or Dictionary. createQuest builds an
 * instance from a row, and deserialize refills an existing instance after the base class reads the
 * same Hashtable. serialize and createTable turn the properties back into column-keyed data, and
 * setSchema declares the columns. Every column is TEXT and held as a string, so numbers, flags and
 * dates stay unparsed here. The same 41 column names repeat in each member, so adding or renaming
 * a column means editing all of them together.
 */
using System;
using System.Collections.Generic;
using System.Collections;


using ModelsUtil;

using UnityLibs;


namespace Model.Master
{
	/// <summary>
	/// Each instance holds one quest row; because TableName is an override, any base-class use of
	/// it resolves to "quest".
	/// </summary>
	public class Quest : ModelBaseForMaster
	{

		/// <summary>
		/// Returns the same literal as Constants.TableName, so the two must be changed together if
		/// the table is renamed.
		/// </summary>
		public override string TableName { get { return "quest"; } }

		/// <summary>
		/// Primary key, as declared in setSchema; like every other column it is kept as a string
		/// whatever it holds.
		/// </summary>
		public string Id { get; set; }
		public string GroupNo { get; set; }
		public string QuestCategoryId { get; set; }
		public string Category { get; set; }
		public string QuestType { get; set; }
		public string Name { get; set; }
		public string AreaName { get; set; }
		public string Caption { get; set; }
		public string Chapter { get; set; }
		public string Section { get; set; }
		public string UseWp { get; set; }
		public string CharacterId { get; set; }
		public string CharacterFormId { get; set; }
		public string SkillId { get; set; }
		public string SkillLevelUpFlg { get; set; }
		public string ExemptionPattern { get; set; }
		public string ExemptionValue { get; set; }
		/// <summary>
		/// Both rank bounds are text, so a numeric check must parse them first: compared as
		/// strings, "10" sorts before "9".
		/// </summary>
		public string DisplayRankMin { get; set; }
		public string DisplayRankMax { get; set; }
		public string NeedQuestId { get; set; }
		public string NeedQuestSceneId { get; set; }
		public string NeedCharacterFormId { get; set; }
		public string NeedCharacterFormLevel { get; set; }
		public string IconImageId { get; set; }
		public string ThumbnailImageId { get; set; }
		public string FavorableAttribute { get; set; }
		public string ForbiddenCharacterId { get; set; }
		public string NecessaryCharacterId { get; set; }
		public string DisplayDay { get; set; }
		public string DisplayWeek { get; set; }
		public string AdvanceStartDate { get; set; }
		public string PriorityEndDate { get; set; }
		/// <summary>
		/// Dates stay as the raw text from the table; nothing here parses them, so any comparison
		/// with a point in time must convert them first.
		/// </summary>
		public string DisplayStartDate { get; set; }
		public string DisplayEndDate { get; set; }
		public string KeyItemId { get; set; }
		public string KeyItemCount { get; set; }
		public string KeyOpenMinute { get; set; }
		public string OrderNo { get; set; }
		public string DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate { get; set; }

		/// <summary>
		/// テーブルから取得したdictionaryをインスタンスにして返すstaticメソッド
		/// </summary>
		public static Quest createQuest(IDictionary<string, object> param)
		{
			// Builds a fresh instance and copies each column by its snake_case key; every value
			// goes through Convert.ToString, so a null lookup result becomes an empty string and a
			// boxed number becomes its text, e.g. 3 becomes "3".
			var instance = new Quest();

			// カラムごとに詰めていく
			instance.Id = Convert.ToString(param.TryGetValue( "id"));
			instance.GroupNo = Convert.ToString(param.TryGetValue( "group_no"));
			instance.QuestCategoryId = Convert.ToString(param.TryGetValue( "quest_category_id"));
			instance.Category = Convert.ToString(param.TryGetValue( "category"));
			instance.QuestType = Convert.ToString(param.TryGetValue( "quest_type"));
			instance.Name = Convert.ToString(param.TryGetValue( "name"));
			instance.AreaName = Convert.ToString(param.TryGetValue( "area_name"));
			instance.Caption = Convert.ToString(param.TryGetValue( "caption"));
			instance.Chapter = Convert.ToString(param.TryGetValue( "chapter"));
			instance.Section = Convert.ToString(param.TryGetValue( "section"));
			instance.UseWp = Convert.ToString(param.TryGetValue( "use_wp"));
			instance.CharacterId = Convert.ToString(param.TryGetValue( "character_id"));
			instance.CharacterFormId = Convert.ToString(param.TryGetValue( "character_form_id"));
			instance.SkillId = Convert.ToString(param.TryGetValue( "skill_id"));
			instance.SkillLevelUpFlg = Convert.ToString(param.TryGetValue( "skill_level_up_flg"));
			instance.ExemptionPattern = Convert.ToString(param.TryGetValue( "exemption_pattern"));
			instance.ExemptionValue = Convert.ToString(param.TryGetValue( "exemption_value"));
			instance.DisplayRankMin = Convert.ToString(param.TryGetValue( "display_rank_min"));
			instance.DisplayRankMax = Convert.ToString(param.TryGetValue( "display_rank_max"));
			instance.NeedQuestId = Convert.ToString(param.TryGetValue( "need_quest_id"));
			instance.NeedQuestSceneId = Convert.ToString(param.TryGetValue( "need_quest_scene_id"));
			instance.NeedCharacterFormId = Convert.ToString(param.TryGetValue( "need_character_form_id"));
			instance.NeedCharacterFormLevel = Convert.ToString(param.TryGetValue( "need_character_form_level"));
			instance.IconImageId = Convert.ToString(param.TryGetValue( "icon_image_id"));
			instance.ThumbnailImageId = Convert.ToString(param.TryGetValue( "thumbnail_image_id"));
			instance.FavorableAttribute = Convert.ToString(param.TryGetValue( "favorable_attribute"));
			instance.ForbiddenCharacterId = Convert.ToString(param.TryGetValue( "forbidden_character_id"));
			instance.NecessaryCharacterId = Convert.ToString(param.TryGetValue( "necessary_character_id"));
			instance.DisplayDay = Convert.ToString(param.TryGetValue( "display_day"));
			instance.DisplayWeek = Convert.ToString(param.TryGetValue( "display_week"));
			instance.AdvanceStartDate = Convert.ToString(param.TryGetValue( "advance_start_date"));
			instance.PriorityEndDate = Convert.ToString(param.TryGetValue( "priority_end_date"));
			instance.DisplayStartDate = Convert.ToString(param.TryGetValue( "display_start_date"));
			instance.DisplayEndDate = Convert.ToString(param.TryGetValue( "display_end_date"));
			instance.KeyItemId = Convert.ToString(param.TryGetValue( "key_item_id"));
			instance.KeyItemCount = Convert.ToString(param.TryGetValue( "key_item_count"));
			instance.KeyOpenMinute = Convert.ToString(param.TryGetValue( "key_open_minute"));
			instance.OrderNo = Convert.ToString(param.TryGetValue( "order_no"));
			instance.DeleteFlg = Convert.ToString(param.TryGetValue( "delete_flg"));
			instance.InsertDate = Convert.ToString(param.TryGetValue( "insert_date"));
			instance.UpdateDate = Convert.ToString(param.TryGetValue( "update_date"));



			// The instance is returned without passing through deserialize or any base-class step,
			// so base-class state set there is left as a new object has it.
			return instance;
		}

		//スキーマ定義メソッド呼び出し
		protected override void setSchema(List<Schema> Param)
		{
			// 自テーブルスキーマ作成
			List<Schema> schemas = new List<Schema>();
			// Only id carries an attribute (Primary_Key); every other column gets an empty
			// attribute array, and all are TEXT to match the string properties. The list is built
			// anew on each call.
			schemas.Add(new Schema("TEXT", "id", new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
			schemas.Add(new Schema("TEXT", "group_no", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "quest_category_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "category", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "quest_type", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "name", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "area_name", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "caption", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "chapter", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "section", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "use_wp", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "character_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "character_form_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "skill_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "skill_level_up_flg", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "exemption_pattern", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "exemption_value", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "display_rank_min", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "display_rank_max", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "need_quest_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "need_quest_scene_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "need_character_form_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "need_character_form_level", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "icon_image_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "thumbnail_image_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "favorable_attribute", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "forbidden_character_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "necessary_character_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "display_day", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "display_week", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "advance_start_date", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "priority_end_date", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "display_start_date", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "display_end_date", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "key_item_id", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "key_item_count", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "key_open_minute", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "order_no", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[]{}));
			schemas.Add(new Schema("TEXT", "update_date", new Schema.Attribute[]{}));

			// The locally built list goes to the base implementation, and the order of the Add
			// calls above is the column order it receives.
			base.setSchema(schemas);
		}
		
		//インスタンスの値をトランザクション用SQLに置き換える
		public override List<Column> serialize()
		{
			// Each property becomes a Column with ConditionType.None and ConjuctionType.None, so
			// no condition or conjunction is attached to any column, and a null property is passed
			// along as a null value.
			List<Column> param = new List<Column>();

			// id is added like any other column; its primary-key role is declared only in
			// setSchema, not here.
			param.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("group_no", GroupNo, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("quest_category_id", QuestCategoryId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("category", Category, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("quest_type", QuestType, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("name", Name, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("area_name", AreaName, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("caption", Caption, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("chapter", Chapter, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("section", Section, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("use_wp", UseWp, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("character_id", CharacterId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("character_form_id", CharacterFormId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("skill_id", SkillId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("skill_level_up_flg", SkillLevelUpFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("exemption_pattern", ExemptionPattern, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("exemption_value", ExemptionValue, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("display_rank_min", DisplayRankMin, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("display_rank_max", DisplayRankMax, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("need_quest_id", NeedQuestId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("need_quest_scene_id", NeedQuestSceneId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("need_character_form_id", NeedCharacterFormId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("need_character_form_level", NeedCharacterFormLevel, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("icon_image_id", IconImageId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("thumbnail_image_id", ThumbnailImageId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("favorable_attribute", FavorableAttribute, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("forbidden_character_id", ForbiddenCharacterId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("necessary_character_id", NecessaryCharacterId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("display_day", DisplayDay, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("display_week", DisplayWeek, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("advance_start_date", AdvanceStartDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("priority_end_date", PriorityEndDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("display_start_date", DisplayStartDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("display_end_date", DisplayEndDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("key_item_id", KeyItemId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("key_item_count", KeyItemCount, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("key_open_minute", KeyOpenMinute, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("order_no", OrderNo, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));


			// Callers receive whatever the base serialize returns for this list, not the list
			// itself.
			return base.serialize(param);
		}

        //受け取った値をインスタンスに詰める
		public override void deserialize(Hashtable param)
		{
			// The base class reads the Hashtable first, and then each property is overwritten by a
			// direct cast. Unlike createQuest, a missing key yields null, because a Hashtable
			// returns null for an absent key. A value that is not already a string, such as a
			// boxed number, throws InvalidCastException instead of being converted.
			base.deserialize(param);

			// Keys must match the snake_case names used in setSchema exactly; with a default
			// Hashtable the lookup is case-sensitive, so "ID" would not find "id".
			this.Id = (string)param["id"];
			this.GroupNo = (string)param["group_no"];
			this.QuestCategoryId = (string)param["quest_category_id"];
			this.Category = (string)param["category"];
			this.QuestType = (string)param["quest_type"];
			this.Name = (string)param["name"];
			this.AreaName = (string)param["area_name"];
			this.Caption = (string)param["caption"];
			this.Chapter = (string)param["chapter"];
			this.Section = (string)param["section"];
			this.UseWp = (string)param["use_wp"];
			this.CharacterId = (string)param["character_id"];
			this.CharacterFormId = (string)param["character_form_id"];
			this.SkillId = (string)param["skill_id"];
			this.SkillLevelUpFlg = (string)param["skill_level_up_flg"];
			this.ExemptionPattern = (string)param["exemption_pattern"];
			this.ExemptionValue = (string)param["exemption_value"];
			this.DisplayRankMin = (string)param["display_rank_min"];
			this.DisplayRankMax = (string)param["display_rank_max"];
			this.NeedQuestId = (string)param["need_quest_id"];
			this.NeedQuestSceneId = (string)param["need_quest_scene_id"];
			this.NeedCharacterFormId = (string)param["need_character_form_id"];
			this.NeedCharacterFormLevel = (string)param["need_character_form_level"];
			this.IconImageId = (string)param["icon_image_id"];
			this.ThumbnailImageId = (string)param["thumbnail_image_id"];
			this.FavorableAttribute = (string)param["favorable_attribute"];
			this.ForbiddenCharacterId = (string)param["forbidden_character_id"];
			this.NecessaryCharacterId = (string)param["necessary_character_id"];
			this.DisplayDay = (string)param["display_day"];
			this.DisplayWeek = (string)param["display_week"];
			this.AdvanceStartDate = (string)param["advance_start_date"];
			this.PriorityEndDate = (string)param["priority_end_date"];
			this.DisplayStartDate = (string)param["display_start_date"];
			this.DisplayEndDate = (string)param["display_end_date"];
			this.KeyItemId = (string)param["key_item_id"];
			this.KeyItemCount = (string)param["key_item_count"];
			this.KeyOpenMinute = (string)param["key_open_minute"];
			this.OrderNo = (string)param["order_no"];
			this.DeleteFlg = (string)param["delete_flg"];
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}

		//MasterDataクラスのインスタンスから、sqliteのCreateメソッドの配列を作成して返す。
		public Dictionary<string, object> createTable()
		{
			//トランザクションSQL
			var SQL = new Dictionary<string, object>();

			// メンバ変数をDictionalyにパック
			SQL.Add("id", Id);
			// Packs each property under its column name. Dictionary.Add throws ArgumentException
			// on a duplicate key, so a column listed twice here fails at run time. Null property
			// values are stored as null entries rather than skipped.
			SQL.Add("group_no", GroupNo);
			SQL.Add("quest_category_id", QuestCategoryId);
			SQL.Add("category", Category);
			SQL.Add("quest_type", QuestType);
			SQL.Add("name", Name);
			SQL.Add("area_name", AreaName);
			SQL.Add("caption", Caption);
			SQL.Add("chapter", Chapter);
			SQL.Add("section", Section);
			SQL.Add("use_wp", UseWp);
			SQL.Add("character_id", CharacterId);
			SQL.Add("character_form_id", CharacterFormId);
			SQL.Add("skill_id", SkillId);
			SQL.Add("skill_level_up_flg", SkillLevelUpFlg);
			SQL.Add("exemption_pattern", ExemptionPattern);
			SQL.Add("exemption_value", ExemptionValue);
			SQL.Add("display_rank_min", DisplayRankMin);
			SQL.Add("display_rank_max", DisplayRankMax);
			SQL.Add("need_quest_id", NeedQuestId);
			SQL.Add("need_quest_scene_id", NeedQuestSceneId);
			SQL.Add("need_character_form_id", NeedCharacterFormId);
			SQL.Add("need_character_form_level", NeedCharacterFormLevel);
			SQL.Add("icon_image_id", IconImageId);
			SQL.Add("thumbnail_image_id", ThumbnailImageId);
			SQL.Add("favorable_attribute", FavorableAttribute);
			SQL.Add("forbidden_character_id", ForbiddenCharacterId);
			SQL.Add("necessary_character_id", NecessaryCharacterId);
			SQL.Add("display_day", DisplayDay);
			SQL.Add("display_week", DisplayWeek);
			SQL.Add("advance_start_date", AdvanceStartDate);
			SQL.Add("priority_end_date", PriorityEndDate);
			SQL.Add("display_start_date", DisplayStartDate);
			SQL.Add("display_end_date", DisplayEndDate);
			SQL.Add("key_item_id", KeyItemId);
			SQL.Add("key_item_count", KeyItemCount);
			SQL.Add("key_open_minute", KeyOpenMinute);
			SQL.Add("order_no", OrderNo);
			SQL.Add("delete_flg", DeleteFlg);
			SQL.Add("insert_date", InsertDate);
			SQL.Add("update_date", UpdateDate);


			// A new dictionary is returned on every call, and unlike serialize the result does not
			// pass through the base class.
			return SQL;
		}

		/// <summary>
		/// Exposes the table name as a compile-time constant, usable in switch cases or attributes
		/// and without creating a Quest.
		/// </summary>
		public static class Constants
		{
			/// <summary>
			/// Must stay equal to the value returned by the TableName property above.
			/// </summary>
			public const string TableName = "quest";
		}
	}
}
