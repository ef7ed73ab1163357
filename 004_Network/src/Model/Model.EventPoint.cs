/*
 * Converts an event's point total, an event id paired with a point count, between a key/value map,
 * a column list for the local table, and a string dictionary. Both values are longs in memory and
 * decimal text in storage. They are written with ToString and read back with Int64.Parse, so the
 * keys event_id and point must match in every method.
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
	/// イベントポイント
	/// </summary>
	public class EventPoint : ModelBase
	{
        #region field

        private long eventId;
        private long point;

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
        public long EventId
        {
            get
            {
                return this.eventId;
            }
            set
            {
                this.eventId = value;
            }
        }
        public long Point
        {
            get
            {
                return this.point;
            }
            set
            {
                this.point = value;
            }
        }
        #endregion

        #region method
		
		/// <summary>
		/// 全項目のインスタンス生成
		/// </summary>
		/// <param name="param">Parameter.</param>
		public static EventPoint createEventPoint(IDictionary<string, object> param)
		{
			var instance = new EventPoint ();
			// Convert.ToInt64 accepts a long or a numeric string, so 150 and "150" both give 150;
			// a null value gives 0.
			instance.EventId = Convert.ToInt64(param.TryGetValue("event_id"));
			instance.Point = Convert.ToInt64(param.TryGetValue("point"));
			return instance;
		}

        /// <summary>
        /// スキーマ
        /// </summary>
        /// <param name="Param">Parameter.</param>
        protected override void setSchema(List<UnityLibs.Schema> Param)
		{
			var list = new List<UnityLibs.Schema>();
			// Neither column carries the primary-key attribute.
			list.Add(new Schema("TEXT", "event_id", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "point", new Schema.Attribute[0]));

			base.setSchema (list);
		}

        /// <summary>
        /// 全項目のシリアライズならこのメソッドでおｋ
        /// </summary>
        public override List<Column> serialize()
		{
			// Both numbers are stored as text, for example Point 150 becomes "150".
			var list = new List<Column> {
				new Column("event_id", EventId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("point", Point.ToString(), Column.ConditionType.None, Column.ConjuctionType.None)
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
			// Both values must be decimal strings; a missing key or a non-string value throws here
			// instead of defaulting to 0.
			this.EventId = Int64.Parse((String)param["event_id"]);
			this.Point = Int64.Parse((String)param["point"]);
		}

        #endregion

        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> table = new Dictionary<string, object>();

			// The same string values as serialize, returned as a plain dictionary that does not go
			// through the base class.
			table.Add("event_id", this.EventId.ToString());
			table.Add("point", this.Point.ToString());

            return table;
        }

        public static class Constants
        {
            public const string TableName = "eventPoint";
        }
    }

}
