/*
 * Holds one row of the tutorial master table as an object whose nine columns are all strings.
 * createTutorial builds a row from a dictionary, and deserialize fills one from a Hashtable.
 * serialize and createTable turn a row back into a Column list or a plain dictionary. setSchema
 * tells the base class that every column is TEXT and that id is the primary key. The same column
 * names appear in the same order in each of these members, so adding or renaming a column means
 * editing all of them together.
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
    /// マスターチュートリアルテーブルモデル(Modelクラスの自動生成)
    /// </summary>
    
    public class Tutorial : ModelBaseForMaster
    {
        public Tutorial () : base() { }

        // \~english  Table Name
        /// <summary>
        /// テーブル名プロパティ
        /// </summary>
        /// <value>The name of the table.</value>
        public override string TableName
		{
			// Same string as Constants.TableName. Changing one without the other would make
			// instance-based and constant-based lookups name different tables.
			get { return "tutorial"; }
		}
        
        
        // \~english  Id
        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; }
        
        
        // \~english  sequence_no
        /// <summary>
        /// シーケンス番号
        /// </summary>
        public string SequenceNo { get; set; }
        
        
        // \~english  name
        /// <summary>
        /// チュートリアル名
        /// </summary>
        public string Name { get; set; }
        
        
        // \~english  quest_scene_id
        /// <summary>
        /// クエストシーン
        /// </summary>
        public string QuestSceneId { get; set; }
        
        
        // \~english  priority
        /// <summary>
        /// 優先度
        /// </summary>
        public string Priority { get; set; }
        
        
        // \~english  display_name
        /// <summary>
        /// 表示名
        /// </summary>
        public string DisplayName { get; set; }
        
        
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
        public static Tutorial createTutorial(IDictionary<string, object> param)
		{
			// Every column is read by key through ModelsHelper.TryGetValue and passed through
			// Convert.ToString. A null value therefore becomes an empty string, and a number
			// becomes its text, e.g. an int 3 under "sequence_no" gives SequenceNo "3".
			Tutorial retval = new Tutorial();
            
            retval.Id = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "id"));
            
            // SequenceNo and Priority are kept as text. A caller ordering rows by them must parse
            // first, because as text "10" sorts before "9".
            retval.SequenceNo = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "sequence_no"));
            
            retval.Name = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "name"));
            
            retval.QuestSceneId = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "quest_scene_id"));
            
            retval.Priority = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "priority"));
            
            retval.DisplayName = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "display_name"));
            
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
			// Declares the nine columns to the base class, all as TEXT, with only id marked
			// Primary_Key and the rest given empty attribute arrays.
			List<Schema> paramList = new List<Schema>();
            
            paramList.Add(new Schema("TEXT", "id", new Schema.Attribute[1]{Schema.Attribute.Primary_Key} ));
            
            paramList.Add(new Schema("TEXT", "sequence_no", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "name", new Schema.Attribute[0] ));
            
            // quest_scene_id gets no attribute, so this schema declares no link between it and any
            // other table.
            paramList.Add(new Schema("TEXT", "quest_scene_id", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "priority", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "display_name", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "update_date", new Schema.Attribute[0] ));
            // Hands the freshly built list to the base implementation, which receives this schema
            // rather than the argument passed in.
            base.setSchema(paramList);
		}

        /// <summary>
        /// This method returns the columns of this instance.
        /// </summary>
        /// <returns>This instance's column list</returns>
		public override List<Column> serialize()
		{
			// Wraps each property in a Column under its snake_case name, with no condition and no
			// conjunction. The list is then handed to base.serialize, whose result is returned.
			List<Column> paramList = new List<Column>();
            
            paramList.Add(new Column("id", Id, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("sequence_no", SequenceNo, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("name", Name, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("quest_scene_id", QuestSceneId, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("priority", Priority, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("display_name", DisplayName, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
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
			// The base class processes the Hashtable before the column properties are assigned
			// from it.
			base.deserialize(param);
            // Hashtable returns null for a missing key, so an absent "id" leaves Id null, while
            // createTutorial would give an empty string. A stored non-string, such as a boxed
            // long, throws InvalidCastException on the cast.
            Id =(string)param["id"];
            SequenceNo =(string)param["sequence_no"];
            Name =(string)param["name"];
            QuestSceneId =(string)param["quest_scene_id"];
            Priority =(string)param["priority"];
            DisplayName =(string)param["display_name"];
            DeleteFlg =(string)param["delete_flg"];
            InsertDate =(string)param["insert_date"];
            UpdateDate =(string)param["update_date"];
		} 
		
		// テーブル作成用のDictionaryを作成する
		public Dictionary<string, object>createTable()
		{
			// Builds a name-to-value dictionary with the same keys as the schema. Null properties
			// stay null, and each key is added once, since Dictionary.Add throws on a repeat.
			Dictionary<string, object> paramList = new Dictionary<string, object>();
            
            paramList.Add("id", Id);
            
            paramList.Add("sequence_no", SequenceNo);
            
            paramList.Add("name", Name);
            
            paramList.Add("quest_scene_id", QuestSceneId);
            
            paramList.Add("priority", Priority);
            
            paramList.Add("display_name", DisplayName);
            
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
			/// Lets code name the tutorial table without an instance. Keep it equal to the
			/// TableName property.
			/// </summary>
			public const string TableName = "tutorial";
		}
    }
}
