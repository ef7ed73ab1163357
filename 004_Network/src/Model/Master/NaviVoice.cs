/*
 * Carries one row of the navi_voice master table, which links a timing value, a navi id and a
 * voice id. All seven columns stay strings, so Timing is compared as text rather than as a number,
 * for example "1" rather than 1. The row enters through the static create method, from a generic
 * dictionary, or through deserialize, from a Hashtable. It leaves through serialize, as a column
 * list for the base class, or through createTable, as a dictionary. setSchema declares the table
 * layout, and its column names must match the keys used in every other method.
 */
namespace Model.Master
{
	using System.Collections.Generic;
	using UnityLibs;
	using System;
	using ModelsUtil;
	
	/// <summary>
	/// 【自動生成】
	/// navi_voice
	/// </summary>
	public class NaviVoice : ModelBaseForMaster
	{
        //==============================
        // Constructor
        //==============================
        
        public NaviVoice()
        {
        }
        /// <summary>
        /// This must stay equal to Constants.TableName, since each spells the table name
        /// independently.
        /// </summary>
        public override string TableName
        {
            get { return "navi_voice"; }
        }

        //==============================
        // Property
        //==============================
        
        /// <summary>
		/// id
		/// </summary>
		public string Id { get; set; }
		
		/// <summary>
		/// タイミング（1:クエストホーム 2:クエスト開始）
		/// </summary>
		public string Timing { get; set; }
		
		/// <summary>
		/// ナビID
		/// </summary>
		public string NaviId { get; set; }
		
		/// <summary>
		/// ボイスID
		/// </summary>
		public string VoiceId { get; set; }
		
		/// <summary>
		/// 削除フラグ
		/// </summary>
		public string DeleteFlg { get; set; }
		
		/// <summary>
		/// insert_date
		/// </summary>
		public string InsertDate { get; set; }
		
		/// <summary>
		/// update_date
		/// </summary>
		public string UpdateDate { get; set; }

		//==============================
        // CreateMethod
        //==============================

		/// <summary>
		/// 自身の生成
		/// </summary>
		public static NaviVoice createNaviVoice(IDictionary<string,object> param)
		{
			// The generic dictionary can hold values of any type, so each value is converted
			// rather than cast.
			NaviVoice table = new NaviVoice();
			
			// Convert.ToString maps a null result to an empty string, so an absent timing arrives
			// as "" and not as null.
			table.Id = Convert.ToString(param.TryGetValue("id"));
			table.Timing = Convert.ToString(param.TryGetValue("timing"));
			table.NaviId = Convert.ToString(param.TryGetValue("navi_id"));
			table.VoiceId = Convert.ToString(param.TryGetValue("voice_id"));
			table.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
			table.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
			table.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
			return table;
		}

		//==============================
        // UnityLibs.ModelBase Method
        //==============================
        
        /// <summary>
        /// カラム定義配列作成メソッド
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            // Every column is TEXT, and id is the only primary key. The order here matches the
            // order of the Column entries in serialize.
            List<Schema> schema = new List<Schema>();
            schema.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			schema.Add(new Schema("TEXT", "timing"));
			schema.Add(new Schema("TEXT", "navi_id"));
			schema.Add(new Schema("TEXT", "voice_id"));
			schema.Add(new Schema("TEXT", "delete_flg"));
			schema.Add(new Schema("TEXT", "insert_date"));
			schema.Add(new Schema("TEXT", "update_date"));
            base.setSchema(schema);
        }

        /// <summary>
        /// シリアライズ処理
        /// カラム定義を返す
        /// </summary>
        public override List<Column> serialize()
        {
            //対象テーブル用カラムインスタンス作成
            List<Column> ColumnList = new List<Column>();

			// Properties are passed as they are. A null property produces a Column with a null
			// value, which the base serialize receives unchanged.
			ColumnList.Add(new Column("id", this.Id, Column.ConditionType.None, Column.ConjuctionType.None));
			ColumnList.Add(new Column("timing", this.Timing, Column.ConditionType.None, Column.ConjuctionType.None));
			ColumnList.Add(new Column("navi_id", this.NaviId, Column.ConditionType.None, Column.ConjuctionType.None));
			ColumnList.Add(new Column("voice_id", this.VoiceId, Column.ConditionType.None, Column.ConjuctionType.None));
			ColumnList.Add(new Column("delete_flg", this.DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			ColumnList.Add(new Column("insert_date", this.InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			ColumnList.Add(new Column("update_date", this.UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
            return base.serialize(ColumnList);
        }

        /// <summary>
        /// デシリアライズ処理
        /// テーブルカラムに値を格納する
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
        {
            // The base deserialize runs before the property assignments. The direct string casts
            // mean a missing key leaves a property null, and a non-string value such as a boxed
            // int throws InvalidCastException.
            base.deserialize(param);

            this.Id = (string)(param["id"]);
			this.Timing = (string)(param["timing"]);
			this.NaviId = (string)(param["navi_id"]);
			this.VoiceId = (string)(param["voice_id"]);
			this.DeleteFlg = (string)(param["delete_flg"]);
			this.InsertDate = (string)(param["insert_date"]);
			this.UpdateDate = (string)(param["update_date"]);
        }

        public Dictionary<string,object> createTable()
        {
            // The keys mirror the snake_case column names, so the result can be fed back into
            // createNaviVoice to produce an equal row.
            Dictionary<string,object> table = new Dictionary<string,object>();
            table.Add("id",this.Id);
			table.Add("timing",this.Timing);
			table.Add("navi_id",this.NaviId);
			table.Add("voice_id",this.VoiceId);
			table.Add("delete_flg",this.DeleteFlg);
			table.Add("insert_date",this.InsertDate);
			table.Add("update_date",this.UpdateDate);
			return table;
        }
        
        public static class Constants
        {
            public const string TableName = "navi_voice";
        }
	}
}
