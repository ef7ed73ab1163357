/*
 * Carries one row of the resist_group master table: an id, a text list field, a delete flag and
 * two dates, all held as strings. createResistGroup builds a row from a dictionary, converting
 * each value to text. deserialize fills a row from a Hashtable. serialize and createTable write
 * the same five columns back out. setSchema registers those columns as TEXT, with id as primary
 * key, through the base class.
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
    /// 属性相性グループ設定
    /// </summary>
		public class ResistGroup: ModelBaseForMaster{
			
			/// <summary>
			/// The empty constructor leaves all five properties null.
			/// </summary>
			public ResistGroup(){}
			public override string TableName{
				get { return "resist_group";}
			}
			public static class Constants{
				public const string TableName = "resist_group";
			}
			
			//* プロパティ *//
			/// <summary>
			/// ID
			/// </summary>
			public string Id{get;set;}
			
			/// <summary>
			/// 属性相性ID郡
			/// </summary>
			public string ResistIdList{get;set;}
			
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
			public static ResistGroup createResistGroup(IDictionary<string,object> param){
				// Convert.ToString(object) changes a null lookup result into an empty string and
				// other values into their text.
				ResistGroup resistGroup = new ResistGroup();
				resistGroup.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
				// ResistIdList is kept as one string. Nothing here splits it into separate ids.
				resistGroup.ResistIdList = Convert.ToString(ModelsHelper.TryGetValue(param, "resist_id_list"));
				resistGroup.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
				resistGroup.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
				resistGroup.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
				return resistGroup;
			}
			//* @Schema(type="TEXT" column="id" Attribute={Primary_Key})
			//* @Schema(type="TEXT" column="resist_id_list")
			//* @Schema(type="TEXT" column="delete_flg")
			//* @Schema(type="TEXT" column="insert_date")
			//* @Schema(type="TEXT" column="update_date")
			protected override void setSchema(List<Schema> Param){
				// Five TEXT columns, with Primary_Key on id only, are built here and handed to
				// base.setSchema.
				List<Schema> param = new List<Schema>();

				param.Add(new Schema("TEXT","id",new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
				param.Add(new Schema("TEXT","resist_id_list"));
				param.Add(new Schema("TEXT","delete_flg"));
				param.Add(new Schema("TEXT","insert_date"));
				param.Add(new Schema("TEXT","update_date"));

				base.setSchema(param);
			}
			//* table
			public override List<Column> serialize(){
				// The order matches setSchema, and the list is returned through base.serialize.
				List<Column> Param = new List<Column>();
				Param.Add(new Column("id",Id));
				Param.Add(new Column("resist_id_list",ResistIdList));
				Param.Add(new Column("delete_flg",DeleteFlg));
				Param.Add(new Column("insert_date",InsertDate));
				Param.Add(new Column("update_date",UpdateDate));
				return base.serialize(Param);
			}
			public override void deserialize(Hashtable param){
				// After base.deserialize, each property is cast directly to string. A missing key
				// yields null, and a non-string value throws InvalidCastException.
				base.deserialize(param);
				Id = (string)param["id"];
				ResistIdList = (string)param["resist_id_list"];
				DeleteFlg = (string)param["delete_flg"];
				InsertDate = (string)param["insert_date"];
				UpdateDate = (string)param["update_date"];
			}
			public Dictionary<string,object> createTable(){
				// The keys match the column names above. All five differ, so Add never meets a
				// duplicate.
				Dictionary<string,object> param = new Dictionary<string, object>();
				param.Add("id",Id);
				param.Add("resist_id_list",ResistIdList);
				param.Add("delete_flg",DeleteFlg);
				param.Add("insert_date",InsertDate);
				param.Add("update_date",UpdateDate);
				return param;
			}

			
		}
}
