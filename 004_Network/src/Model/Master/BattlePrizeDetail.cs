/*
 * Holds one battle_prize_detail row as nine string properties, among them a type, object id, count
 * and weight. It moves the row between a loose dictionary, the base model's schema and Column
 * lists, a Hashtable and a plain Dictionary. Every path names the same keys in the same order, so
 * a column change must be mirrored across createBattlePrizeDetail, setSchema, serialize,
 * deserialize and createTable. No value is parsed or range-checked here.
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
	public class BattlePrizeDetail : ModelBaseForMaster
	{
// constructor
		public BattlePrizeDetail ()
		{
		}
		/// <summary>
		/// Returns the same literal as Constants.TableName; keep the two in step when renaming.
		/// </summary>
		public override string TableName{
		get {
		return "battle_prize_detail"	;
				}
			}
		public static class Constants
		{
			/// <summary>
			/// Const, so it can be read as BattlePrizeDetail.Constants.TableName with no instance.
			/// </summary>
			public const string TableName = "battle_prize_detail";
		}
/// ID
///NotNull:true
///Max:
///Digit: 11
///Label:id
		public string Id{get ; set;}
/// グループ番号
///NotNull:true
///Max:
///Digit: 11
///Label:group_no
		public string GroupNo{get ; set;}
/// 対象種別
///NotNull:true
///Max:50
///Digit: 50
///Label:type
///Format: text
		public string Type{get ; set;}
/// 対象コード
///NotNull:true
///Max:10
///Digit: 11
///Label:object_id
		public string ObjectId{get ; set;}
/// 個数
///NotNull:true
///Max:
///Digit: 11
///Label:count
		public string Count{get ; set;}
/// 重み
///NotNull:true
///Max:
///Digit: 11
///Label:weight
		public string Weight{get ; set;}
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
		public static BattlePrizeDetail createBattlePrizeDetail (IDictionary<string, object> param)
		{
		BattlePrizeDetail res = new BattlePrizeDetail();
		// Each key's value is turned into text by Convert.ToString, so a weight of 25 becomes
		// "25". Any arithmetic on it has to parse first: summing weights of 10 and 25 should give
		// 35, but concatenating the strings would give "1025".
		res.Id = Convert.ToString(param.TryGetValue("id"));
		res.GroupNo = Convert.ToString(param.TryGetValue("group_no"));
		res.Type = Convert.ToString(param.TryGetValue("type"));
		res.ObjectId = Convert.ToString(param.TryGetValue("object_id"));
		res.Count = Convert.ToString(param.TryGetValue("count"));
		res.Weight = Convert.ToString(param.TryGetValue("weight"));
		res.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
		res.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
		res.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
		return res;
		}

// local method
		protected override void setSchema(List<Schema> Param)
		{
			var schemalist = new List<Schema>();
			// All nine columns are TEXT and id is the only Primary_Key, so as far as this schema
			// says, group_no, type and object_id may repeat across rows.
			schemalist.Add(new Schema("TEXT", "id", new Schema.Attribute[]{ Schema.Attribute.Primary_Key }));
			schemalist.Add(new Schema("TEXT", "group_no", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "type", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "object_id", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "count", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "weight", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "update_date", new Schema.Attribute[]{ }));
			base.setSchema(schemalist);
		}
		public override List<Column> serialize(){
			var columnlist = new List<Column>();
			// ConditionType.None and ConjuctionType.None mark each Column as a plain value with no
			// comparison. The list order matches setSchema, and base.serialize's result is
			// returned.
			columnlist.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("group_no", GroupNo, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("type", Type, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("object_id", ObjectId, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("count", Count, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("weight", Weight, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
		return base.serialize(columnlist);
		}

		/// <summary>
		/// deserialize: deserialize Hashtable to set BattlePrizeDetail fields.
		/// </summary>
		public override void deserialize(Hashtable param){
			// The base class reads the Hashtable first. Each later line is a direct string cast,
			// so a missing key sets the property to null, and a non-string value such as a boxed
			// int weight throws InvalidCastException. createBattlePrizeDetail instead converts any
			// type.
			base.deserialize(param);
			Id = (string)param["id"];
			GroupNo = (string)param["group_no"];
			Type = (string)param["type"];
			ObjectId = (string)param["object_id"];
			Count = (string)param["count"];
			Weight = (string)param["weight"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// createTable: createTable to create Dictionary<string, object>.
		/// </summary>
		public Dictionary<string, object> createTable (){
			// Returns a new Dictionary with the nine column keys, one Add each; null properties
			// become null values rather than missing keys.
			var newtable = new Dictionary<string, object>();
			newtable.Add("id", Id);
			newtable.Add("group_no", GroupNo);
			newtable.Add("type", Type);
			newtable.Add("object_id", ObjectId);
			newtable.Add("count", Count);
			newtable.Add("weight", Weight);
			newtable.Add("delete_flg", DeleteFlg);
			newtable.Add("insert_date", InsertDate);
			newtable.Add("update_date", UpdateDate);
			return newtable;
		}

// end of Model class
	}

// end of namespace
}
