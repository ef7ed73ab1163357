/*
 * Maps one row of the gasha_extra_reward table to an object and back. The row has fifteen text
 * columns linking a gasha id to an extra prize, with its caption, a timing code, start and end
 * dates and times, and a repeat flag. Data comes in through the static factory, which converts
 * dictionary values to text, or through deserialize, which casts Hashtable values to string. It
 * goes out through serialize as a column list for the base class, or through createTable as a
 * dictionary. setSchema declares the same fifteen TEXT columns with id as primary key, and all
 * five methods use the same literal names.
 */
namespace Model.Master
{
	using System;
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityLibs;

	public class GashaExtraReward : ModelBaseForMaster
	{
		public GashaExtraReward() : base()
		{
		}

		/// <summary>
		/// Returns the nested constant, so the table name is defined once.
		/// </summary>
		public override string TableName { get { return Constants.TableName; } }

		/** ＩＤ **/
		public string Id { get; set; }

		/** ガチャＩＤ **/
		public string GashaId { get; set; }

		/** 景品タイプ（既存ガチャグループ同様） **/
		public string Type { get; set; }

		/** 景品ＩＤ **/
		public string ObjectId { get; set; }

		/** 景品数 **/
		public string Count { get; set; }

		/** 景品コメント **/
		public string Caption { get; set; }

		/** タイミング（0:常時） **/
		public string Timing { get; set; }

		/** 開催開始日 **/
		public string StartDate { get; set; }

		/** 開催終了日 **/
		public string EndDate { get; set; }

		/** 開催開始時間 **/
		public string StartTime { get; set; }

		/** 開催終了時間 **/
		public string EndTime { get; set; }

		/** repeat_flg: 0-単発 1-週指定 **/
		public string RepeatFlg { get; set; }

		/** 削除フラグ（０：未削除、１：削除済み） **/
		public string DeleteFlg { get; set; }

		/** 登録日時 **/
		public string InsertDate { get; set; }

		/** 更新日時 **/
		public string UpdateDate { get; set; }

		/// <summary>
		/// Every value is stored as the text Convert.ToString makes of it, and no parsing or range
		/// check is done. For example, an end_date earlier than start_date is kept exactly as
		/// given.
		/// </summary>
		public static GashaExtraReward createGashaExtraReward(IDictionary<string, object> param)
		{
			GashaExtraReward data = new GashaExtraReward();
			data.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			data.GashaId = Convert.ToString(ModelsHelper.TryGetValue(param, "gasha_id"));
			data.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
			data.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
			data.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
			data.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
			data.Timing = Convert.ToString(ModelsHelper.TryGetValue(param, "timing"));
			// Dates and times are held as four separate fields, and nothing in this class combines
			// them into one moment.
			data.StartDate = Convert.ToString(ModelsHelper.TryGetValue(param, "start_date"));
			data.EndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "end_date"));
			data.StartTime = Convert.ToString(ModelsHelper.TryGetValue(param, "start_time"));
			data.EndTime = Convert.ToString(ModelsHelper.TryGetValue(param, "end_time"));
			data.RepeatFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "repeat_flg"));
			data.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			data.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			data.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

			return data;
		}

		/// <summary>
		/// Every column is TEXT, including the date, time and flag columns. Only id has the
		/// Primary_Key attribute and no other column is declared unique, so nothing in this schema
		/// stops several rows from sharing one gasha_id.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> param = new List<Schema>();
			param.Add(new Schema("TEXT", "id", new Schema.Attribute[1] { Schema.Attribute.Primary_Key }));
			param.Add(new Schema("TEXT", "gasha_id"));
			param.Add(new Schema("TEXT", "type"));
			param.Add(new Schema("TEXT", "object_id"));
			param.Add(new Schema("TEXT", "count"));
			param.Add(new Schema("TEXT", "caption"));
			param.Add(new Schema("TEXT", "timing"));
			param.Add(new Schema("TEXT", "start_date"));
			param.Add(new Schema("TEXT", "end_date"));
			param.Add(new Schema("TEXT", "start_time"));
			param.Add(new Schema("TEXT", "end_time"));
			param.Add(new Schema("TEXT", "repeat_flg"));
			param.Add(new Schema("TEXT", "delete_flg"));
			param.Add(new Schema("TEXT", "insert_date"));
			param.Add(new Schema("TEXT", "update_date"));
			base.setSchema(param);
		}

		/// <summary>
		/// Columns are added in schema order, each with no condition or conjunction. The list goes
		/// to the base serialize, and its result is returned.
		/// </summary>
		public override List<Column> serialize()
		{
			List<Column> param = new List<Column>();
			param.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("gasha_id", GashaId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("type", Type, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("object_id", ObjectId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("count", Count, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("caption", Caption, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("timing", Timing, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("start_date", StartDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("end_date", EndDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("start_time", StartTime, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("end_time", EndTime, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("repeat_flg", RepeatFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
			return base.serialize(param);
		}

		public override void deserialize(System.Collections.Hashtable param)
		{
			// The base class receives the Hashtable before any property is set. The casts below
			// need string values: a missing key gives null, and a boxed number throws
			// InvalidCastException, unlike the factory, which converts numbers to text.
			base.deserialize(param);
			Id = (string)param["id"];
			GashaId = (string)param["gasha_id"];
			Type = (string)param["type"];
			ObjectId = (string)param["object_id"];
			Count = (string)param["count"];
			Caption = (string)param["caption"];
			Timing = (string)param["timing"];
			StartDate = (string)param["start_date"];
			EndDate = (string)param["end_date"];
			StartTime = (string)param["start_time"];
			EndTime = (string)param["end_time"];
			RepeatFlg = (string)param["repeat_flg"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		public Dictionary<string, object> createTable ()
		{
			// Keys match the schema names exactly. Dictionary.Add would throw if a key were
			// repeated, and null values are kept as null.
			Dictionary<string, object> param = new Dictionary<string, object> ();
			param.Add ("id", Id);
			param.Add ("gasha_id", GashaId);
			param.Add ("type", Type);
			param.Add ("object_id", ObjectId);
			param.Add ("count", Count);
			param.Add ("caption", Caption);
			param.Add ("timing", Timing);
			param.Add ("start_date", StartDate);
			param.Add ("end_date", EndDate);
			param.Add ("start_time", StartTime);
			param.Add ("end_time", EndTime);
			param.Add ("repeat_flg", RepeatFlg);
			param.Add ("delete_flg", DeleteFlg);
			param.Add ("insert_date", InsertDate);
			param.Add ("update_date", UpdateDate);
			return param;
		}

		/// <summary>
		/// A nested static class, so callers can name the table without creating a model.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "gasha_extra_reward";
		}
	}
}
