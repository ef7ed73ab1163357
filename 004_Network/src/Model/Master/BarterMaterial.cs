/*
 * Holds one barter_material row as fifteen string properties and converts it to and from the
 * shapes the base model uses. createBarterMaterial reads a loose dictionary, setSchema declares
 * the columns, serialize builds a Column list, deserialize reads a Hashtable and createTable
 * writes a Dictionary. All five paths list the same keys in the same order, so adding, renaming or
 * dropping a column means touching every one of them and the property. Counts, order numbers and
 * dates are kept as text and never parsed here.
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
	public class BarterMaterial : ModelBaseForMaster
	{
// constructor
		public BarterMaterial ()
		{
		}
		/// <summary>
		/// Must return the same literal as Constants.TableName; the two strings are independent, so
		/// a rename has to edit both.
		/// </summary>
		public override string TableName{
		get {
		return "barter_material"	;
				}
			}
		public static class Constants
		{
			/// <summary>
			/// A const, so it is readable as BarterMaterial.Constants.TableName with no instance.
			/// </summary>
			public const string TableName = "barter_material";
		}
/// コード
///NotNull:true
///Max:
///Digit: 11
///Label:id
		public string Id{get ; set;}
/// バーターコード
///NotNull:true
///Max:
///Digit: 11
///Label:barter_id
		public string BarterId{get ; set;}
/// 名称
///NotNull:true
///Max:80
///Digit: 80
///Label:name
///Format: text
		public string Name{get ; set;}
/// 説明
///NotNull:false
///Max:255
///Digit: 255
///Label:caption
///Format: text
		public string Caption{get ; set;}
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
///Digit: 10
///Label:object_id
		public string ObjectId{get ; set;}
/// 個数
///NotNull:true
///Max:11
///Digit: 11
///Label:count
		public string Count{get ; set;}
/// 回数制限
///NotNull:true
///Max:11
///Digit: 11
///Label:limit_count
		public string LimitCount{get ; set;}
/// 表示順
///NotNull:true
///Max:11
///Digit: 11
///Label:order_no
		public string OrderNo{get ; set;}
/// 開始日
///NotNull:true
///Max:
///Digit: 
///Label:start_date
		public string StartDate{get ; set;}
/// 終了日
///NotNull:true
///Max:
///Digit: 
///Label:end_date
		public string EndDate{get ; set;}
/// 表示期間フラグ (0: 期間なし)
///Label:display_date_flg
		public string DisplayDateFlg{get ; set;}
/// 削除フラグ
///NotNull:true
///Max:1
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
		public static BarterMaterial createBarterMaterial (IDictionary<string, object> param)
		{
		BarterMaterial res = new BarterMaterial();
		// Every column goes through Convert.ToString, so a value of any type becomes text; an int
		// limit_count of 5 becomes "5". Nothing checks the NotNull or Max notes on the properties,
		// so an over-long name or an empty required field passes through as it is.
		res.Id = Convert.ToString(param.TryGetValue("id"));
		res.BarterId = Convert.ToString(param.TryGetValue("barter_id"));
		res.Name = Convert.ToString(param.TryGetValue("name"));
		res.Caption = Convert.ToString(param.TryGetValue("caption"));
		res.Type = Convert.ToString(param.TryGetValue("type"));
		res.ObjectId = Convert.ToString(param.TryGetValue("object_id"));
		res.Count = Convert.ToString(param.TryGetValue("count"));
		res.LimitCount = Convert.ToString(param.TryGetValue("limit_count"));
		// OrderNo stays a string, and compared as text "10" sorts before "9", so ordering by it
		// needs a numeric parse first.
		res.OrderNo = Convert.ToString(param.TryGetValue("order_no"));
		// Start and end dates are copied as text in whatever format the source supplies; no date
		// type or time zone is applied.
		res.StartDate = Convert.ToString(param.TryGetValue("start_date"));
		res.EndDate = Convert.ToString(param.TryGetValue("end_date"));
		res.DisplayDateFlg = Convert.ToString(param.TryGetValue("display_date_flg"));
		res.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
		res.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
		res.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
		return res;
		}

// local method
		protected override void setSchema(List<Schema> Param)
		{
			var schemalist = new List<Schema>();
			// All fifteen columns are TEXT to match the string properties, with id alone as
			// Primary_Key. The column order here is the same as in serialize, deserialize and
			// createTable.
			schemalist.Add(new Schema("TEXT", "id", new Schema.Attribute[]{ Schema.Attribute.Primary_Key }));
			schemalist.Add(new Schema("TEXT", "barter_id", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "name", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "caption", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "type", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "object_id", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "count", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "limit_count", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "order_no", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "start_date", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "end_date", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "display_date_flg", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "update_date", new Schema.Attribute[]{ }));
			base.setSchema(schemalist);
		}
		public override List<Column> serialize(){
			var columnlist = new List<Column>();
			// Conditions and conjunctions are None for every Column, so the list carries plain
			// key/value pairs with no comparison attached. Whatever base.serialize builds from it
			// is returned unchanged.
			columnlist.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("barter_id", BarterId, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("name", Name, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("caption", Caption, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("type", Type, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("object_id", ObjectId, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("count", Count, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("limit_count", LimitCount, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("order_no", OrderNo, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("start_date", StartDate, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("end_date", EndDate, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("display_date_flg", DisplayDateFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
		return base.serialize(columnlist);
		}

		/// <summary>
		/// deserialize: deserialize Hashtable to set BarterMaterial fields.
		/// </summary>
		public override void deserialize(Hashtable param){
			// The base class handles the Hashtable before the fields are set. Each lookup is a
			// direct string cast, so a missing key yields null, while a non-string value such as a
			// boxed number throws InvalidCastException. createBarterMaterial, by contrast,
			// converts any type.
			base.deserialize(param);
			Id = (string)param["id"];
			BarterId = (string)param["barter_id"];
			Name = (string)param["name"];
			// Caption is the one column whose notes allow null, so a null here is an expected
			// value rather than a gap in the data.
			Caption = (string)param["caption"];
			Type = (string)param["type"];
			ObjectId = (string)param["object_id"];
			Count = (string)param["count"];
			LimitCount = (string)param["limit_count"];
			OrderNo = (string)param["order_no"];
			StartDate = (string)param["start_date"];
			EndDate = (string)param["end_date"];
			DisplayDateFlg = (string)param["display_date_flg"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// createTable: createTable to create Dictionary<string, object>.
		/// </summary>
		public Dictionary<string, object> createTable (){
			// Returns a new Dictionary with the same fifteen keys. Add cannot hit a duplicate
			// because each key appears once, and null property values are kept as null entries.
			var newtable = new Dictionary<string, object>();
			newtable.Add("id", Id);
			newtable.Add("barter_id", BarterId);
			newtable.Add("name", Name);
			newtable.Add("caption", Caption);
			newtable.Add("type", Type);
			newtable.Add("object_id", ObjectId);
			newtable.Add("count", Count);
			newtable.Add("limit_count", LimitCount);
			newtable.Add("order_no", OrderNo);
			newtable.Add("start_date", StartDate);
			newtable.Add("end_date", EndDate);
			newtable.Add("display_date_flg", DisplayDateFlg);
			newtable.Add("delete_flg", DeleteFlg);
			newtable.Add("insert_date", InsertDate);
			newtable.Add("update_date", UpdateDate);
			return newtable;
		}

// end of Model class
	}

// end of namespace
}
