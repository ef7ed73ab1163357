/*
 * Holds one master-data row that gives an enemy a skill at a stated level, with every field kept
 * as a string. Data enters through createEnemySkill, which converts any dictionary values to text,
 * or through deserialize, which casts Hashtable values after the base class has read the same
 * table. Data leaves through serialize as Columns or through createTable as a new dictionary. The
 * schema, both readers and both writers share seven key names that must stay in step.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class EnemySkill : ModelBaseForMaster
	{
		public EnemySkill ()
		{
		}

		public static class Constants
		{
			public const string TableName = "enemy_skill";
		}

		public override string TableName {
			get {
				return Constants.TableName;
			}
		}

		public string Id { get; set; }
		public string EnemyId { get; set; }
		public string SkillId { get; set; }
		/// <summary>
		/// Level is text, matching its TEXT column, so it holds the converted string form of
		/// whatever the source supplied.
		/// </summary>
		public string Level { get; set; }
		public string DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate { get; set; }

		public static EnemySkill createEnemySkill (IDictionary<string, object> param)
		{
			var enemySkill = new EnemySkill ();
			// A source level of 3 becomes "3". A null lookup result becomes an empty string, so
			// these properties are not left null by this path.
			enemySkill.Id = Convert.ToString (param.TryGetValue ("id"));
			enemySkill.EnemyId = Convert.ToString (param.TryGetValue ("enemy_id"));
			enemySkill.SkillId = Convert.ToString (param.TryGetValue ("skill_id"));
			enemySkill.Level = Convert.ToString (param.TryGetValue ("level"));
			enemySkill.DeleteFlg = Convert.ToString (param.TryGetValue ("delete_flg"));
			enemySkill.InsertDate = Convert.ToString (param.TryGetValue ("insert_date"));
			enemySkill.UpdateDate = Convert.ToString (param.TryGetValue ("update_date"));

			return enemySkill;
		}
		//
		// DBに関わる設定
		//
		protected override void setSchema (List<Schema> Param)
		{
			List<Schema> sql = new List<Schema> ();

			// Seven TEXT columns are declared in the same order used by serialize and createTable.
			// id is the only Primary_Key column.
			sql.Add (new Schema ("TEXT", "id", Schema.Attribute.Primary_Key));
			sql.Add (new Schema ("TEXT", "enemy_id"));
			sql.Add (new Schema ("TEXT", "skill_id"));
			sql.Add (new Schema ("TEXT", "level"));
			sql.Add (new Schema ("TEXT", "delete_flg"));
			sql.Add (new Schema ("TEXT", "insert_date"));
			sql.Add (new Schema ("TEXT", "update_date"));

			base.setSchema (sql);
		}

		public override List<Column> serialize ()
		{
				List<Column> param = new List<Column> ();
				param.Add (new Column ("id", Id)); // 必須項目
				param.Add (new Column ("enemy_id", EnemyId));
				param.Add (new Column ("skill_id", SkillId));
				param.Add (new Column ("level", Level));
				param.Add (new Column ("delete_flg", DeleteFlg));
				param.Add (new Column ("insert_date", InsertDate));
				param.Add (new Column ("update_date", UpdateDate));

				// Returns the result of base.serialize on the seven Columns, not the local list
				// itself.
				return base.serialize (param);
		}

        	public override void deserialize(Hashtable param)
		{
			// The cast path is strict: a missing key gives null, while a boxed number under
			// "level" throws InvalidCastException rather than becoming "3".
			base.deserialize (param);
				Id = (string)param ["id"];
				EnemyId = (string)param ["enemy_id"];
				SkillId = (string)param ["skill_id"];
				Level = (string)param ["level"];
				DeleteFlg = (string)param ["delete_flg"];
				InsertDate = (string)param ["insert_date"];
				UpdateDate = (string)param ["update_date"];
		}
		//
		// Entity処理
		//
		public Dictionary<string, object> createTable ()
		{
			// Keys are distinct, so no Add throws. Null fields become null entries, which the
			// generic dictionary accepts as values.
			var param = new Dictionary<string, object> ();
			param.Add ("id", Id);
			param.Add ("enemy_id", EnemyId);
			param.Add ("skill_id", SkillId);
			param.Add ("level", Level);
			param.Add ("delete_flg", DeleteFlg);
			param.Add ("insert_date", InsertDate);
			param.Add ("update_date", UpdateDate);

			return param;
		}
	}
}
