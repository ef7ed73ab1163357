/*
 * Converts an error record with an id, a message, a numeric action and a system message between a
 * key/value map, a column list for the local table, and a string dictionary. Id, Msg and SysMsg
 * stay strings the whole way. Action is the one value that is converted: it is read with
 * Convert.ToInt64, written with ToString, and parsed back with Int64.Parse. The keys id, msg,
 * action and sys_msg must match across the factory, schema, serialize, deserialize and
 * createTable.
 */
namespace Model
{
	#region using

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityLibs;

	#endregion

	/// <summary>
	/// エラー情報
	/// </summary>
	public class ErrorInfo : ModelBase
	{
        #region field

        private string id;
        private string msg;
        private long action;
        private string sysMsg;

        #endregion

        #region property

        /// <summary>
        /// テーブル名
        /// </summary>
        public override string TableName
		{
			get
			{
				return Constants.TableName;
			}
		}
        public string Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
        public string Msg
        {
            get
            {
                return this.msg;
            }
            set
            {
                this.msg = value;
            }
        }
        public long Action
        {
            get
            {
                return this.action;
            }
            set
            {
                this.action = value;
            }
        }
        public string SysMsg
        {
            get
            {
                return this.sysMsg;
            }
            set
            {
                this.sysMsg = value;
            }
        }
        #endregion

        #region method
		
		/// <summary>
		/// 全項目のインスタンス生成
		/// </summary>
		/// <param name="param">Parameter.</param>
		public static ErrorInfo createErrorInfo(IDictionary<string, object> param)
		{
			var instance = new ErrorInfo ();
			// Id is a string here, so Convert.ToString keeps a numeric id as text, for example 404
			// becomes "404".
			instance.Id = Convert.ToString(param.TryGetValue("id"));
			instance.Msg = Convert.ToString(param.TryGetValue("msg"));
			// Action is the only numeric field: a null value gives 0, and a non-numeric string
			// throws FormatException.
			instance.Action = Convert.ToInt64(param.TryGetValue("action"));
			instance.SysMsg = Convert.ToString(param.TryGetValue("sys_msg"));
			return instance;
		}

        /// <summary>
        /// スキーマ
        /// </summary>
        /// <param name="Param">Parameter.</param>
        protected override void setSchema(List<UnityLibs.Schema> Param)
		{
			var list = new List<UnityLibs.Schema>();
			// No column in this schema carries the primary-key attribute.
			list.Add(new Schema("TEXT", "id", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "msg", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "action", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "sys_msg", new Schema.Attribute[0]));

			base.setSchema (list);
		}

        /// <summary>
        /// 全項目のシリアライズならこのメソッドでおｋ
        /// </summary>
        public override List<Column> serialize()
		{
			// String fields go in unchanged and may be null; Action is written as text, for
			// example 2 becomes "2".
			var list = new List<Column> {
				new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("msg", Msg, Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("action", Action.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("sys_msg", SysMsg, Column.ConditionType.None, Column.ConjuctionType.None)
			};
			return base.serialize(list);
		}

        /// <summary>
        /// デシリアライズ 実装だけはしとこう
        /// </summary>
        /// <param name="param">Parameter.</param>
        public override void deserialize(Hashtable param)
		{
            base.deserialize (param);
			this.Id = (String)param["id"];
			this.Msg = (String)param["msg"];
			// The action value must be a decimal string; a missing key makes the Hashtable return
			// null, and Int64.Parse rejects that.
			this.Action = Int64.Parse((String)param["action"]);
			this.SysMsg = (String)param["sys_msg"];
		}

        #endregion

        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> table = new Dictionary<string, object>();

			// The string fields are stored without conversion, so a null Msg or SysMsg stays null
			// in the dictionary.
			table.Add("id", this.Id);
			table.Add("msg", this.Msg);
			table.Add("action", this.Action.ToString());
			table.Add("sys_msg", this.SysMsg);

            return table;
        }

        public static class Constants
        {
            public const string TableName = "errorInfo";
        }
    }

}
