/*
 * Holds one barter_demand row as eight string properties and moves it between several shapes.
 * createBarterDemand reads it from a loose dictionary, setSchema declares the columns, serialize
 * builds a Column list, deserialize reads a Hashtable and createTable writes a Dictionary. Every
 * path uses the same snake_case keys, so adding or renaming a column means changing all five
 * places. Nothing is parsed or checked here, and numbers and dates stay text.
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
	public class BarterDemand : ModelBaseForMaster
	{
// constructor
		public BarterDemand ()
		{
		}
		/// <summary>
		/// Returns the same literal as Constants.TableName; the two are separate copies, so
		/// renaming the table means editing both.
		/// </summary>
		public override string TableName{
		get {
		return "barter_demand"	;
				}
			}
		public static class Constants
		{
			/// <summary>
			/// Being const, it can be read as BarterDemand.Constants.TableName without creating a
			/// row object.
			/// </summary>
			public const string TableName = "barter_demand";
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
///Label:barter_material_id
		public string BarterMaterialId{get ; set;}
/// 対象種別
///NotNull:true
///Max:
///Digit: 50
///Label:type
///Format: text
		public string Type{get ; set;}
/// 対象コード
///NotNull:true
///Max:
///Digit: 10
///Label:object_id
		public string ObjectId{get ; set;}
/// 必要数
///NotNull:true
///Max:
///Digit: 11
///Label:count
		public string Count{get ; set;}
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
		public static BarterDemand createBarterDemand (IDictionary<string, object> param)
		{
		// Each field is looked up by its column key and passed through Convert.ToString, so a
		// numeric count of 3 becomes the string "3". The NotNull and Digit notes on the properties
		// are not checked, so the object is returned as filled.
		BarterDemand res = new BarterDemand();
		res.Id = Convert.ToString(param.TryGetValue("id"));
		res.BarterMaterialId = Convert.ToString(param.TryGetValue("barter_material_id"));
		res.Type = Convert.ToString(param.TryGetValue("type"));
		res.ObjectId = Convert.ToString(param.TryGetValue("object_id"));
		res.Count = Convert.ToString(param.TryGetValue("count"));
		res.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
		res.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
		res.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
		return res;
		}

// local method
		protected override void setSchema(List<Schema> Param)
		{
			var schemalist = new List<Schema>();
			// Every column is declared TEXT to match the string properties, and only id carries
			// Primary_Key, marking it as the row's identity for the table.
			schemalist.Add(new Schema("TEXT", "id", new Schema.Attribute[]{ Schema.Attribute.Primary_Key }));
			schemalist.Add(new Schema("TEXT", "barter_material_id", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "type", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "object_id", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "count", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[]{ }));
			schemalist.Add(new Schema("TEXT", "update_date", new Schema.Attribute[]{ }));
			base.setSchema(schemalist);
		}
		public override List<Column> serialize(){
			var columnlist = new List<Column>();
			// Each Column pairs a key with the current property value, and ConditionType and
			// ConjuctionType are None, so no comparison or joining operator is attached. The base
			// class's result is returned unchanged.
			columnlist.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("barter_material_id", BarterMaterialId, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("type", Type, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("object_id", ObjectId, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("count", Count, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			columnlist.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
		return base.serialize(columnlist);
		}

		/// <summary>
		/// deserialize: deserialize Hashtable to set BarterDemand fields.
		/// </summary>
		public override void deserialize(Hashtable param){
			// The base class reads the Hashtable first. Each key is then cast to string, so a
			// missing key leaves the property null, while a value of another type, such as a boxed
			// int, throws InvalidCastException.
			base.deserialize(param);
			Id = (string)param["id"];
			BarterMaterialId = (string)param["barter_material_id"];
			Type = (string)param["type"];
			ObjectId = (string)param["object_id"];
			Count = (string)param["count"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// createTable: createTable to create Dictionary<string, object>.
		/// </summary>
		public Dictionary<string, object> createTable (){
			// Builds a fresh dictionary with the same eight keys as serialize; null property
			// values are stored as null entries rather than skipped.
			var newtable = new Dictionary<string, object>();
			newtable.Add("id", Id);
			newtable.Add("barter_material_id", BarterMaterialId);
			newtable.Add("type", Type);
			newtable.Add("object_id", ObjectId);
			newtable.Add("count", Count);
			newtable.Add("delete_flg", DeleteFlg);
			newtable.Add("insert_date", InsertDate);
			newtable.Add("update_date", UpdateDate);
			return newtable;
		}

// end of Model class
	}

// end of namespace
}
