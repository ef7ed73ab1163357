/*
 * Holds one row of the ranking_reward_detail master table as ten string properties and moves it
 * between the shapes the model layer uses. createRankingRewardDetail builds a row from a
 * dictionary, converting every value to text. setSchema registers the ten TEXT columns, with id as
 * primary key, through the base class. serialize and deserialize pass rows to and from the base
 * class as a column list and a Hashtable. createTable returns a dictionary keyed by column name.
 * The column list is repeated in each of these methods, so they must change together.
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
    /// ランキング報酬詳細設定
    /// </summary>
		public class RankingRewardDetail: ModelBaseForMaster{
			
			/// <summary>
			/// The constructor sets nothing, so all properties start as null.
			/// </summary>
			public RankingRewardDetail(){}
			/// <summary>
			/// This returns the same literal as Constants.TableName. The static copy serves callers
			/// that have no instance.
			/// </summary>
			public override string TableName{
				get { return "ranking_reward_detail";}
			}
			public static class Constants{
				public const string TableName = "ranking_reward_detail";
			}
			
			//* プロパティ *//
			/// <summary>
			/// ID
			/// </summary>
			public string Id{get;set;}
			
			/// <summary>
			/// ランキング報酬ID
			/// </summary>
			public string RankingRewardId{get;set;}
			
			/// <summary>
			/// 指示区分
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
			/// カード経験値
			/// </summary>
			public string Exp{get;set;}
			
			/// <summary>
			/// カードレベル
			/// </summary>
			public string Level{get;set;}
			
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
			public static RankingRewardDetail createRankingRewardDetail(IDictionary<string,object> param){
				// Convert.ToString(object) maps a null lookup result to an empty string and
				// numbers to their text form. For example, a count of 5 becomes "5", and Exp or
				// Level given as integers become strings.
				RankingRewardDetail rankingRewardDetail = new RankingRewardDetail();
				rankingRewardDetail.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
				rankingRewardDetail.RankingRewardId = Convert.ToString(ModelsHelper.TryGetValue(param, "ranking_reward_id"));
				rankingRewardDetail.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
				rankingRewardDetail.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
				// Count, Exp and Level are kept as text here. Arithmetic on them needs an explicit
				// parse by the caller.
				rankingRewardDetail.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
				rankingRewardDetail.Exp = Convert.ToString(ModelsHelper.TryGetValue(param, "exp"));
				rankingRewardDetail.Level = Convert.ToString(ModelsHelper.TryGetValue(param, "level"));
				rankingRewardDetail.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
				rankingRewardDetail.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
				rankingRewardDetail.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
				return rankingRewardDetail;
			}
			//* @Schema(type="TEXT" column="id" Attribute={Primary_Key})
			//* @Schema(type="TEXT" column="ranking_reward_id")
			//* @Schema(type="TEXT" column="type")
			//* @Schema(type="TEXT" column="object_id")
			//* @Schema(type="TEXT" column="count")
			//* @Schema(type="TEXT" column="exp")
			//* @Schema(type="TEXT" column="level")
			//* @Schema(type="TEXT" column="delete_flg")
			//* @Schema(type="TEXT" column="insert_date")
			//* @Schema(type="TEXT" column="update_date")
			protected override void setSchema(List<Schema> Param){
				// The schema list is created locally with ten TEXT columns and given to
				// base.setSchema. Only id is marked Primary_Key.
				List<Schema> param = new List<Schema>();

				param.Add(new Schema("TEXT","id",new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
				param.Add(new Schema("TEXT","ranking_reward_id"));
				param.Add(new Schema("TEXT","type"));
				param.Add(new Schema("TEXT","object_id"));
				param.Add(new Schema("TEXT","count"));
				param.Add(new Schema("TEXT","exp"));
				param.Add(new Schema("TEXT","level"));
				param.Add(new Schema("TEXT","delete_flg"));
				param.Add(new Schema("TEXT","insert_date"));
				param.Add(new Schema("TEXT","update_date"));

				base.setSchema(param);
			}
			//* table
			public override List<Column> serialize(){
				// Column names and order match setSchema. The resulting list is returned through
				// base.serialize.
				List<Column> Param = new List<Column>();
				Param.Add(new Column("id",Id));
				Param.Add(new Column("ranking_reward_id",RankingRewardId));
				Param.Add(new Column("type",Type));
				Param.Add(new Column("object_id",ObjectId));
				Param.Add(new Column("count",Count));
				Param.Add(new Column("exp",Exp));
				Param.Add(new Column("level",Level));
				Param.Add(new Column("delete_flg",DeleteFlg));
				Param.Add(new Column("insert_date",InsertDate));
				Param.Add(new Column("update_date",UpdateDate));
				return base.serialize(Param);
			}
			public override void deserialize(Hashtable param){
				// base.deserialize runs before the properties are set. Each value is cast straight
				// to string, so a missing key leaves the property null, and a non-string value
				// throws InvalidCastException rather than being converted as in
				// createRankingRewardDetail.
				base.deserialize(param);
				Id = (string)param["id"];
				RankingRewardId = (string)param["ranking_reward_id"];
				Type = (string)param["type"];
				ObjectId = (string)param["object_id"];
				Count = (string)param["count"];
				Exp = (string)param["exp"];
				Level = (string)param["level"];
				DeleteFlg = (string)param["delete_flg"];
				InsertDate = (string)param["insert_date"];
				UpdateDate = (string)param["update_date"];
			}
			public Dictionary<string,object> createTable(){
				// Keys follow the column names used everywhere else in the class. The ten keys are
				// distinct, so Add never meets a duplicate, and null properties are stored as null
				// values.
				Dictionary<string,object> param = new Dictionary<string, object>();
				param.Add("id",Id);
				param.Add("ranking_reward_id",RankingRewardId);
				param.Add("type",Type);
				param.Add("object_id",ObjectId);
				param.Add("count",Count);
				param.Add("exp",Exp);
				param.Add("level",Level);
				param.Add("delete_flg",DeleteFlg);
				param.Add("insert_date",InsertDate);
				param.Add("update_date",UpdateDate);
				return param;
			}

			
		}
}
