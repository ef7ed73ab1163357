/*
 * Holds one row of the vip_rank_exp master table as eight string columns, with rank, exp,
 * total_exp and currency_bonus_rate among them. createVipRankExp and deserialize fill a row from a
 * dictionary or a Hashtable. serialize and createTable hand it back out as Column objects or a
 * plain dictionary. setSchema declares every column as TEXT with id as the only primary key. All
 * of these members share the same column names and order, so they must be edited together.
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
    /// マスターVIPランク経験値テーブルモデル(Modelクラスの自動生成)
    /// </summary>
    
    public class VipRankExp : ModelBaseForMaster
    {
        public VipRankExp () : base() { }

        // \~english  Table Name
        /// <summary>
        /// テーブル名プロパティ
        /// </summary>
        /// <value>The name of the table.</value>
        public override string TableName
		{
			// Same literal as Constants.TableName; the two must stay equal.
			get { return "vip_rank_exp"; }
		}
        
        
        // \~english  Id
        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; }
        
        
        // \~english  rank
        public string Rank { get; set; }
        
        
        // \~english  exp
        /// <summary>
        /// 次のランクまでの必要経験値
        /// </summary>
        public string Exp { get; set; }
        
        
        // \~english  total_exp
        /// <summary>
        /// 累計経験値
        /// </summary>
        public string TotalExp { get; set; }
        
        
        // \~english  currency_bonus_rate
        /// <summary>
        /// 通貨ボーナス
        /// </summary>
        public string CurrencyBonusRate { get; set; }
        
        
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
        public static VipRankExp createVipRankExp(IDictionary<string, object> param)
		{
			// Each column is looked up by key through ModelsHelper.TryGetValue and converted with
			// Convert.ToString. A null value therefore yields "", and an int 2 under "rank" yields
			// Rank "2".
			VipRankExp retval = new VipRankExp();
            
            retval.Id = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "id"));
            
            retval.Rank = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "rank"));
            
            retval.Exp = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "exp"));
            
            retval.TotalExp = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "total_exp"));
            
            // A fractional rate held as a double is formatted with the current culture, so 1.5 can
            // become "1.5" or "1,5" and must be parsed with the same culture.
            retval.CurrencyBonusRate = System.Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "currency_bonus_rate"));
            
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
			// Lists the eight columns as TEXT, so rank and the experience totals are stored as
			// text. Only id carries Primary_Key.
			List<Schema> paramList = new List<Schema>();
            
            paramList.Add(new Schema("TEXT", "id", new Schema.Attribute[1]{Schema.Attribute.Primary_Key} ));
            
            paramList.Add(new Schema("TEXT", "rank", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "exp", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "total_exp", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "currency_bonus_rate", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[0] ));
            
            paramList.Add(new Schema("TEXT", "update_date", new Schema.Attribute[0] ));
            // The base class receives the list built here, not the argument passed in.
            base.setSchema(paramList);
		}

        /// <summary>
        /// This method returns the columns of this instance.
        /// </summary>
        /// <returns>This instance's column list</returns>
		public override List<Column> serialize()
		{
			// Each property becomes a Column under its snake_case name with no condition and no
			// conjunction. The list goes to base.serialize, whose result is returned.
			List<Column> paramList = new List<Column>();
            
            paramList.Add(new Column("id", Id, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("rank", Rank, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("exp", Exp, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("total_exp", TotalExp, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
            paramList.Add(new Column("currency_bonus_rate", CurrencyBonusRate, Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            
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
			// The base class handles the Hashtable first, then the column properties are
			// overwritten from it.
			base.deserialize(param);
            // A missing key leaves the property null rather than "", unlike createVipRankExp. A
            // non-string entry such as a boxed int under "total_exp" throws InvalidCastException.
            Id =(string)param["id"];
            Rank =(string)param["rank"];
            Exp =(string)param["exp"];
            TotalExp =(string)param["total_exp"];
            CurrencyBonusRate =(string)param["currency_bonus_rate"];
            DeleteFlg =(string)param["delete_flg"];
            InsertDate =(string)param["insert_date"];
            UpdateDate =(string)param["update_date"];
		} 
		
		// テーブル作成用のDictionaryを作成する
		public Dictionary<string, object>createTable()
		{
			// Returns column values keyed by name with nulls kept as they are. Each key is added
			// once, since Dictionary.Add throws on a repeat.
			Dictionary<string, object> paramList = new Dictionary<string, object>();
            
            paramList.Add("id", Id);
            
            paramList.Add("rank", Rank);
            
            paramList.Add("exp", Exp);
            
            paramList.Add("total_exp", TotalExp);
            
            paramList.Add("currency_bonus_rate", CurrencyBonusRate);
            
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
			/// Gives the table name without an instance; it must equal the TableName property.
			/// </summary>
			public const string TableName = "vip_rank_exp";
		}
    }
}
