/*
 * Holds one row of the town_find_material master table as an object whose twelve columns are all
 * kept as strings. A row comes in through createTownFindMaterial from a loosely typed dictionary,
 * or through deserialize from a Hashtable. It goes out through serialize as a Column list, or
 * through createTable as a name-to-value dictionary. setSchema describes the same columns to the
 * base class as TEXT, with id as the only primary key. All five of these members list the columns
 * by the same snake_case names in the same order, so a new column must be added to the properties
 * and to all five together.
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
    /// マスター探索素材テーブルモデル(Modelクラスの自動生成)
    /// </summary>
    
    public class TownFindMaterial : ModelBaseForMaster
    {
        public TownFindMaterial () : base() { }

        // \~english  Table Name
        /// <summary>
        /// テーブル名プロパティ
        /// </summary>
        /// <value>The name of the table.</value>
        public override string TableName
		{
			// Must stay equal to Constants.TableName below. The property serves code that holds an
			// instance, and the constant serves code that has none.
			get { return "town_find_material"; }
		}
        
        
        // \~english  Id
        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; }
        
        
        // \~english  category
        public string Category { get; set; }
        
        
        // \~english  type
        /// <summary>
        /// 0:エンブリオ、1:外装、2:アイテム、3:キャラクター
        /// </summary>
        public string Type { get; set; }
        
        
        // \~english  object_id
        /// <summary>
        /// マスターオブジェクトID
        /// </summary>
        public string ObjectId { get; set; }
        
        
        // \~english  count
        /// <summary>
        /// 個数
        /// </summary>
        public string Count { get; set; }
        
        
        // \~english  hit_count
        /// <summary>
        /// ヒット数
        /// </summary>
        public string HitCount { get; set; }
        
        
        // \~english  weight
        /// <summary>
        /// 同じテーブル内の重み(％)
        /// </summary>
        public string Weight { get; set; }
        
        
        // \~english  start_date
        /// <summary>
        /// 開始日時
        /// </summary>
        public string StartDate { get; set; }
        
        
        // \~english  end_date
        /// <summary>
        /// 終了日時
        /// </summary>
        public string EndDate { get; set; }
        
        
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
        public static TownFindMaterial createTownFindMaterial(IDictionary<string, object> param)
		{
			// Builds a fresh instance column by column. Each value is fetched by its snake_case
			// key through ModelsHelper.TryGetValue and turned into text with Convert.ToString,
			// which yields an empty string for a null value. For example, an entry "id" holding
			// the integer 12 becomes Id "12".
			TownFindMaterial retval = new TownFindMaterial();
            
            retval.Id = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "id"));
            
            retval.Category = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "category"));
            
            // Type stays the raw text, so a value of 2 arrives as "2" and callers must parse it
            // before comparing it with the codes listed on the property.
            retval.Type = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "type"));
            
            retval.ObjectId = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "object_id"));
            
            retval.Count = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "count"));
            
            retval.HitCount = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "hit_count"));
            
            // Convert.ToString formats numbers with the thread's current culture, so a double 12.5
            // under "weight" can come out as "12.5" or "12,5".
            retval.Weight = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "weight"));
            
            retval.StartDate = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "start_date"));
            
            retval.EndDate = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "end_date"));
            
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
			// Builds the schema list itself and passes it to base.setSchema. Every column is TEXT,
			// so counts, weights and dates are stored here as text.
			List<Schema> paramList = new List<Schema>();
            
            // id is the only column given Primary_Key, so it alone identifies a row. Every other
            // column gets an empty attribute array.
            paramList.Add(new Schema("TEXT", "id", new Schema.Attribute[1]{Schema.Attribute.Primary_Key} ));
            
            paramList.Add(new Schema("TEXT", "category", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "type", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "object_id", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "count", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "hit_count", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "weight", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "start_date", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "end_date", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "update_date", new Schema.Attribute[0] ));
            // This list order is the column order handed to the base class. Keep it in step with
            // serialize and createTable when columns change.
            base.setSchema(paramList);
		}

        /// <summary>
        /// This method returns the columns of this instance.
        /// </summary>
        /// <returns>This instance's column list</returns>
		public override List<Column> serialize()
		{
			// Pairs each column name with the current property value. ConditionType and
			// ConjuctionType are both None, so no column carries a comparison or a joining
			// operator. The finished list goes to base.serialize, whose result is returned.
			List<Column> paramList = new List<Column>();
            
            paramList.Add(new Column("id", Id, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("category", Category, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("type", Type, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("object_id", ObjectId, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("count", Count, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("hit_count", HitCount, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("weight", Weight, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("start_date", StartDate, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("end_date", EndDate, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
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
			// Lets the base class handle the same Hashtable first, then overwrites each column
			// property from it.
			base.deserialize(param);
            // Unlike createTownFindMaterial, the casts here are direct. A missing key gives null
            // rather than an empty string, and a non-string value, such as a boxed int 5 under
            // "count", throws InvalidCastException.
            Id =(string)param["id"];
            Category =(string)param["category"];
            Type =(string)param["type"];
            ObjectId =(string)param["object_id"];
            Count =(string)param["count"];
            HitCount =(string)param["hit_count"];
            Weight =(string)param["weight"];
            StartDate =(string)param["start_date"];
            EndDate =(string)param["end_date"];
            DeleteFlg =(string)param["delete_flg"];
            InsertDate =(string)param["insert_date"];
            UpdateDate =(string)param["update_date"];
		} 
		
		// テーブル作成用のDictionaryを作成する
		public Dictionary<string, object>createTable()
		{
			// Returns the column values keyed by column name, without the Column wrapper. Unset
			// properties are stored as null, and Dictionary.Add would throw if a name were listed
			// twice.
			Dictionary<string, object> paramList = new Dictionary<string, object>();
            
            paramList.Add("id", Id);
            
            paramList.Add("category", Category);
            
            paramList.Add("type", Type);
            
            paramList.Add("object_id", ObjectId);
            
            paramList.Add("count", Count);
            
            paramList.Add("hit_count", HitCount);
            
            paramList.Add("weight", Weight);
            
            paramList.Add("start_date", StartDate);
            
            paramList.Add("end_date", EndDate);
            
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
			/// Lets callers name the table without creating an instance. The value must match the
			/// TableName property string.
			/// </summary>
			public const string TableName = "town_find_material";
		}
    }
}
