/*
 * Carries a drop group number and an amount, both kept as strings. It converts them between a raw
 * dictionary, string Columns for the two TEXT columns, a Hashtable row and a plain dictionary. No
 * parsing happens in either direction, so whatever text arrives is stored and returned unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ModelsUtil;
using UnityLibs;

namespace Model {
	/// <summary>ドロップ(排出)管理情報モデル</summary>
	public class DropDischarge : ModelBase {

		public DropDischarge() {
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
			public const string TableName = "dropDischarge";
		}

		/// <summary>ドロップ(排出)管理ＩＤ (drop_discharge_group_no)</summary>
		public string DropDischargeGroupNo { get; set; }

		/// <summary>付与される量</summary>
		public string Count { get; set; }

		/// <summary>
		/// 辞書型のデータからモデルを作成します
		/// </summary>
		public static DropDischarge createDropDischarge(IDictionary<string, object> param) {
			DropDischarge model = new DropDischarge();
			// Convert.ToString turns a number into its text, so 10 becomes "10". A null lookup
			// result becomes an empty string rather than null.
			model.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
			model.DropDischargeGroupNo = Convert.ToString(ModelsHelper.TryGetValue(param, "drop_discharge_group_no"));

			return model;
		}

		// スキーマ設定
		protected override void setSchema(List<Schema> Param) {
			var Sch = new List<Schema>();
			Sch.Add(new Schema("TEXT", "drop_discharge_group_no"));
			Sch.Add(new Schema("TEXT", "count"));
			base.setSchema(Sch);
		}

		/// <summary>
		/// IDataModel.serializeオーバーライド
		/// シリアライズします
		/// </summary>
		/// <returns>シリアライズしたプロパティ</returns>
		public override List<Column> serialize() {
			var serial_param = new List<Column>();
			serial_param.Add(new Column("drop_discharge_group_no", this.DropDischargeGroupNo));
			serial_param.Add(new Column("count", this.Count));
			return base.serialize(serial_param);
		}

		/// <summary>
		/// IDataModel.deserializeオーバーライド
		/// デシリアライズします
		/// </summary>
		/// <param name="param">デシリアライズ対象のテーブルデータ</param>
		public override void deserialize(Hashtable param) {
			base.deserialize(param);
			// Plain casts leave a missing key as null instead of throwing, but a non-string value
			// throws InvalidCastException. The order of the two assignments does not matter.
			this.Count = (string)param["count"];
			this.DropDischargeGroupNo = (string)param["drop_discharge_group_no"];
		}

		/// <summary>
		/// ModelBase.createTableオーバーライド
		/// ドロップ(排出)管理情報テーブルを作成します
		/// </summary>
		public Dictionary<string, object> createTable() {
			// 値の設定
			Dictionary<string, object> set_data = new Dictionary<string, object>();
			set_data.Add("drop_discharge_group_no", this.DropDischargeGroupNo);
			set_data.Add("count", this.Count);
			return set_data;
		}
	}
}
