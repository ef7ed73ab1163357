/*
 * Describes one master-data row of a gasha's guaranteed drop, all held as strings: the gasha it
 * belongs to, the discharge group number, a rarity, the amount, start and end dates, a delete
 * flag, and insert and update dates. The factory fills it from an incoming dictionary, and
 * setSchema declares ten TEXT columns keyed by "id". serialize and deserialize convert to and from
 * Columns and a Hashtable row in schema order, and createTable returns the values by column name.
 * GashaFixedDrawingCommitter builds its SQL from the factory, TableName and serialize. Its delete
 * names "gasha_fixed_drawing" and "id" directly, so those must stay in step with
 * Constants.TableName and the schema.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ModelsUtil;
using UnityLibs;

namespace Model.Master {
	/// <summary>ガシャ確定排出管理情報モデル</summary>
	public class GashaFixedDrawing : ModelBaseForMaster {

		public GashaFixedDrawing() {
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
			public const string TableName = "gasha_fixed_drawing";
		}

		/// <summary>ガシャ確定排出管理ID</summary>
		public string Id {
			get; set;
		}

		/// <summary>ガシャ管理ID</summary>
		public string GashaId {
			get; set;
		}

		/// <summary>ガシャ確定排出ID</summary>
		public string GashaDischargeGroupNo {
			get; set;
		}

		/// <summary>レア度</summary>
		public string Rarity {
			get; set;
		}

		/// <summary>付与される量</summary>
		public string Count {
			get; set;
		}

		/// <summary>付与開始日</summary>
		public string StartDate {
			get; set;
		}

		/// <summary>付与終了日</summary>
		public string EndDate {
			get; set;
		}

		/// <summary>削除されたかどうか</summary>
		public string DeleteFlg {
			get; set;
		}

		/// <summary>登録日</summary>
		public string InsertDate {
			get; set;
		}

		/// <summary>更新日</summary>
		public string UpdateDate {
			get; set;
		}

		/// <summary>
		/// 辞書型のデータからモデルを作成します
		/// </summary>
		public static GashaFixedDrawing createGashaFixedDrawing(IDictionary<string, object> param) {
			GashaFixedDrawing model = new GashaFixedDrawing();
			// Convert.ToString keeps dates and numbers as text without parsing. A date passes
			// through exactly as received, and nothing checks that the start date comes before the
			// end date.
			model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			model.GashaId = Convert.ToString(ModelsHelper.TryGetValue(param, "gasha_id"));
			model.GashaDischargeGroupNo = Convert.ToString(ModelsHelper.TryGetValue(param, "gasha_discharge_group_no"));
			model.Rarity = Convert.ToString(ModelsHelper.TryGetValue(param, "rarity"));
			model.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
			model.StartDate = Convert.ToString(ModelsHelper.TryGetValue(param, "start_date"));
			model.EndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "end_date"));
			model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

			return model;
		}

		// スキーマ設定
		protected override void setSchema(List<Schema> Param) {
			var Sch = new List<Schema>();
			// There are ten TEXT columns, in the same order as serialize. "id" is the only primary
			// key, so two rows with the same id cannot coexist.
			Sch.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			Sch.Add(new Schema("TEXT", "gasha_id"));
			Sch.Add(new Schema("TEXT", "gasha_discharge_group_no"));
			Sch.Add(new Schema("TEXT", "rarity"));
			Sch.Add(new Schema("TEXT", "count"));
			Sch.Add(new Schema("TEXT", "start_date"));
			Sch.Add(new Schema("TEXT", "end_date"));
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
			// The order of the Add calls matches setSchema. Each property is passed as it stands,
			// so an unset one reaches Column as null.
			serial_param.Add(new Column("id", this.Id));
			serial_param.Add(new Column("gasha_id", this.GashaId));
			serial_param.Add(new Column("gasha_discharge_group_no", this.GashaDischargeGroupNo));
			serial_param.Add(new Column("rarity", this.Rarity));
			serial_param.Add(new Column("count", this.Count));
			serial_param.Add(new Column("start_date", this.StartDate));
			serial_param.Add(new Column("end_date", this.EndDate));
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
			// These are straight casts, so a missing key leaves the property null instead of
			// throwing. A non-string value throws InvalidCastException and leaves the remaining
			// properties with their old values.
			this.Id = (string)param["id"];
			this.GashaId = (string)param["gasha_id"];
			this.GashaDischargeGroupNo = (string)param["gasha_discharge_group_no"];
			this.Rarity = (string)param["rarity"];
			this.Count = (string)param["count"];
			this.StartDate = (string)param["start_date"];
			this.EndDate = (string)param["end_date"];
			this.DeleteFlg = (string)param["delete_flg"];
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];

		}

		/// <summary>
		/// ModelBase.createTableオーバーライド
		/// ガシャ確定排出管理情報テーブルを作成します
		/// </summary>
		public Dictionary<string, object> createTable() {
			// 値の設定
			Dictionary<string, object> set_data = new Dictionary<string, object>();
			// The keys are the schema's column names. Dictionary.Add throws on a duplicate, so
			// each one must stay unique.
			set_data.Add("id", this.Id);
			set_data.Add("gasha_id", this.GashaId);
			set_data.Add("gasha_discharge_group_no", this.GashaDischargeGroupNo);
			set_data.Add("rarity", this.Rarity);
			set_data.Add("count", this.Count);
			set_data.Add("start_date", this.StartDate);
			set_data.Add("end_date", this.EndDate);
			set_data.Add("delete_flg", this.DeleteFlg);
			set_data.Add("insert_date", this.InsertDate);
			set_data.Add("update_date", this.UpdateDate);
			return set_data;
		}
	}
}
