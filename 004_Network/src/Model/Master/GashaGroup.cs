/*
 * Maps one row of the gasha_group table, nine text columns for a prize entry within an object
 * group, to an object and back. Unlike the other gasha tables here, it derives from ModelBase
 * instead of ModelBaseForMaster and has no update_date column. Its factory also takes a concrete
 * Dictionary rather than an IDictionary. Rows come in through the factory or deserialize and go
 * out through serialize or createTable, all keyed by the column names declared in setSchema.
 */
namespace Model.Master
{
	using System;
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityLibs;

	public class GashaGroup : ModelBase
	{
		public GashaGroup() : base()
		{
		}

		public override string TableName { get { return Constants.TableName; } }

		/** ガチャのグループＩＤ（ADMIN_GASHA_ID_FORMAT(ガチャOBJグループID,ガチャID）） **/
		public string Id { get; set; }

		/** ガチャOBJグループＩＤ **/
		public string GashaObjectGroupId { get; set; }

		/** ガチャのレアのランク **/
		public string Rarity { get; set; }

		/** ガチャ当選物のカテゴリー **/
		public string Type { get; set; }

		/** 当選物のＩＤ **/
		public string ObjectId { get; set; }

		/** 当選物の個数 **/
		public string Count { get; set; }

		/** ガチャのグループ内重複覇権の重さ **/
		public string Weight { get; set; }

		/** 削除フラグ（０：未削除、１：削除済み） **/
		public string DeleteFlg { get; set; }

		/** 登録日時 **/
		public string InsertDate { get; set; }

		/// <summary>
		/// Only a Dictionary is accepted here, not any IDictionary. Each value passes through
		/// Convert.ToString, so a null lookup result becomes an empty string and a numeric count of
		/// 3 becomes "3".
		/// </summary>
		public static GashaGroup createGashaGroup(Dictionary<string, object> param)
		{
			GashaGroup data = new GashaGroup();
			data.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			data.GashaObjectGroupId = Convert.ToString(ModelsHelper.TryGetValue(param, "gasha_object_group_id"));
			data.Rarity = Convert.ToString(ModelsHelper.TryGetValue(param, "rarity"));
			data.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
			data.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
			data.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
			data.Weight = Convert.ToString(ModelsHelper.TryGetValue(param, "weight"));
			data.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			data.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));

			return data;
		}

		/// <summary>
		/// Declares the nine TEXT columns with id as the only primary key. The same order is used
		/// in serialize, deserialize and createTable, so a new column belongs in all four places.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> param = new List<Schema>();
			param.Add(new Schema("TEXT", "id", new Schema.Attribute[1] { Schema.Attribute.Primary_Key }));
			param.Add(new Schema("TEXT", "gasha_object_group_id"));
			param.Add(new Schema("TEXT", "rarity"));
			param.Add(new Schema("TEXT", "type"));
			param.Add(new Schema("TEXT", "object_id"));
			param.Add(new Schema("TEXT", "count"));
			param.Add(new Schema("TEXT", "weight"));
			param.Add(new Schema("TEXT", "delete_flg"));
			param.Add(new Schema("TEXT", "insert_date"));
			base.setSchema(param);
		}

		/// <summary>
		/// Builds one Column per property with no condition or conjunction attached, and returns
		/// what the base serialize makes of that list.
		/// </summary>
		public override List<Column> serialize()
		{
			List<Column> param = new List<Column>();
			param.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("gasha_object_group_id", GashaObjectGroupId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("rarity", Rarity, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("type", Type, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("object_id", ObjectId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("count", Count, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("weight", Weight, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			return base.serialize(param);
		}

		public override void deserialize(System.Collections.Hashtable param)
		{
			// The base class sees the Hashtable first. Each cast after it gives null for a missing
			// key and throws InvalidCastException for a value that is not a string.
			base.deserialize(param);
			Id = (string)param["id"];
			GashaObjectGroupId = (string)param["gasha_object_group_id"];
			Rarity = (string)param["rarity"];
			Type = (string)param["type"];
			ObjectId = (string)param["object_id"];
			Count = (string)param["count"];
			Weight = (string)param["weight"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
		}

		public Dictionary<string, object> createTable ()
		{
			// Returns a new dictionary on each call, keyed by the schema names. Add would throw if
			// a key were repeated.
			Dictionary<string, object> param = new Dictionary<string, object> ();
			param.Add ("id", Id);
			param.Add ("gasha_object_group_id", GashaObjectGroupId);
			param.Add ("rarity", Rarity);
			param.Add ("type", Type);
			param.Add ("object_id", ObjectId);
			param.Add ("count", Count);
			param.Add ("weight", Weight);
			param.Add ("delete_flg", DeleteFlg);
			param.Add ("insert_date", InsertDate);
			return param;
		}

		/// <summary>
		/// Holds the table name that the TableName override returns.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "gasha_group";
		}
	}
}
