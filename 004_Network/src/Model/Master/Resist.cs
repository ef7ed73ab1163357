/*
 * Maps one row of the resist master table onto eight string properties and converts it between a
 * dictionary, a base-class column list, a Hashtable and an output dictionary. createResist and
 * deserialize fill a row, and serialize and createTable write it out. setSchema declares the
 * columns as TEXT, with id as primary key, through the base class. The column names are listed
 * again in each method in the same order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using System;

using ModelsUtil;
namespace Model.Master
{
    /// <summary>
    /// 属性相性設定
    /// </summary>
		public class Resist: ModelBaseForMaster{
			
			/// <summary>
			/// Nothing is initialised, so each property is null until filled.
			/// </summary>
			public Resist(){}
			/// <summary>
			/// Returns the same literal as Constants.TableName.
			/// </summary>
			public override string TableName{
				get { return "resist";}
			}
			public static class Constants{
				public const string TableName = "resist";
			}
			
			//* プロパティ *//
			/// <summary>
			/// ID
			/// </summary>
			public string Id{get;set;}
			
			/// <summary>
			/// 種別
			/// </summary>
			public string Type{get;set;}
			
			/// <summary>
			/// 基礎属性
			/// </summary>
			public string BaseResist{get;set;}
			
			/// <summary>
			/// 属性相性
			/// </summary>
			public string ResistData{get;set;}
			
			/// <summary>
			/// メモ
			/// </summary>
			public string Memo{get;set;}
			
			/// <summary>
			/// 削除フラグ
			/// </summary>
			public string DeleteFlg{get;set;}
			
			/// <summary>
			/// 登録日時
			/// </summary>
			public string InsertDate{get;set;}
			
			/// <summary>
			/// 更新日時
			/// </summary>
			public string UpdateDate{get;set;}
			
			//* インスタンス化 *//
			/// <summary>
			/// Dictionaryからインスタンス化
			/// </summary>
			public static Resist createResist(IDictionary<string,object> param){
				// Convert.ToString(object) turns a null lookup result into an empty string and
				// other values into text, so no property set here comes from a null value.
				Resist resist = new Resist();
				resist.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
				resist.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
				resist.BaseResist = Convert.ToString(ModelsHelper.TryGetValue(param, "base_resist"));
				// Column resist is held in ResistData, because C# does not allow a member to share
				// the enclosing class's name. The same pairing is repeated in setSchema,
				// serialize, deserialize and createTable.
				resist.ResistData = Convert.ToString(ModelsHelper.TryGetValue(param, "resist"));
				resist.Memo = Convert.ToString(ModelsHelper.TryGetValue(param, "memo"));
				resist.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
				resist.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
				resist.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
				return resist;
			}
			//* @Schema(type="TEXT" column="id" Attribute={Primary_Key})
			//* @Schema(type="TEXT" column="type")
			//* @Schema(type="TEXT" column="base_resist")
			//* @Schema(type="TEXT" column="resist")
			//* @Schema(type="TEXT" column="memo")
			//* @Schema(type="TEXT" column="delete_flg")
			//* @Schema(type="TEXT" column="insert_date")
			//* @Schema(type="TEXT" column="update_date")
			protected override void setSchema(List<Schema> Param){
				// The local list carries the eight TEXT columns and goes to base.setSchema. Only
				// id carries Primary_Key.
				List<Schema> param = new List<Schema>();

				param.Add(new Schema("TEXT","id",new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
				param.Add(new Schema("TEXT","type"));
				param.Add(new Schema("TEXT","base_resist"));
				param.Add(new Schema("TEXT","resist"));
				param.Add(new Schema("TEXT","memo"));
				param.Add(new Schema("TEXT","delete_flg"));
				param.Add(new Schema("TEXT","insert_date"));
				param.Add(new Schema("TEXT","update_date"));

				base.setSchema(param);
			}
			//* table
			public override List<Column> serialize(){
				// Columns follow the order of setSchema, and base.serialize produces the returned
				// list.
				List<Column> Param = new List<Column>();
				Param.Add(new Column("id",Id));
				Param.Add(new Column("type",Type));
				Param.Add(new Column("base_resist",BaseResist));
				Param.Add(new Column("resist",ResistData));
				Param.Add(new Column("memo",Memo));
				Param.Add(new Column("delete_flg",DeleteFlg));
				Param.Add(new Column("insert_date",InsertDate));
				Param.Add(new Column("update_date",UpdateDate));
				return base.serialize(Param);
			}
			public override void deserialize(Hashtable param){
				// base.deserialize runs first. Then each property is cast directly from its key,
				// so a missing key gives null and a non-string value throws InvalidCastException.
				base.deserialize(param);
				Id = (string)param["id"];
				Type = (string)param["type"];
				BaseResist = (string)param["base_resist"];
				ResistData = (string)param["resist"];
				Memo = (string)param["memo"];
				DeleteFlg = (string)param["delete_flg"];
				InsertDate = (string)param["insert_date"];
				UpdateDate = (string)param["update_date"];
			}
			public Dictionary<string,object> createTable(){
				// The eight keys are distinct column names, so Add meets no duplicate. Null
				// properties are stored as null.
				Dictionary<string,object> param = new Dictionary<string, object>();
				param.Add("id",Id);
				param.Add("type",Type);
				param.Add("base_resist",BaseResist);
				// Like everywhere else in the class, the key is resist, not the property name.
				param.Add("resist",ResistData);
				param.Add("memo",Memo);
				param.Add("delete_flg",DeleteFlg);
				param.Add("insert_date",InsertDate);
				param.Add("update_date",UpdateDate);
				return param;
			}

			
		}
}
