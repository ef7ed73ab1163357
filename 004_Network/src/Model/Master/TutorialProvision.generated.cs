/*
 * Holds one row of the tutorial_provision master table, ten string columns, with tutorial_id
 * carrying the value of a tutorial row's id. A row is built by createTutorialProvision from a
 * dictionary or filled by deserialize from a Hashtable. It is written back out by serialize as
 * Column objects or by createTable as a dictionary. setSchema declares all ten columns to the base
 * class as TEXT with id as primary key. Each of these members repeats the same column names in the
 * same order, so they must change together.
 */
namespace Model.Master
{
using System.Linq;
    using System;
    using System.Collections.Generic;
	using UnityEngine;
	using System.Collections;
    using ModelsUtil;
    using UnityLibs;
    /// <summary>
    /// マスターチュートリアル報酬テーブルモデル(Modelクラスの自動生成)
    /// </summary>
    
    public class TutorialProvision : ModelBaseForMaster
    {
        public TutorialProvision () : base() { }

        // \~english  Table Name
        /// <summary>
        /// テーブル名プロパティ
        /// </summary>
        /// <value>The name of the table.</value>
        public override string TableName
		{
			// Must match Constants.TableName; both spell the table name as a literal.
			get { return "tutorial_provision"; }
		}
        
        
        // \~english  Id
        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; }
        
        
        // \~english  tutorial_id
        /// <summary>
        /// チュートリアルID
        /// </summary>
        public string TutorialId { get; set; }
        
        
        // \~english  type
        /// <summary>
        /// 報酬種別
        /// </summary>
        public string Type { get; set; }
        
        
        // \~english  object_id
        /// <summary>
        /// 付与するオブジェクトのMasterId
        /// </summary>
        public string ObjectId { get; set; }
        
        
        // \~english  count
        /// <summary>
        /// 付与個数
        /// </summary>
        public string Count { get; set; }
        
        
        // \~english  exp
        /// <summary>
        /// 経験値
        /// </summary>
        public string Exp { get; set; }
        
        
        // \~english  level
        /// <summary>
        /// レベル
        /// </summary>
        public string Level { get; set; }
        
        
        // \~english  delete_flg
        /// <summary>
        /// 削除フラグ
        /// </summary>
        public string DeleteFlg { get; set; }
        
        
        // \~english  insert_date
        /// <summary>
        /// 作成日時
        /// </summary>
        public string InsertDate { get; set; }
        
        
        // \~english  update_date
        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate { get; set; }
        
        

        // \~english  Generate new instance from paramater
        public static TutorialProvision createTutorialProvision(IDictionary<string, object> param)
		{
			// Reads each column by key through ModelsHelper.TryGetValue and converts it with
			// Convert.ToString, so a null value becomes "" and any other object becomes its string
			// form. For example, an int 100 under "exp" gives Exp "100".
			TutorialProvision retval = new TutorialProvision();
            
            retval.Id = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "id"));
            
            retval.TutorialId = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "tutorial_id"));
            
            retval.Type = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "type"));
            
            retval.ObjectId = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "object_id"));
            
            retval.Count = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "count"));
            
            // Exp and Level arrive as text like the rest. Arithmetic on them needs parsing first,
            // and an empty string from a null source will not parse as a number.
            retval.Exp = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "exp"));
            
            retval.Level = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "level"));
            
            retval.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "delete_flg"));
            
            retval.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "insert_date"));
            
            retval.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "update_date"));
            
			return retval;
		}
		
        /// <summary>
        /// Sets the schema.
        /// default="TEXT", length=0, notnull="false", pkey="false", defval=null
        /// </summary>
        /// <param name="Param">Parameter.</param>
		protected override void setSchema(List<Schema> Param)
		{
			// Declares the columns to the base class in the same order as the properties. All are
			// TEXT, and only id has Primary_Key.
			List<Schema> paramList = new List<Schema>();
            
            paramList.Add(new Schema("TEXT", "id", new Schema.Attribute[1]{Schema.Attribute.Primary_Key} ));
            
            // tutorial_id is a plain TEXT column with no attribute, so nothing in this schema ties
            // it to a tutorial row.
            paramList.Add(new Schema("TEXT", "tutorial_id", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "type", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "object_id", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "count", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "exp", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "level", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "update_date", new Schema.Attribute[0] ));
            // Passes the list built here to the base class, which therefore always receives these
            // ten columns.
            base.setSchema(paramList);
		}

        /// <summary>
        /// This method returns the columns of this instance.
        /// </summary>
        /// <returns>This instance's column list</returns>
		public override List<Column> serialize()
		{
			// Builds one Column per property, named by its snake_case column and set to no
			// condition and no conjunction. The list is then passed to base.serialize, whose
			// result is returned.
			List<Column> paramList = new List<Column>();
            
            paramList.Add(new Column("id", Id, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("tutorial_id", TutorialId, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("type", Type, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("object_id", ObjectId, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("count", Count, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("exp", Exp, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("level", Level, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
			return base.serialize(paramList);
		}
		

        /// <summary>
        /// Deserializer the hashtable
        /// </summary>
        /// <param name="param">Hashtable-typed Param</param>
		public override void deserialize(Hashtable param)
		{
			// The base class reads the Hashtable first; then each column property is assigned from
			// it by key.
			base.deserialize(param);
            // Direct casts differ from createTutorialProvision: a missing key gives null instead
            // of an empty string, and a boxed number, e.g. int 3 under "count", throws
            // InvalidCastException.
            Id =(string)param["id"];
            TutorialId =(string)param["tutorial_id"];
            Type =(string)param["type"];
            ObjectId =(string)param["object_id"];
            Count =(string)param["count"];
            Exp =(string)param["exp"];
            Level =(string)param["level"];
            DeleteFlg =(string)param["delete_flg"];
            InsertDate =(string)param["insert_date"];
            UpdateDate =(string)param["update_date"];
		} 
		
		// テーブル作成用のDictionaryを作成する
		public Dictionary<string, object>createTable()
		{
			// Returns the column values keyed by column name, with null kept for unset properties.
			// Dictionary.Add throws on a duplicate key, so each name appears once.
			Dictionary<string, object> paramList = new Dictionary<string, object>();
            
            paramList.Add("id", Id);
            
            paramList.Add("tutorial_id", TutorialId);
            
            paramList.Add("type", Type);
            
            paramList.Add("object_id", ObjectId);
            
            paramList.Add("count", Count);
            
            paramList.Add("exp", Exp);
            
            paramList.Add("level", Level);
            
            paramList.Add("delete_flg", DeleteFlg);
            
            paramList.Add("insert_date", InsertDate);
            
            paramList.Add("update_date", UpdateDate);
            
			return paramList;
		}

        /// <summary>
        /// テーブル名の定数クラス
        /// </summary>		
		public static new class Constants
		{
			/// <summary>
			/// Gives the table name without an instance. Keep it identical to the TableName
			/// property.
			/// </summary>
			public const string TableName = "tutorial_provision";
		}
    }
}
