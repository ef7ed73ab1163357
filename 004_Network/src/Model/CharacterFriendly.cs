/*
 * Holds one character's friendliness record as three long fields and moves it between three
 * shapes: a raw dictionary (createCharacterFriendly), a list of string Columns and a Hashtable row
 * for the base model's storage (serialize, deserialize), and a dictionary of strings
 * (createTable). setSchema declares all three columns as TEXT, so every value is written with
 * ToString and read back with long.Parse. The names "id", "character_id" and "friendly_exp" must
 * match across all four methods for a round trip to work.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ModelsUtil;
using UnityLibs;

namespace Model {
	/// <summary>キャラ友好度モデル</summary>
	public class CharacterFriendly : ModelBase {

		public CharacterFriendly() {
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
			public const string TableName = "characterFriendly";
		}

		/// <summary>友好度管理ID</summary>
		public long Id {
			get; set;
		}

		/// <summary>キャラクター管理ID</summary>
		public long CharacterId {
			get; set;
		}

		/// <summary>友好度経験値</summary>
		public long FriendlyExp {
			get; set;
		}

		/// <summary>
		/// 辞書型のデータからモデルを作成します
		/// </summary>
		public static CharacterFriendly createCharacterFriendly(IDictionary<string, object> param) {
			CharacterFriendly model = new CharacterFriendly();
			// Convert.ToInt64 accepts numeric or string input, so 12 and "12" both give 12. A null
			// value becomes 0, while non-numeric text throws FormatException.
			model.Id = Convert.ToInt64(ModelsHelper.TryGetValue(param, "id"));
			model.CharacterId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "character_id"));
			model.FriendlyExp = Convert.ToInt64(ModelsHelper.TryGetValue(param, "friendly_exp"));

			return model;
		}

		// スキーマ設定
		protected override void setSchema(List<Schema> Param) {
			var Sch = new List<Schema>();
			Sch.Add(new Schema("TEXT", "id"));
			Sch.Add(new Schema("TEXT", "character_id"));
			Sch.Add(new Schema("TEXT", "friendly_exp"));
			base.setSchema(Sch);
		}

		/// <summary>
		/// IDataModel.serializeオーバーライド
		/// シリアライズします
		/// </summary>
		/// <returns>シリアライズしたプロパティ</returns>
		public override List<Column> serialize() {
			var serial_param = new List<Column>();
			serial_param.Add(new Column("id", this.Id.ToString()));
			serial_param.Add(new Column("character_id", this.CharacterId.ToString()));
			serial_param.Add(new Column("friendly_exp", this.FriendlyExp.ToString()));
			return base.serialize(serial_param);
		}

		/// <summary>
		/// IDataModel.deserializeオーバーライド
		/// デシリアライズします
		/// </summary>
		/// <param name="param">デシリアライズ対象のテーブルデータ</param>
		public override void deserialize(Hashtable param) {
			base.deserialize(param);
			// long.Parse reverses serialize, so "1500" becomes 1500 again. A key missing from the
			// Hashtable reads as null, which makes long.Parse throw, and a non-string value fails
			// the cast.
			this.Id = long.Parse((string)param["id"]);
			this.CharacterId = long.Parse((string)param["character_id"]);
			this.FriendlyExp = long.Parse((string)param["friendly_exp"]);
		}

		/// <summary>
		/// ModelBase.createTableオーバーライド
		/// キャラ友好度テーブルを作成します
		/// </summary>
		public Dictionary<string, object> createTable() {
			// 値の設定
			Dictionary<string, object> set_data = new Dictionary<string, object>();
			set_data.Add("id", this.Id.ToString());
			set_data.Add("character_id", this.CharacterId.ToString());
			set_data.Add("friendly_exp", this.FriendlyExp.ToString());
			return set_data;
		}
	}
}
