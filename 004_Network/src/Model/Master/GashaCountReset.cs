/*
 * Maps one row of the gasha_count_reset table to an object with six text properties and back
 * again. Rows come in as a loosely typed dictionary through the static factory, or as a Hashtable
 * through deserialize. They go out through serialize as a column list for the base class, or
 * through createTable as a name-to-value dictionary. The column names are written out literally in
 * all five methods, so a renamed or added column must be changed in each of them.
 */
namespace Model.Master
{
	using System;
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityLibs;

	public class GashaCountReset : ModelBaseForMaster
	{
		public GashaCountReset() : base()
		{
		}

		/// <summary>
		/// The table name is defined only in the nested Constants class. This override returns it
		/// to the base class, and callers can read Constants.TableName without creating an
		/// instance.
		/// </summary>
		public override string TableName { get { return Constants.TableName; } }

		/** 1000000000-1999999999：景品BOX、2000000000-2999999999：Wheelガチャ BDMW-1453 限定ガチャNoFreeRS対応 **/
		public string Id { get; set; }

		/** BDMW-1453 限定ガチャNoFreeRS対応：ガチャID **/
		public string GashaId { get; set; }

		/** BDMW-1453 限定ガチャNoFreeRS対応：リセット日時 **/
		public string ResetDate { get; set; }

		/** 削除フラグ（０：未削除、１：削除済み） **/
		public string DeleteFlg { get; set; }

		/** 登録日時 **/
		public string InsertDate { get; set; }

		/** 更新日時 **/
		public string UpdateDate { get; set; }

		public static GashaCountReset createGashaCountReset(IDictionary<string, object> param)
		{
			GashaCountReset data = new GashaCountReset();
			// Convert.ToString accepts any value, so a number sent for id arrives as its text
			// form. A null lookup result becomes an empty string rather than null.
			data.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			data.GashaId = Convert.ToString(ModelsHelper.TryGetValue(param, "gasha_id"));
			data.ResetDate = Convert.ToString(ModelsHelper.TryGetValue(param, "reset_date"));
			data.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			data.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			data.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

			return data;
		}

		/// <summary>
		/// Builds the schema list itself and passes it to the base class. Only id carries the
		/// Primary_Key attribute; every other column is plain TEXT.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> param = new List<Schema>();
			param.Add(new Schema("TEXT", "id", new Schema.Attribute[1] { Schema.Attribute.Primary_Key }));
			param.Add(new Schema("TEXT", "gasha_id"));
			param.Add(new Schema("TEXT", "reset_date"));
			param.Add(new Schema("TEXT", "delete_flg"));
			param.Add(new Schema("TEXT", "insert_date"));
			param.Add(new Schema("TEXT", "update_date"));
			base.setSchema(param);
		}

		public override List<Column> serialize()
		{
			List<Column> param = new List<Column>();
			param.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("gasha_id", GashaId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("reset_date", ResetDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
			return base.serialize(param);
		}

		public override void deserialize(System.Collections.Hashtable param)
		{
			base.deserialize(param);
			// Each value is cast, not converted. A missing key yields null, while a value that is
			// not a string, such as a boxed number, throws InvalidCastException.
			Id = (string)param["id"];
			GashaId = (string)param["gasha_id"];
			ResetDate = (string)param["reset_date"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		public Dictionary<string, object> createTable ()
		{
			Dictionary<string, object> param = new Dictionary<string, object> ();
			param.Add ("id", Id);
			param.Add ("gasha_id", GashaId);
			param.Add ("reset_date", ResetDate);
			param.Add ("delete_flg", DeleteFlg);
			param.Add ("insert_date", InsertDate);
			param.Add ("update_date", UpdateDate);
			return param;
		}

		public static class Constants
		{
			public const string TableName = "gasha_count_reset";
		}
	}
}
