/*
 * Holds one row of the ranking_reward master table as eleven string properties and converts it
 * between four shapes. createRankingReward fills a row from a loosely typed dictionary, and
 * deserialize fills it from a Hashtable. serialize produces a column list for the base class, and
 * createTable produces a plain dictionary. setSchema declares the same eleven columns as TEXT,
 * with id as primary key, and hands them to the base class. Column names appear in all five
 * methods in one order, so adding or renaming a column means editing each of them. Nothing is
 * parsed: ranks, points, flags and dates stay as text.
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
    /// ランキング報酬設定
    /// </summary>
		public class RankingReward: ModelBaseForMaster{
			
			/// <summary>
			/// The constructor is empty, so every property is null until createRankingReward or
			/// deserialize fills it.
			/// </summary>
			public RankingReward(){}
			/// <summary>
			/// This is the instance form of the table name. Constants.TableName holds the same
			/// literal for code without an instance, so both give ranking_reward.
			/// </summary>
			public override string TableName{
				get { return "ranking_reward";}
			}
			public static class Constants{
				public const string TableName = "ranking_reward";
			}
			
			//* プロパティ *//
			/// <summary>
			/// ID
			/// </summary>
			public string Id{get;set;}
			
			/// <summary>
			/// ランキングID
			/// </summary>
			public string RankingId{get;set;}
			
			/// <summary>
			/// 報酬区分
			/// </summary>
			public string RewardType{get;set;}
			
			/// <summary>
			/// ランキング開始順位
			/// </summary>
			public string TopRankNo{get;set;}
			
			/// <summary>
			/// ランキング終了順位
			/// </summary>
			public string BottomRankNo{get;set;}
			
			/// <summary>
			/// 報酬イベントポイント
			/// </summary>
			public string EventPoint{get;set;}
			
			/// <summary>
			/// ギフト箱タイトル
			/// </summary>
			public string GiftCaption{get;set;}
			
			/// <summary>
			/// メッセージID
			/// </summary>
			public string MessageId{get;set;}
			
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
			public static RankingReward createRankingReward(IDictionary<string,object> param){
				// Each value goes through ModelsHelper.TryGetValue and then
				// Convert.ToString(object). A null result becomes an empty string instead of null,
				// and a non-string value is turned into text, so a numeric 3 in the source becomes
				// "3".
				RankingReward rankingReward = new RankingReward();
				rankingReward.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
				rankingReward.RankingId = Convert.ToString(ModelsHelper.TryGetValue(param, "ranking_id"));
				rankingReward.RewardType = Convert.ToString(ModelsHelper.TryGetValue(param, "reward_type"));
				// Both ends of the rank range are stored as text. Compared as strings, "10" sorts
				// before "9", so callers must parse these before any range check.
				rankingReward.TopRankNo = Convert.ToString(ModelsHelper.TryGetValue(param, "top_rank_no"));
				rankingReward.BottomRankNo = Convert.ToString(ModelsHelper.TryGetValue(param, "bottom_rank_no"));
				rankingReward.EventPoint = Convert.ToString(ModelsHelper.TryGetValue(param, "event_point"));
				rankingReward.GiftCaption = Convert.ToString(ModelsHelper.TryGetValue(param, "gift_caption"));
				rankingReward.MessageId = Convert.ToString(ModelsHelper.TryGetValue(param, "message_id"));
				rankingReward.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
				rankingReward.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
				rankingReward.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
				return rankingReward;
			}
			//* @Schema(type="TEXT" column="id" Attribute={Primary_Key})
			//* @Schema(type="TEXT" column="ranking_id")
			//* @Schema(type="TEXT" column="reward_type")
			//* @Schema(type="TEXT" column="top_rank_no")
			//* @Schema(type="TEXT" column="bottom_rank_no")
			//* @Schema(type="TEXT" column="event_point")
			//* @Schema(type="TEXT" column="gift_caption")
			//* @Schema(type="TEXT" column="message_id")
			//* @Schema(type="TEXT" column="delete_flg")
			//* @Schema(type="TEXT" column="insert_date")
			//* @Schema(type="TEXT" column="update_date")
			protected override void setSchema(List<Schema> Param){
				// A new list is built with the eleven columns, all TEXT, and passed to
				// base.setSchema. Only id carries Primary_Key.
				List<Schema> param = new List<Schema>();

				param.Add(new Schema("TEXT","id",new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
				param.Add(new Schema("TEXT","ranking_id"));
				param.Add(new Schema("TEXT","reward_type"));
				param.Add(new Schema("TEXT","top_rank_no"));
				param.Add(new Schema("TEXT","bottom_rank_no"));
				param.Add(new Schema("TEXT","event_point"));
				param.Add(new Schema("TEXT","gift_caption"));
				param.Add(new Schema("TEXT","message_id"));
				param.Add(new Schema("TEXT","delete_flg"));
				param.Add(new Schema("TEXT","insert_date"));
				param.Add(new Schema("TEXT","update_date"));

				base.setSchema(param);
			}
			//* table
			public override List<Column> serialize(){
				// Columns are added in the order setSchema declares them. The list is handed to
				// base.serialize, and its result is returned as it is.
				List<Column> Param = new List<Column>();
				Param.Add(new Column("id",Id));
				Param.Add(new Column("ranking_id",RankingId));
				Param.Add(new Column("reward_type",RewardType));
				Param.Add(new Column("top_rank_no",TopRankNo));
				Param.Add(new Column("bottom_rank_no",BottomRankNo));
				Param.Add(new Column("event_point",this.EventPoint));
				Param.Add(new Column("gift_caption",GiftCaption));
				Param.Add(new Column("message_id",MessageId));
				Param.Add(new Column("delete_flg",DeleteFlg));
				Param.Add(new Column("insert_date",InsertDate));
				Param.Add(new Column("update_date",UpdateDate));
				return base.serialize(Param);
			}
			public override void deserialize(Hashtable param){
				// The base class reads param first, then each property is overwritten from its own
				// key. Unlike createRankingReward, these are direct casts. A missing key gives
				// null from the Hashtable indexer, and a non-string value such as a boxed int
				// throws InvalidCastException.
				base.deserialize(param);
				Id = (string)param["id"];
				RankingId = (string)param["ranking_id"];
				RewardType = (string)param["reward_type"];
				TopRankNo = (string)param["top_rank_no"];
				BottomRankNo = (string)param["bottom_rank_no"];
				EventPoint = (string)param["event_point"];
				GiftCaption = (string)param["gift_caption"];
				MessageId = (string)param["message_id"];
				DeleteFlg = (string)param["delete_flg"];
				InsertDate = (string)param["insert_date"];
				UpdateDate = (string)param["update_date"];
			}
			public Dictionary<string,object> createTable(){
				// The keys are the same column names that createRankingReward looks up and
				// setSchema declares. Dictionary.Add cannot hit a duplicate here because all
				// eleven keys differ, and null property values are stored as null.
				Dictionary<string,object> param = new Dictionary<string, object>();
				param.Add("id",Id);
				param.Add("ranking_id",RankingId);
				param.Add("reward_type",RewardType);
				param.Add("top_rank_no",TopRankNo);
				param.Add("bottom_rank_no",BottomRankNo);
				param.Add("event_point",this.EventPoint);
				param.Add("gift_caption",GiftCaption);
				param.Add("message_id",MessageId);
				param.Add("delete_flg",DeleteFlg);
				param.Add("insert_date",InsertDate);
				param.Add("update_date",UpdateDate);
				return param;
			}

			
		}
}
