/*
 * Holds one battle_prize row as seven string properties and copies it between a loose dictionary
 * (createBattlePrize), the base model's schema and Column lists (setSchema, serialize), a
 * Hashtable (deserialize) and a plain Dictionary (createTable). Each path uses the same keys in
 * the same order, so a column change must be made in all of them. Values are never parsed or
 * range-checked here.
 */
namespace Model.Master
{
using System;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;
using System.Collections;
using System.Collections;
using System.Collections.Generic;
// Model Class
	public class BattlePrize : ModelBaseForMaster
	{
// constructor
		public BattlePrize ()
		{
		}
		/// <summary>
		/// Kept equal to Constants.TableName by hand, since the two literals are separate; a rename
		/// must edit both.
		/// </summary>
		public override string TableName{
		get {
		return "battle_prize"	;
				}
			}
		public static class Constants
		{
			/// <summary>
			/// Readable as BattlePrize.Constants.TableName without an instance.
			/// </summary>
			public const string TableName = "battle_prize";
		}
/// ID
///NotNull:true
///Max:
///Digit: 11
///Label:id
		public string Id{get ; set;}
/// クエストシーンID
///NotNull:true
///Max:
///Digit: 11
///Label:quest_scene_id
		public string QuestSceneId{get ; set;}
/// 報酬グループ番号
///NotNull:true
///Max:
///Digit: 11
///Label:battle_prize_group_no
		public string BattlePrizeGroupNo{get ; set;}
/// 貢献ポイント
///NotNull:true
///Max:
///Digit: 11
///Label:contribute_point
		public string ContributePoint{get ; set;}
/// 削除フラグ
///NotNull:true
///Max:
///Digit: 1
///Label:delete_flg
		public string DeleteFlg{get ; set;}
/// 登録日時
///NotNull:true
///Max:
///Digit: 
///Label:insert_date
		public string InsertDate{get ; set;}
/// 更新日時
///NotNull:true
///Max:
///Digit: 
///Label:update_date
		public string UpdateDate{get ; set;}

// static method
		public static BattlePrize createBattlePrize (IDictionary<string, object> param)
		{
		BattlePrize res = new BattlePrize();
		// Convert.ToString turns each looked-up value into text, so a contribute_point of 120
		// arrives as "120"; numeric comparisons on it need a parse by the caller.
		res.Id = Convert.ToString(param.TryGetValue("id"));
		res.QuestSceneId = Convert.ToString(param.TryGetValue("quest_scene_id"));
		res.BattlePrizeGroupNo = Convert.ToString(param.TryGetValue("battle_prize_group_no"));
		res.ContributePoint = Convert.ToString(param.TryGetValue("contribute_point"));
		res.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
		res.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
		res.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
		return res;
		}

// local method
		protected override void setSchema(List<Schema> Param)
		{
			var schemalist = new List<Schema>();
			// Only id is a primary key; quest_scene_id and battle_prize_group_no are plain TEXT
			// columns with no key attribute here.
			schemalist.Add(new Schema("TEXT", "id", new Schema.Attribute[]{ Schema.Attribute.Primary_Key }));
			schemalist.Add(new Schema("TEXT", "quest_scene_id", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "battle_prize_group_no", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "contribute_point", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "update_date", new Schema.Attribute[]{ }));
			base.setSchema(schemalist);
		}
		public override List<Column> serialize(){
			var columnlist = new List<Column>();
			// Each Column carries ConditionType.None and ConjuctionType.None, so it is a bare
			// key/value pair; base.serialize turns the list into the return value.
			columnlist.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("quest_scene_id", QuestSceneId, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("battle_prize_group_no", BattlePrizeGroupNo, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("contribute_point", ContributePoint, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
		return base.serialize(columnlist);
		}

		/// <summary>
		/// deserialize: deserialize Hashtable to set BattlePrize fields.
		/// </summary>
		public override void deserialize(Hashtable param){
			// Runs the base deserialize before setting fields. The direct string casts leave a
			// property null when its key is missing and throw InvalidCastException when the stored
			// value is not a string.
			base.deserialize(param);
			Id = (string)param["id"];
			QuestSceneId = (string)param["quest_scene_id"];
			BattlePrizeGroupNo = (string)param["battle_prize_group_no"];
			ContributePoint = (string)param["contribute_point"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// createTable: createTable to create Dictionary<string, object>.
		/// </summary>
		public Dictionary<string, object> createTable (){
			// Builds a new Dictionary keyed exactly as serialize. Null properties are stored as
			// null values, so the result always has seven entries.
			var newtable = new Dictionary<string, object>();
			newtable.Add("id", Id);
			newtable.Add("quest_scene_id", QuestSceneId);
			newtable.Add("battle_prize_group_no", BattlePrizeGroupNo);
			newtable.Add("contribute_point", ContributePoint);
			newtable.Add("delete_flg", DeleteFlg);
			newtable.Add("insert_date", InsertDate);
			newtable.Add("update_date", UpdateDate);
			return newtable;
		}

// end of Model class
	}

// end of namespace
}
