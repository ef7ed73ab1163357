/*
 * Holds one master-data row that pairs an enemy condition id with an enemy action id, with every
 * field kept as a string. Rows come in through createEnemyPattern from a generic dictionary or
 * through deserialize from a Hashtable. They go out as a Column list through serialize or as a
 * plain dictionary through createTable. setSchema declares the same six keys as TEXT columns, so a
 * key spelling changed in one method must be changed in all five.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class EnemyPattern : ModelBaseForMaster
	{
		public EnemyPattern ()
		{
		}

		public static class Constants
		{
			public const string TableName = "enemy_pattern";
		}

		/// <summary>
		/// Returns the nested constant, so the instance property and Constants.TableName always
		/// give the same name.
		/// </summary>
		public override string TableName {
			get {
				return Constants.TableName;
			}
		}

		/// <summary>
		/// The id, the flag and both dates are plain strings, matching the all-TEXT schema below.
		/// </summary>
		public string Id { get; set; }
		public string EnemyConditionId { get; set; }
		public string EnemyActionId { get; set; }
		public string DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate { get; set; }

		public static EnemyPattern createEnemyPattern (IDictionary<string, object> param)
		{
			var enemyPattern = new EnemyPattern ();
			// Convert.ToString turns whatever the lookup yields into text: an integer 7 under "id"
			// becomes "7", and a null lookup result becomes an empty string rather than null.
			enemyPattern.Id = Convert.ToString (param.TryGetValue ("id"));
			enemyPattern.EnemyConditionId = Convert.ToString (param.TryGetValue ("enemy_condition_id"));
			enemyPattern.EnemyActionId = Convert.ToString (param.TryGetValue ("enemy_action_id"));
			enemyPattern.DeleteFlg = Convert.ToString (param.TryGetValue ("delete_flg"));
			enemyPattern.InsertDate = Convert.ToString (param.TryGetValue ("insert_date"));
			enemyPattern.UpdateDate = Convert.ToString (param.TryGetValue ("update_date"));

			return enemyPattern;
		}
		//
		// DBに関わる設定
		//
		protected override void setSchema (List<Schema> Param)
		{
			List<Schema> sql = new List<Schema> ();

			// Only id carries Primary_Key. The column order here is the same as in serialize and
			// createTable.
			sql.Add (new Schema ("TEXT", "id", Schema.Attribute.Primary_Key));
			sql.Add (new Schema ("TEXT", "enemy_condition_id"));
			sql.Add (new Schema ("TEXT", "enemy_action_id"));
			sql.Add (new Schema ("TEXT", "delete_flg"));
			sql.Add (new Schema ("TEXT", "insert_date"));
			sql.Add (new Schema ("TEXT", "update_date"));

			base.setSchema (sql);
		}

		public override List<Column> serialize ()
		{
				List<Column> param = new List<Column> ();
				param.Add (new Column ("id", Id)); // 必須項目
				param.Add (new Column ("enemy_condition_id", EnemyConditionId));
				param.Add (new Column ("enemy_action_id", EnemyActionId));
				param.Add (new Column ("delete_flg", DeleteFlg));
				param.Add (new Column ("insert_date", InsertDate));
				param.Add (new Column ("update_date", UpdateDate));

				return base.serialize (param);
		}

        	public override void deserialize(Hashtable param)
		{
			// Base state is loaded first, then each field is read by a direct cast. A missing key
			// yields null, but a non-string value such as a boxed integer throws
			// InvalidCastException, unlike the conversion in createEnemyPattern.
			base.deserialize (param);
				Id = (string)param ["id"];
				EnemyConditionId = (string)param ["enemy_condition_id"];
				EnemyActionId = (string)param ["enemy_action_id"];
				DeleteFlg = (string)param ["delete_flg"];
				InsertDate = (string)param ["insert_date"];
				UpdateDate = (string)param ["update_date"];
		}
		//
		// Entity処理
		//
		public Dictionary<string, object> createTable ()
		{
			// Each key is added once, so Add never meets a duplicate, and null properties are
			// stored as null values.
			var param = new Dictionary<string, object> ();
			param.Add ("id", Id);
			param.Add ("enemy_condition_id", EnemyConditionId);
			param.Add ("enemy_action_id", EnemyActionId);
			param.Add ("delete_flg", DeleteFlg);
			param.Add ("insert_date", InsertDate);
			param.Add ("update_date", UpdateDate);

			return param;
		}
	}
}
