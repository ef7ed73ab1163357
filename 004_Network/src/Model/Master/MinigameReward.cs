/*
 * Maps one row of the minigame_reward master table between three shapes: an incoming key/value
 * dictionary, the row handled by the base model class, and a plain dictionary for output. Every
 * column is held and stored as a string, including the id primary key, so nothing is parsed into
 * numbers or dates here. The create method and deserialize fill the properties, while setSchema,
 * serialize and createTable read them back out under the same six column names. Adding or renaming
 * a column means editing all five places with identical spelling.
 */
namespace Model.Master
{
	using System.Collections.Generic;
	using UnityLibs;
	using System;
	using ModelsUtil;
	
	/// <summary>
	/// 【自動生成】
	/// minigame_reward
	/// </summary>
	public class MinigameReward : ModelBaseForMaster
	{
        //==============================
        // Constructor
        //==============================
        
        public MinigameReward()
        {
        }
        /// <summary>
        /// Holds the same text as Constants.TableName below, and nothing ties the two together, so
        /// a rename must change both.
        /// </summary>
        public override string TableName
        {
            get { return "minigame_reward"; }
        }

        //==============================
        // Property
        //==============================
        
        /// <summary>
		/// id
		/// </summary>
		public string Id { get; set; }
		
		/// <summary>
		/// combo_count
		/// </summary>
		public string ComboCount { get; set; }
		
		/// <summary>
		/// reward_count
		/// </summary>
		public string RewardCount { get; set; }
		
		/// <summary>
		/// delete_flg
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
		public static MinigameReward createMinigameReward(IDictionary<string,object> param)
		{
			// A fresh instance is built on each call, so the result shares no state with earlier
			// calls.
			MinigameReward table = new MinigameReward();
			
			// Convert.ToString turns a null lookup result into an empty string rather than null,
			// so no property is null after this method. A boxed number such as 5 becomes "5".
			table.Id = Convert.ToString(param.TryGetValue("id"));
			table.ComboCount = Convert.ToString(param.TryGetValue("combo_count"));
			table.RewardCount = Convert.ToString(param.TryGetValue("reward_count"));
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
            // The six columns are declared TEXT in the same order that serialize emits them, and
            // only id carries the primary key attribute.
            List<Schema> schema = new List<Schema>();
            schema.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			schema.Add(new Schema("TEXT", "combo_count"));
			schema.Add(new Schema("TEXT", "reward_count"));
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

			// Each value goes in as a string with no condition or conjunction, so the list
			// describes a plain row rather than a filter.
			ColumnList.Add(new Column("id", this.Id, Column.ConditionType.None, Column.ConjuctionType.None));
			ColumnList.Add(new Column("combo_count", this.ComboCount, Column.ConditionType.None, Column.ConjuctionType.None));
			ColumnList.Add(new Column("reward_count", this.RewardCount, Column.ConditionType.None, Column.ConjuctionType.None));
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
            // The base class handles the hashtable first, and the casts below then set the
            // properties. A missing key yields null through the Hashtable indexer. A value that is
            // not a string throws InvalidCastException, whereas the create method converts such a
            // value instead.
            base.deserialize(param);

            this.Id = (string)(param["id"]);
			this.ComboCount = (string)(param["combo_count"]);
			this.RewardCount = (string)(param["reward_count"]);
			this.DeleteFlg = (string)(param["delete_flg"]);
			this.InsertDate = (string)(param["insert_date"]);
			this.UpdateDate = (string)(param["update_date"]);
        }

        public Dictionary<string,object> createTable()
        {
            // Add would throw on a repeated key, which the distinct literal names rule out. A null
            // property is stored as a null entry, not skipped.
            Dictionary<string,object> table = new Dictionary<string,object>();
            table.Add("id",this.Id);
			table.Add("combo_count",this.ComboCount);
			table.Add("reward_count",this.RewardCount);
			table.Add("delete_flg",this.DeleteFlg);
			table.Add("insert_date",this.InsertDate);
			table.Add("update_date",this.UpdateDate);
			return table;
        }
        
        public static class Constants
        {
            public const string TableName = "minigame_reward";
        }
	}
}
