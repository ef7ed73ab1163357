/*
 * Represents one row of the register_bonus master table as eleven string properties, including a
 * start and end date pair. It converts the row between a dictionary, a base-class column list, a
 * Hashtable and a plain output dictionary. createRegisterBonus and deserialize fill the
 * properties, and serialize and createTable read them back out. setSchema tells the base class the
 * same columns as TEXT, with id as primary key. Every method repeats the column list in one order,
 * and no value is parsed or checked, dates included.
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
    /// 登録日時間イベント区分
    /// </summary>
		public class RegisterBonus: ModelBaseForMaster{
			
			/// <summary>
			/// The empty constructor leaves every property null until a fill method runs.
			/// </summary>
			public RegisterBonus(){}
			/// <summary>
			/// Gives the same table name as Constants.TableName, which exists for static use.
			/// </summary>
			public override string TableName{
				get { return "register_bonus";}
			}
			public static class Constants{
				public const string TableName = "register_bonus";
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
			/// オブジェクトID
			/// </summary>
			public string ObjectId{get;set;}
			
			/// <summary>
			/// 数量
			/// </summary>
			public string Count{get;set;}
			
			/// <summary>
			/// メッセージID
			/// </summary>
			public string MessageId{get;set;}
			
			/// <summary>
			/// 保有名
			/// </summary>
			public string Caption{get;set;}
			
			/// <summary>
			/// 開始日
			/// </summary>
			public string StartDate{get;set;}
			
			/// <summary>
			/// 終了日
			/// </summary>
			public string EndDate{get;set;}
			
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
			public static RegisterBonus createRegisterBonus(IDictionary<string,object> param){
				// Values pass through ModelsHelper.TryGetValue and then Convert.ToString(object).
				// A null result becomes an empty string, and any other object becomes its text, so
				// a count given as the number 2 is stored as "2".
				RegisterBonus registerBonus = new RegisterBonus();
				registerBonus.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
				registerBonus.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
				registerBonus.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
				registerBonus.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
				registerBonus.MessageId = Convert.ToString(ModelsHelper.TryGetValue(param, "message_id"));
				registerBonus.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
				// StartDate and EndDate are kept exactly as the source text. Nothing here compares
				// them or checks that the start is before the end.
				registerBonus.StartDate = Convert.ToString(ModelsHelper.TryGetValue(param, "start_date"));
				registerBonus.EndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "end_date"));
				registerBonus.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
				registerBonus.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
				registerBonus.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
				return registerBonus;
			}
			//* @Schema(type="TEXT" column="id" Attribute={Primary_Key})
			//* @Schema(type="TEXT" column="type")
			//* @Schema(type="TEXT" column="object_id")
			//* @Schema(type="TEXT" column="count")
			//* @Schema(type="TEXT" column="message_id")
			//* @Schema(type="TEXT" column="caption")
			//* @Schema(type="TEXT" column="start_date")
			//* @Schema(type="TEXT" column="end_date")
			//* @Schema(type="TEXT" column="delete_flg")
			//* @Schema(type="TEXT" column="insert_date")
			//* @Schema(type="TEXT" column="update_date")
			protected override void setSchema(List<Schema> Param){
				// Builds the schema afresh, with eleven TEXT columns and Primary_Key only on id,
				// then passes it to base.setSchema.
				List<Schema> param = new List<Schema>();

				param.Add(new Schema("TEXT","id",new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
				param.Add(new Schema("TEXT","type"));
				param.Add(new Schema("TEXT","object_id"));
				param.Add(new Schema("TEXT","count"));
				param.Add(new Schema("TEXT","message_id"));
				param.Add(new Schema("TEXT","caption"));
				param.Add(new Schema("TEXT","start_date"));
				param.Add(new Schema("TEXT","end_date"));
				param.Add(new Schema("TEXT","delete_flg"));
				param.Add(new Schema("TEXT","insert_date"));
				param.Add(new Schema("TEXT","update_date"));

				base.setSchema(param);
			}
			//* table
			public override List<Column> serialize(){
				// The column order matches setSchema, and base.serialize turns the list into the
				// returned result.
				List<Column> Param = new List<Column>();
				Param.Add(new Column("id",Id));
				Param.Add(new Column("type",Type));
				Param.Add(new Column("object_id",ObjectId));
				Param.Add(new Column("count",Count));
				Param.Add(new Column("message_id",MessageId));
				Param.Add(new Column("caption",Caption));
				Param.Add(new Column("start_date",StartDate));
				Param.Add(new Column("end_date",EndDate));
				Param.Add(new Column("delete_flg",DeleteFlg));
				Param.Add(new Column("insert_date",InsertDate));
				Param.Add(new Column("update_date",UpdateDate));
				return base.serialize(Param);
			}
			public override void deserialize(Hashtable param){
				// The base class reads the Hashtable before the properties are assigned. These are
				// plain casts, so a missing key gives null, while a value of a type other than
				// string throws InvalidCastException. createRegisterBonus would convert such a
				// value instead.
				base.deserialize(param);
				Id = (string)param["id"];
				Type = (string)param["type"];
				ObjectId = (string)param["object_id"];
				Count = (string)param["count"];
				MessageId = (string)param["message_id"];
				Caption = (string)param["caption"];
				StartDate = (string)param["start_date"];
				EndDate = (string)param["end_date"];
				DeleteFlg = (string)param["delete_flg"];
				InsertDate = (string)param["insert_date"];
				UpdateDate = (string)param["update_date"];
			}
			public Dictionary<string,object> createTable(){
				// Keys are the eleven distinct column names, so Add never meets a duplicate. Null
				// properties go in as null values.
				Dictionary<string,object> param = new Dictionary<string, object>();
				param.Add("id",Id);
				param.Add("type",Type);
				param.Add("object_id",ObjectId);
				param.Add("count",Count);
				param.Add("message_id",MessageId);
				param.Add("caption",Caption);
				param.Add("start_date",StartDate);
				param.Add("end_date",EndDate);
				param.Add("delete_flg",DeleteFlg);
				param.Add("insert_date",InsertDate);
				param.Add("update_date",UpdateDate);
				return param;
			}

			
		}
}
