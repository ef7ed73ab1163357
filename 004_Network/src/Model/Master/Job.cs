/*
 * Converts one row of the job master table, with eighteen TEXT columns keyed by id, between a
 * loosely typed dictionary, the base class's column list, a Hashtable and a plain dictionary. The
 * rate values come in two parallel sets of six, plain and Away-prefixed, covering hp, atk, def,
 * mdef, speed and sub. All of them are kept as strings, and no arithmetic happens here. createJob,
 * setSchema, serialize, deserialize and createTable list the columns in the same order. A new
 * column must therefore be added to all five with the same snake_case key.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master {
	public class Job : ModelBaseForMaster {
		public Job () {
		}

		/// <summary>
		/// Returns the same literal as Constants.TableName; the two are not linked and must be
		/// edited together.
		/// </summary>
		public override string TableName {
			get { return "job";}
		}

		public string Id { get; set; }

		public string Name { get; set; }

		public string Caption { get; set; }

		/// <summary>
		/// Rate properties hold whatever text arrived, for example "1.5" or an empty string. They
		/// are not validated or parsed in this class.
		/// </summary>
		public string HpArenaRate { get; set; }

		public string AtkArenaRate { get; set; }

		public string DefArenaRate { get; set; }

		public string MdefArenaRate { get; set; }

		public string SpeedArenaRate { get; set; }

		public string SubArenaRate { get; set; }

		/// <summary>
		/// This Away-prefixed group mirrors the six rate properties above one for one, and its keys
		/// carry an away_ prefix.
		/// </summary>
		public string AwayHpArenaRate { get; set; }

		public string AwayAtkArenaRate { get; set; }

		public string AwayDefArenaRate { get; set; }

		public string AwayMdefArenaRate { get; set; }

		public string AwaySpeedArenaRate { get; set; }

		public string AwaySubArenaRate { get; set; }

		public string DeleteFlg { get; set; }

		public string InsertDate { get; set; }

		public string UpdateDate { get; set; }

		/// <summary>
		/// Each value goes through Convert.ToString, which formats numbers with the current
		/// culture. A double 0.8 may therefore become "0,8" where the decimal separator is a comma.
		/// A null lookup result becomes an empty string, not null.
		/// </summary>
		public static Job createJob(IDictionary<string, object> param) {
			var model = new Job ();
			model.Id = Convert.ToString (ModelsHelper.TryGetValue (param, "id"));
			model.Name = Convert.ToString (ModelsHelper.TryGetValue (param, "name"));
			model.Caption = Convert.ToString (ModelsHelper.TryGetValue (param, "caption"));
			model.HpArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "hp_arena_rate"));
			model.AtkArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "atk_arena_rate"));
			model.DefArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "def_arena_rate"));
			model.MdefArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "mdef_arena_rate"));
			model.SpeedArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "speed_arena_rate"));
			model.SubArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "sub_arena_rate"));
			model.AwayHpArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "away_hp_arena_rate"));
			model.AwayAtkArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "away_atk_arena_rate"));
			model.AwayDefArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "away_def_arena_rate"));
			model.AwayMdefArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "away_mdef_arena_rate"));
			model.AwaySpeedArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "away_speed_arena_rate"));
			model.AwaySubArenaRate = Convert.ToString (ModelsHelper.TryGetValue (param, "away_sub_arena_rate"));
			model.DeleteFlg = Convert.ToString (ModelsHelper.TryGetValue (param, "delete_flg"));
			model.InsertDate = Convert.ToString (ModelsHelper.TryGetValue (param, "insert_date"));
			model.UpdateDate = Convert.ToString (ModelsHelper.TryGetValue (param, "update_date"));
			return model;
		}

		/// <summary>
		/// Builds its own list of eighteen TEXT columns, with id as primary key, and passes it to
		/// the base. The order matches serialize so the lists line up column for column.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
			var list = new List<Schema> ();
			list.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			list.Add(new Schema("TEXT", "name"));
			list.Add(new Schema("TEXT", "caption"));
			list.Add(new Schema("TEXT", "hp_arena_rate"));
			list.Add(new Schema("TEXT", "atk_arena_rate"));
			list.Add(new Schema("TEXT", "def_arena_rate"));
			list.Add(new Schema("TEXT", "mdef_arena_rate"));
			list.Add(new Schema("TEXT", "speed_arena_rate"));
			list.Add(new Schema("TEXT", "sub_arena_rate"));
			list.Add(new Schema("TEXT", "away_hp_arena_rate"));
			list.Add(new Schema("TEXT", "away_atk_arena_rate"));
			list.Add(new Schema("TEXT", "away_def_arena_rate"));
			list.Add(new Schema("TEXT", "away_mdef_arena_rate"));
			list.Add(new Schema("TEXT", "away_speed_arena_rate"));
			list.Add(new Schema("TEXT", "away_sub_arena_rate"));
			list.Add(new Schema("TEXT", "delete_flg"));
			list.Add(new Schema("TEXT", "insert_date"));
			list.Add(new Schema("TEXT", "update_date"));
			base.setSchema (list);
		}


		/// <summary>
		/// Collects the eighteen properties as key/value columns in schema order and returns what
		/// base.serialize produces from that list.
		/// </summary>
		public override List<Column> serialize ()
		{
			var list = new List<Column> ();
			list.Add (new Column (key: "id", value: Id));
			list.Add (new Column (key: "name", value: Name));
			list.Add (new Column (key: "caption", value: Caption));
			list.Add (new Column (key: "hp_arena_rate", value: HpArenaRate));
			list.Add (new Column (key: "atk_arena_rate", value: AtkArenaRate));
			list.Add (new Column (key: "def_arena_rate", value: DefArenaRate));
			list.Add (new Column (key: "mdef_arena_rate", value: MdefArenaRate));
			list.Add (new Column (key: "speed_arena_rate", value: SpeedArenaRate));
			list.Add (new Column (key: "sub_arena_rate", value: SubArenaRate));
			list.Add (new Column (key: "away_hp_arena_rate", value: AwayHpArenaRate));
			list.Add (new Column (key: "away_atk_arena_rate", value: AwayAtkArenaRate));
			list.Add (new Column (key: "away_def_arena_rate", value: AwayDefArenaRate));
			list.Add (new Column (key: "away_mdef_arena_rate", value: AwayMdefArenaRate));
			list.Add (new Column (key: "away_speed_arena_rate", value: AwaySpeedArenaRate));
			list.Add (new Column (key: "away_sub_arena_rate", value: AwaySubArenaRate));
			list.Add (new Column (key: "delete_flg", value: DeleteFlg));
			list.Add (new Column (key: "insert_date", value: InsertDate));
			list.Add (new Column (key: "update_date", value: UpdateDate));
			return base.serialize (list);
		}

		/// <summary>
		/// The base runs first with the same Hashtable, then each property is read by direct cast.
		/// A missing key leaves the property null. A non-string value, such as a double 1.2 under
		/// "hp_arena_rate", throws InvalidCastException, unlike createJob, which would turn it into
		/// text.
		/// </summary>
		public override void deserialize (System.Collections.Hashtable param)
		{
			base.deserialize (param);
			Id = (string)param ["id"];
			Name = (string)param ["name"];
			Caption = (string)param ["caption"];
			HpArenaRate = (string)param ["hp_arena_rate"];
			AtkArenaRate = (string)param ["atk_arena_rate"];
			DefArenaRate = (string)param ["def_arena_rate"];
			MdefArenaRate = (string)param ["mdef_arena_rate"];
			SpeedArenaRate = (string)param ["speed_arena_rate"];
			SubArenaRate = (string)param ["sub_arena_rate"];
			AwayHpArenaRate = (string)param ["away_hp_arena_rate"];
			AwayAtkArenaRate = (string)param ["away_atk_arena_rate"];
			AwayDefArenaRate = (string)param ["away_def_arena_rate"];
			AwayMdefArenaRate = (string)param ["away_mdef_arena_rate"];
			AwaySpeedArenaRate = (string)param ["away_speed_arena_rate"];
			AwaySubArenaRate = (string)param ["away_sub_arena_rate"];
			DeleteFlg = (string)param ["delete_flg"];
			InsertDate = (string)param ["insert_date"];
			UpdateDate = (string)param ["update_date"];
		}

		/// <summary>
		/// Returns a new dictionary on each call. A repeated key would make Add throw, so each of
		/// the eighteen names must stay unique. Null properties are stored as null values.
		/// </summary>
		public Dictionary<string, object> createTable ()
		{
			var p = new Dictionary<string, object>();
			p.Add("id", Id);
			p.Add("name", Name);
			p.Add("caption", Caption);
			p.Add("hp_arena_rate", HpArenaRate);
			p.Add("atk_arena_rate", AtkArenaRate);
			p.Add("def_arena_rate", DefArenaRate);
			p.Add("mdef_arena_rate", MdefArenaRate);
			p.Add("speed_arena_rate", SpeedArenaRate);
			p.Add("sub_arena_rate", SubArenaRate);
			p.Add("away_hp_arena_rate", AwayHpArenaRate);
			p.Add("away_atk_arena_rate", AwayAtkArenaRate);
			p.Add("away_def_arena_rate", AwayDefArenaRate);
			p.Add("away_mdef_arena_rate", AwayMdefArenaRate);
			p.Add("away_speed_arena_rate", AwaySpeedArenaRate);
			p.Add("away_sub_arena_rate", AwaySubArenaRate);
			p.Add("delete_flg", DeleteFlg);
			p.Add("insert_date", InsertDate);
			p.Add("update_date", UpdateDate);
			return p;
		}

		/// <summary>
		/// Lets other code name the table without creating an instance; its value must stay equal
		/// to the TableName override.
		/// </summary>
		public static class Constants{
			public const string TableName = "job";
		}
	}
}
