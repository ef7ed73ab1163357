/*
 * Maps one row of the gasha_discharge_group table to an object and back. The row has fourteen text
 * columns describing a prize entry: group number, rarity, type, object id, count, weight and
 * flags. The static factory fills the properties by converting dictionary values to text, and
 * deserialize fills them from a Hashtable by direct string casts. serialize hands a column list to
 * the base class, and createTable returns a plain dictionary. setSchema declares the same fourteen
 * columns as TEXT with id as primary key, and all five methods keep the columns in the same order
 * under the same literal names.
 */
namespace Model.Master
{
	using System;
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityLibs;

	public class GashaDischargeGroup : ModelBaseForMaster
	{
		public GashaDischargeGroup() : base()
		{
		}

		/// <summary>
		/// Returns the nested constant, so the table name is written in one place only.
		/// </summary>
		public override string TableName { get { return Constants.TableName; } }

		/** ガチャのグループＩＤ（ADMIN_GASHA_ID_FORMAT(0,ガチャID）） **/
		public string Id { get; set; }

		/** ガチャのグループ番号（１−８）１は最高レア、８は最低ランク、 既存7から今回1に変更 **/
		public string GroupNo { get; set; }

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

		/** 商品フラグ（１：商品、０：非商品) **/
		public string FeatureFlg { get; set; }

		/** WEB商品フラグ（１：商品、０：非商品) **/
		public string WebFeatureFlg { get; set; }

		/** 当選物がSet商品時SetID **/
		public string SetId { get; set; }

		/// <summary>
		/// Travels like every other field, as the character_model_id text column in each method
		/// below.
		/// </summary>
		public string CharacterModelId { get; set; }

		/** 削除フラグ（０：未削除、１：削除済み） **/
		public string DeleteFlg { get; set; }

		/** 登録日時 **/
		public string InsertDate { get; set; }

		/** 更新日時 **/
		public string UpdateDate { get; set; }

		/// <summary>
		/// Accepts any IDictionary and reads each field by its snake_case key. Each value passes
		/// through Convert.ToString, so a numeric weight of 5 arrives as the string "5", and a null
		/// lookup result becomes an empty string.
		/// </summary>
		public static GashaDischargeGroup createGashaDischargeGroup(IDictionary<string, object> param)
		{
			GashaDischargeGroup data = new GashaDischargeGroup();
			data.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			data.GroupNo = Convert.ToString(ModelsHelper.TryGetValue(param, "group_no"));
			data.Rarity = Convert.ToString(ModelsHelper.TryGetValue(param, "rarity"));
			data.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
			data.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
			data.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
			data.Weight = Convert.ToString(ModelsHelper.TryGetValue(param, "weight"));
			data.FeatureFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "feature_flg"));
			data.WebFeatureFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "web_feature_flg"));
			data.SetId = Convert.ToString(ModelsHelper.TryGetValue(param, "set_id"));
			data.CharacterModelId = Convert.ToString(ModelsHelper.TryGetValue(param, "character_model_id"));
			data.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			data.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			data.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

			return data;
		}

		/// <summary>
		/// Columns that hold numbers, such as group_no, count and weight, are still declared TEXT
		/// to match the string properties. Any arithmetic on them needs the caller to parse the
		/// text first.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> param = new List<Schema>();
			param.Add(new Schema("TEXT", "id", new Schema.Attribute[1] { Schema.Attribute.Primary_Key }));
			param.Add(new Schema("TEXT", "group_no"));
			param.Add(new Schema("TEXT", "rarity"));
			param.Add(new Schema("TEXT", "type"));
			param.Add(new Schema("TEXT", "object_id"));
			param.Add(new Schema("TEXT", "count"));
			param.Add(new Schema("TEXT", "weight"));
			param.Add(new Schema("TEXT", "feature_flg"));
			param.Add(new Schema("TEXT", "web_feature_flg"));
			param.Add(new Schema("TEXT", "set_id"));
			param.Add(new Schema("TEXT", "character_model_id"));
			param.Add(new Schema("TEXT", "delete_flg"));
			param.Add(new Schema("TEXT", "insert_date"));
			param.Add(new Schema("TEXT", "update_date"));
			base.setSchema(param);
		}

		/// <summary>
		/// Each column carries ConditionType.None and ConjuctionType.None, so the list holds plain
		/// name and value pairs. The result of the base serialize is what gets returned.
		/// </summary>
		public override List<Column> serialize()
		{
			List<Column> param = new List<Column>();
			param.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("group_no", GroupNo, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("rarity", Rarity, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("type", Type, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("object_id", ObjectId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("count", Count, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("weight", Weight, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("feature_flg", FeatureFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("web_feature_flg", WebFeatureFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("set_id", SetId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("character_model_id", CharacterModelId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
			return base.serialize(param);
		}

		public override void deserialize(System.Collections.Hashtable param)
		{
			// The base class gets the Hashtable before any property is set. After that, every
			// property is overwritten by a direct cast: a missing key sets null, and a value that
			// is not a string throws InvalidCastException.
			base.deserialize(param);
			Id = (string)param["id"];
			GroupNo = (string)param["group_no"];
			Rarity = (string)param["rarity"];
			Type = (string)param["type"];
			ObjectId = (string)param["object_id"];
			Count = (string)param["count"];
			Weight = (string)param["weight"];
			FeatureFlg = (string)param["feature_flg"];
			WebFeatureFlg = (string)param["web_feature_flg"];
			SetId = (string)param["set_id"];
			CharacterModelId = (string)param["character_model_id"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		public Dictionary<string, object> createTable ()
		{
			// Dictionary.Add throws on a repeated key, so each column name may appear only once
			// here. Null property values are stored as null.
			Dictionary<string, object> param = new Dictionary<string, object> ();
			param.Add ("id", Id);
			param.Add ("group_no", GroupNo);
			param.Add ("rarity", Rarity);
			param.Add ("type", Type);
			param.Add ("object_id", ObjectId);
			param.Add ("count", Count);
			param.Add ("weight", Weight);
			param.Add ("feature_flg", FeatureFlg);
			param.Add ("web_feature_flg", WebFeatureFlg);
			param.Add ("set_id", SetId);
			param.Add ("character_model_id", CharacterModelId);
			param.Add ("delete_flg", DeleteFlg);
			param.Add ("insert_date", InsertDate);
			param.Add ("update_date", UpdateDate);
			return param;
		}

		public static class Constants
		{
			public const string TableName = "gasha_discharge_group";
		}
	}
}
