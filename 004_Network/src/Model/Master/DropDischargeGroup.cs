/*
 * Describes one master-data row of a drop group, all held as strings: the group it belongs to, the
 * reward it grants with its amount and enchantment, a weight, a delete flag, and insert and update
 * dates. createDropDischargeGroup builds it from an incoming dictionary, and setSchema declares
 * twelve TEXT columns with "id" as primary key. serialize emits the fields as Columns in schema
 * order, deserialize reads them back from a Hashtable row, and createTable returns the same values
 * by column name. DropDischargeGroupCommitter writes rows through the factory, TableName and
 * serialize. Its delete names "drop_discharge_group" and "id" directly, so those must stay in step
 * with this class.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ModelsUtil;
using UnityLibs;

namespace Model.Master {
	/// <summary>ドロップ(排出)管理情報モデル</summary>
	public class DropDischargeGroup : ModelBaseForMaster {

		public DropDischargeGroup() {
			return;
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
			public const string TableName = "drop_discharge_group";
		}

		/// <summary>ドロップ(排出)管理ＩＤ</summary>
		public string Id {
			get; set;
		}

		/// <summary>ドロップ(排出)グループ番号 (group_no)</summary>
		public string GroupNo { get; set; }

		/// <summary>アイテム (item_master)</summary>
		public string Type { get; set; }

		/// <summary>オブジェクト</summary>
		public string ObjectId { get; set; }

		/// <summary>付与される量</summary>
		public string Count { get; set; }

		/// <summary>強化効果種別</summary>
		public string EnchantType { get; set; }

		/// <summary>強化値種別</summary>
		public string EnchantValueType { get; set; }

		/// <summary>強化値</summary>
		public string EnchantValue { get; set; }

		/// <summary>重み</summary>
		public string Weight { get; set; }

		/// <summary>削除されたかどうか</summary>
		public string DeleteFlg { get; set; }

		/// <summary>登録日</summary>
		public string InsertDate { get; set; }

		/// <summary>更新日</summary>
		public string UpdateDate { get; set; }

		/// <summary>
		/// 辞書型のデータからモデルを作成します
		/// </summary>
		public static DropDischargeGroup createDropDischargeGroup(IDictionary<string, object> param) {
			DropDischargeGroup model = new DropDischargeGroup();
			// All twelve values pass through Convert.ToString, so numeric input arrives as text; a
			// weight of 25 becomes "25". No field is validated or range-checked here.
			model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			model.GroupNo = Convert.ToString(ModelsHelper.TryGetValue(param, "group_no"));
			model.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
			model.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
			model.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
			model.EnchantType = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_type"));
			model.EnchantValueType = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_value_type"));
			model.EnchantValue = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_value"));
			model.Weight = Convert.ToString(ModelsHelper.TryGetValue(param, "weight"));
			model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

			return model;
		}

		// スキーマ設定
		protected override void setSchema(List<Schema> Param) {
			var Sch = new List<Schema>();
			// Only "id" carries Primary_Key. The committer's delete matches on this same column,
			// so each row needs a distinct id.
			Sch.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			Sch.Add(new Schema("TEXT", "group_no"));
			Sch.Add(new Schema("TEXT", "type"));
			Sch.Add(new Schema("TEXT", "object_id"));
			Sch.Add(new Schema("TEXT", "count"));
			Sch.Add(new Schema("TEXT", "enchant_type"));
			Sch.Add(new Schema("TEXT", "enchant_value_type"));
			Sch.Add(new Schema("TEXT", "enchant_value"));
			Sch.Add(new Schema("TEXT", "weight"));
			Sch.Add(new Schema("TEXT", "delete_flg"));
			Sch.Add(new Schema("TEXT", "insert_date"));
			Sch.Add(new Schema("TEXT", "update_date"));
			base.setSchema(Sch);
		}

		/// <summary>
		/// IDataModel.serializeオーバーライド
		/// シリアライズします
		/// </summary>
		/// <returns>シリアライズしたプロパティ</returns>
		public override List<Column> serialize() {
			var serial_param = new List<Column>();
			// Columns are added in the same order as setSchema. Each property is passed as it
			// stands, so an unset field reaches Column as null.
			serial_param.Add(new Column("id", this.Id));
			serial_param.Add(new Column("group_no", this.GroupNo));
			serial_param.Add(new Column("type", this.Type));
			serial_param.Add(new Column("object_id", this.ObjectId));
			serial_param.Add(new Column("count", this.Count));
			serial_param.Add(new Column("enchant_type", this.EnchantType));
			serial_param.Add(new Column("enchant_value_type", this.EnchantValueType));
			serial_param.Add(new Column("enchant_value", this.EnchantValue));
			serial_param.Add(new Column("weight", this.Weight));
			serial_param.Add(new Column("delete_flg", this.DeleteFlg));
			serial_param.Add(new Column("insert_date", this.InsertDate));
			serial_param.Add(new Column("update_date", this.UpdateDate));
			return base.serialize(serial_param);
		}

		/// <summary>
		/// IDataModel.deserializeオーバーライド
		/// デシリアライズします
		/// </summary>
		/// <param name="param">デシリアライズ対象のテーブルデータ</param>
		public override void deserialize(Hashtable param) {
			base.deserialize(param);
			// Each value is cast straight to string, and a key absent from the Hashtable leaves
			// the property null. A non-string value throws InvalidCastException partway through,
			// leaving the earlier properties already overwritten.
			this.Id = (string)param["id"];
			this.GroupNo = (string)param["group_no"];
			this.Type = (string)param["type"];
			this.ObjectId = (string)param["object_id"];
			this.Count = (string)param["count"];
			this.EnchantType = (string)param["enchant_type"];
			this.EnchantValueType = (string)param["enchant_value_type"];
			this.EnchantValue = (string)param["enchant_value"];
			this.Weight = (string)param["weight"];
			this.DeleteFlg = (string)param["delete_flg"];
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// ModelBase.createTableオーバーライド
		/// ドロップ(排出)管理情報テーブルを作成します
		/// </summary>
		public Dictionary<string, object> createTable() {
			// 値の設定
			Dictionary<string, object> set_data = new Dictionary<string, object>();
			// Keys mirror the schema column names, and Dictionary.Add would throw if two of them
			// coincided.
			set_data.Add("id", this.Id);
			set_data.Add("group_no", this.GroupNo);
			set_data.Add("type", this.Type);
			set_data.Add("object_id", this.ObjectId);
			set_data.Add("count", this.Count);
			set_data.Add("enchant_type", this.EnchantType);
			set_data.Add("enchant_value_type", this.EnchantValueType);
			set_data.Add("enchant_value", this.EnchantValue);
			set_data.Add("weight", this.Weight);
			set_data.Add("delete_flg", this.DeleteFlg);
			set_data.Add("insert_date", this.InsertDate);
			set_data.Add("update_date", this.UpdateDate);
			return set_data;
		}
	}
}
