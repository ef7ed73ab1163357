/*
 * Converts one friend message log entry, a user id, a message and an insert date, between a
 * key/value map, a column list for the local table, and a string dictionary. Only the user id is
 * numeric: it is converted with Convert.ToInt64 on input, written with ToString, and parsed back
 * with Int64.Parse. The message and the date are carried as strings without parsing. The keys
 * user_id, message and insert_date must match across all five methods.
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
	/// フレンドメッセージログ
	/// </summary>
	public class FriendLog : ModelBase
	{
        #region field

        private long userId;
        private string message;
        private string insertDate;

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
        public long UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }
        public string Message
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }
        public string InsertDate
        {
            get
            {
                return this.insertDate;
            }
            set
            {
                this.insertDate = value;
            }
        }
        #endregion

        #region method
		
		/// <summary>
		/// 全項目のインスタンス生成
		/// </summary>
		/// <param name="param">Parameter.</param>
		public static FriendLog createFriendLog(IDictionary<string, object> param)
		{
			var instance = new FriendLog ();
			// A numeric or numeric-string user id converts to a long, and a null value gives 0;
			// the message and the date keep their text as given.
			instance.UserId = Convert.ToInt64(param.TryGetValue("user_id"));
			instance.Message = Convert.ToString(param.TryGetValue("message"));
			instance.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
			return instance;
		}

        /// <summary>
        /// スキーマ
        /// </summary>
        /// <param name="Param">Parameter.</param>
        protected override void setSchema(List<UnityLibs.Schema> Param)
		{
			var list = new List<UnityLibs.Schema>();
			// No column here carries the primary-key attribute, so nothing in the schema marks
			// user_id as unique.
			list.Add(new Schema("TEXT", "user_id", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "message", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[0]));

			base.setSchema (list);
		}

        /// <summary>
        /// 全項目のシリアライズならこのメソッドでおｋ
        /// </summary>
        public override List<Column> serialize()
		{
			// Only UserId needs conversion to text; Message and InsertDate are passed as they are
			// and may be null.
			var list = new List<Column> {
				new Column("user_id", UserId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("message", Message, Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None)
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
			// user_id must be a decimal string such as "42"; a missing key makes the Hashtable
			// return null, which Int64.Parse rejects.
			this.UserId = Int64.Parse((String)param["user_id"]);
			this.Message = (String)param["message"];
			this.InsertDate = (String)param["insert_date"];
		}

        #endregion

        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> table = new Dictionary<string, object>();

			// The same string values as serialize, returned as a plain dictionary that does not go
			// through the base class.
			table.Add("user_id", this.UserId.ToString());
			table.Add("message", this.Message);
			table.Add("insert_date", this.InsertDate);

            return table;
        }

        public static class Constants
        {
            /// <summary>
            /// Written in snake_case, unlike the camelCase table names of the other models;
            /// TableName returns it as written.
            /// </summary>
            public const string TableName = "friend_log";
        }
    }

}
