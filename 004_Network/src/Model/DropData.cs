/*
 * Describes one drop (reward) entry as eight long fields: its drop group, reward category and
 * type, object id, amount and three enchantment values. createDropData fills the fields from a
 * loosely typed dictionary, and setSchema declares eight TEXT columns. serialize turns the fields
 * into string Columns in that same order, and deserialize parses them back from a Hashtable row.
 * createTable returns the same strings keyed by column name. Because storage is text, every field
 * crosses the boundary as its decimal string.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ModelsUtil;
using UnityLibs;

namespace Model {
	/// <summary>ドロップ(排出)管理情報モデル</summary>
	public class DropData : ModelBase {

		public DropData() {
		}

		/// <summary>テーブル名</summary>
		public override string TableName {
			get {
				return Constants.TableName;
			}
		}

		/// <summary>
		/// 初期化時の定数
		/// </summary>
		public static class Constants {
			public const string TableName = "dropData";
		}

		/// <summary>ドロップ（排出）管理ID</summary>
		public long DropDischargeGroupId {
			get; set;
		}

		/// <summary>報酬種別ﾁｪｯｸﾃｰﾌﾞﾙ参照</summary>
		public long Category {
			get; set;
		}

		/// <summary>アイテム(報酬)種別check_type_03_rewards_masterﾃｰﾌﾞﾙ参照</summary>
		public long Type {
			get; set;
		}

		/// <summary>オブジェクト管理ID</summary>
		public long ObjectId {
			get; set;
		}

		/// <summary>付与される量</summary>
		public long Count {
			get; set;
		}

		/// <summary>武器(装備品)強化効果ﾁｪｯｸﾃｰﾌﾞﾙ参照</summary>
		public long EnchantType {
			get; set;
		}

		/// <summary>強化値種別</summary>
		public long EnchantValueType {
			get; set;
		}

		/// <summary>強化値</summary>
		public long EnchantValue {
			get; set;
		}

		/// <summary>
		/// 辞書型のデータからモデルを作成します
		/// </summary>
		public static DropData createDropData(IDictionary<string, object> param) {
			DropData model = new DropData();
			// Each lookup is converted on its own, so a row missing some keys still yields a
			// model. A null lookup result becomes 0 through Convert.ToInt64, whereas text such as
			// "abc" throws FormatException and stops the whole build.
			model.DropDischargeGroupId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "drop_discharge_group_id"));
			model.Category = Convert.ToInt64(ModelsHelper.TryGetValue(param, "category"));
			model.Type = Convert.ToInt64(ModelsHelper.TryGetValue(param, "type"));
			model.ObjectId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "object_id"));
			model.Count = Convert.ToInt64(ModelsHelper.TryGetValue(param, "count"));
			model.EnchantType = Convert.ToInt64(ModelsHelper.TryGetValue(param, "enchant_type"));
			model.EnchantValueType = Convert.ToInt64(ModelsHelper.TryGetValue(param, "enchant_value_type"));
			model.EnchantValue = Convert.ToInt64(ModelsHelper.TryGetValue(param, "enchant_value"));

			return model;
		}

		// スキーマ設定
		protected override void setSchema(List<Schema> Param) {
			// There are eight columns, one per property, all TEXT. The order here matches
			// serialize, and the names must equal the keys read in deserialize.
			var Sch = new List<Schema>();
			Sch.Add(new Schema("TEXT", "drop_discharge_group_id"));
			Sch.Add(new Schema("TEXT", "category"));
			Sch.Add(new Schema("TEXT", "type"));
			Sch.Add(new Schema("TEXT", "object_id"));
			Sch.Add(new Schema("TEXT", "count"));
			Sch.Add(new Schema("TEXT", "enchant_type"));
			Sch.Add(new Schema("TEXT", "enchant_value_type"));
			Sch.Add(new Schema("TEXT", "enchant_value"));
			base.setSchema(Sch);
		}

		/// <summary>
		/// IDataModel.serializeオーバーライド
		/// シリアライズします
		/// </summary>
		/// <returns>シリアライズしたプロパティ</returns>
		public override List<Column> serialize() {
			var serial_param = new List<Column>();
			// Each value is stored as its decimal text: Count 3 becomes "3" and EnchantValue -5
			// becomes "-5". long.Parse in deserialize turns these back into the same numbers.
			serial_param.Add(new Column("drop_discharge_group_id", this.DropDischargeGroupId.ToString()));
			serial_param.Add(new Column("category", this.Category.ToString()));
			serial_param.Add(new Column("type", this.Type.ToString()));
			serial_param.Add(new Column("object_id", this.ObjectId.ToString()));
			serial_param.Add(new Column("count", this.Count.ToString()));
			serial_param.Add(new Column("enchant_type", this.EnchantType.ToString()));
			serial_param.Add(new Column("enchant_value_type", this.EnchantValueType.ToString()));
			serial_param.Add(new Column("enchant_value", this.EnchantValue.ToString()));
			return base.serialize(serial_param);
		}

		/// <summary>
		/// IDataModel.deserializeオーバーライド
		/// デシリアライズします
		/// </summary>
		/// <param name="param">デシリアライズ対象のテーブルデータ</param>
		public override void deserialize(Hashtable param) {
			base.deserialize(param);
			// The row must contain all eight keys with string values. A missing key yields null
			// and long.Parse throws, and a boxed number fails the string cast. Fields assigned
			// before the failure keep their new values.
			this.DropDischargeGroupId = long.Parse((string)param["drop_discharge_group_id"]);
			this.Category = long.Parse((string)param["category"]);
			this.Type = long.Parse((string)param["type"]);
			this.ObjectId = long.Parse((string)param["object_id"]);
			this.Count = long.Parse((string)param["count"]);
			this.EnchantType = long.Parse((string)param["enchant_type"]);
			this.EnchantValueType = long.Parse((string)param["enchant_value_type"]);
			this.EnchantValue = long.Parse((string)param["enchant_value"]);
		}

		/// <summary>
		/// ModelBase.createTableオーバーライド
		/// ドロップ(排出)管理情報テーブルを作成します
		/// </summary>
		public Dictionary<string, object> createTable() {
			// 値の設定
			Dictionary<string, object> set_data = new Dictionary<string, object>();
			// Dictionary.Add throws on a repeated key, so every column name here must stay
			// distinct.
			set_data.Add("drop_discharge_group_id", this.DropDischargeGroupId.ToString());
			set_data.Add("category", this.Category.ToString());
			set_data.Add("type", this.Type.ToString());
			set_data.Add("object_id", this.ObjectId.ToString());
			set_data.Add("count", this.Count.ToString());
			set_data.Add("enchant_type", this.EnchantType.ToString());
			set_data.Add("enchant_value_type", this.EnchantValueType.ToString());
			set_data.Add("enchant_value", this.EnchantValue.ToString());
			return set_data;
		}
	}
}
