/*
 * Maps one quest result rank record between several shapes: a key-value dictionary, a local table
 * schema, a column list, a Hashtable and a plain dictionary. Each field is held as a string, and
 * each method uses the same ten snake_case keys. If a column is added or renamed, the change has
 * to be made in every method, or one of the conversions will drop or misread it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityLibs;
using m=ModelsUtil.ModelsHelper;

namespace Model.Master{
	public class QuestResultRank:ModelBaseForMaster{
		public QuestResultRank():base(){
		}
		public override string TableName {
			get { return Constants.TableName; }
		}
		public string Id{ get; set; }
		public string QuestSceneId{ get; set; }
		public string ResultRank{ get; set; }
		public string UpRate{ get; set; }
		public string ClearTime{ get; set; }
		public string RengekiCount{ get; set; }
		public string ComboCount{ get; set; }
		public string DeleteFlg{ get; set; }
		public string InsertDate{ get; set; }
		public string UpdateDate{ get; set; }

		/// <summary>
		/// Every value passes through Convert.ToString, so a null value becomes an empty string
		/// here, while deserialize leaves it null.
		/// </summary>
		public static QuestResultRank createQuestResultRank(IDictionary<string, object> param){
			var data = new QuestResultRank();
			data.Id =  Convert.ToString(m.TryGetValue(param, "id")); 
			data.QuestSceneId =  Convert.ToString(m.TryGetValue(param, "quest_scene_id")); 
			data.ResultRank =  Convert.ToString(m.TryGetValue(param, "result_rank")); 
			data.UpRate =  Convert.ToString(m.TryGetValue(param, "up_rate")); 
			data.ClearTime =  Convert.ToString(m.TryGetValue(param, "clear_time")); 
			data.RengekiCount =  Convert.ToString(m.TryGetValue(param, "rengeki_count")); 
			data.ComboCount =  Convert.ToString(m.TryGetValue(param, "combo_count")); 
			data.DeleteFlg =  Convert.ToString(m.TryGetValue(param, "delete_flg")); 
			data.InsertDate =  Convert.ToString(m.TryGetValue(param, "insert_date")); 
			data.UpdateDate =  Convert.ToString(m.TryGetValue(param, "update_date")); 
			return data;
		}

		/// <summary>
		/// Every column is declared TEXT, and id is the primary key. The names and their order
		/// match the lists built in serialize and createTable.
		/// </summary>
		protected override void setSchema(List<Schema> Param){
			var list = new List<Schema> ();
			list.Add( new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			list.Add( new Schema("TEXT", "quest_scene_id"));
			list.Add( new Schema("TEXT", "result_rank"));
			list.Add( new Schema("TEXT", "up_rate"));
			list.Add( new Schema("TEXT", "clear_time"));
			list.Add( new Schema("TEXT", "rengeki_count"));
			list.Add( new Schema("TEXT", "combo_count"));
			list.Add( new Schema("TEXT", "delete_flg"));
			list.Add( new Schema("TEXT", "insert_date"));
			list.Add( new Schema("TEXT", "update_date"));
			base.setSchema(list);
		}

		/// <summary>
		/// The columns are listed in the same order as setSchema declares them, and base.serialize
		/// receives that list.
		/// </summary>
		public override List<Column> serialize(){
			var list = new List<Column>();
			list.Add( new Column("id",Id));
			list.Add( new Column("quest_scene_id",QuestSceneId));
			list.Add( new Column("result_rank",ResultRank));
			list.Add( new Column("up_rate",UpRate));
			list.Add( new Column("clear_time",ClearTime));
			list.Add( new Column("rengeki_count",RengekiCount));
			list.Add( new Column("combo_count",ComboCount));
			list.Add( new Column("delete_flg",DeleteFlg));
			list.Add( new Column("insert_date",InsertDate));
			list.Add( new Column("update_date",UpdateDate));
			return base.serialize(list);
		}

		/// <summary>
		/// The base class reads its share first, and the fields are then set from the same
		/// Hashtable. A missing key yields null, but a value that is not a string makes the cast
		/// throw InvalidCastException.
		/// </summary>
		public override void deserialize(Hashtable param){
			base.deserialize(param);
			Id = (string)param["id"];
			QuestSceneId = (string)param["quest_scene_id"];
			ResultRank = (string)param["result_rank"];
			UpRate = (string)param["up_rate"];
			ClearTime = (string)param["clear_time"];
			RengekiCount = (string)param["rengeki_count"];
			ComboCount = (string)param["combo_count"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// Each call builds a new dictionary, so Add cannot meet a duplicate key. Null fields are
		/// stored as null values.
		/// </summary>
		public Dictionary<string, object> createTable() {
			Dictionary<string, object> table = new Dictionary<string, object>();
			table.Add("id", Id);
			table.Add("quest_scene_id", QuestSceneId);
			table.Add("result_rank", ResultRank);
			table.Add("up_rate", UpRate);
			table.Add("clear_time", ClearTime);
			table.Add("rengeki_count", RengekiCount);
			table.Add("combo_count", ComboCount);
			table.Add("delete_flg", DeleteFlg);
			table.Add("insert_date", InsertDate);
			table.Add("update_date", UpdateDate);
			return table;
		}

		/// <summary>
		/// The TableName property returns this constant, so every instance maps to the same table.
		/// </summary>
		public static class Constants{
			public const string TableName="quest_result_rank";
		}
	}
}
