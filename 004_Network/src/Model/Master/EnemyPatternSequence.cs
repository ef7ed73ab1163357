/*
 * Holds one master-data row that places an enemy pattern id inside a numbered group with a
 * priority, all kept as strings. createEnemyPatternSequence builds a row from a generic
 * dictionary, and deserialize fills one from a Hashtable after the base class has read it.
 * serialize hands the fields to the base class as Columns, and createTable returns them as a fresh
 * dictionary. setSchema declares the same seven keys, so all five methods depend on identical key
 * spellings.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class EnemyPatternSequence : ModelBaseForMaster
	{
		public EnemyPatternSequence ()
		{
		}

		public static class Constants
		{
			public const string TableName = "enemy_pattern_sequence";
		}

		public override string TableName {
			get {
				return Constants.TableName;
			}
		}

		/// <summary>
		/// GroupNo and Priority are strings even though they look numeric, because every column in
		/// setSchema is TEXT.
		/// </summary>
		public string Id { get; set; }
		public string GroupNo { get; set; }
		public string EnemyPatternId { get; set; }
		public string Priority { get; set; }
		public string DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate { get; set; }

		public static EnemyPatternSequence createEnemyPatternSequence (IDictionary<string, object> param)
		{
			var enemyPatternSequence = new EnemyPatternSequence ();
			// Each value passes through Convert.ToString, so a numeric source still fits. For
			// example, priority 10 becomes "10", and a null lookup result becomes an empty string.
			enemyPatternSequence.Id = Convert.ToString (param.TryGetValue ("id"));
			enemyPatternSequence.GroupNo = Convert.ToString (param.TryGetValue ("group_no"));
			enemyPatternSequence.EnemyPatternId = Convert.ToString (param.TryGetValue ("enemy_pattern_id"));
			enemyPatternSequence.Priority = Convert.ToString (param.TryGetValue ("priority"));
			enemyPatternSequence.DeleteFlg = Convert.ToString (param.TryGetValue ("delete_flg"));
			enemyPatternSequence.InsertDate = Convert.ToString (param.TryGetValue ("insert_date"));
			enemyPatternSequence.UpdateDate = Convert.ToString (param.TryGetValue ("update_date"));

			return enemyPatternSequence;
		}
		//
		// DBに関わる設定
		//
		protected override void setSchema (List<Schema> Param)
		{
			List<Schema> sql = new List<Schema> ();

			// The schema list is built locally and passed to base.setSchema. Its seven entries
			// follow the order used in serialize, with id as the only Primary_Key column.
			sql.Add (new Schema ("TEXT", "id", Schema.Attribute.Primary_Key));
			sql.Add (new Schema ("TEXT", "group_no"));
			sql.Add (new Schema ("TEXT", "enemy_pattern_id"));
			sql.Add (new Schema ("TEXT", "priority"));
			sql.Add (new Schema ("TEXT", "delete_flg"));
			sql.Add (new Schema ("TEXT", "insert_date"));
			sql.Add (new Schema ("TEXT", "update_date"));

			base.setSchema (sql);
		}

		public override List<Column> serialize ()
		{
				// The Column list is handed to base.serialize, so the returned list is whatever
				// the base class produces from these seven entries.
				List<Column> param = new List<Column> ();
				param.Add (new Column ("id", Id)); // 必須項目
				param.Add (new Column ("group_no", GroupNo));
				param.Add (new Column ("enemy_pattern_id", EnemyPatternId));
				param.Add (new Column ("priority", Priority));
				param.Add (new Column ("delete_flg", DeleteFlg));
				param.Add (new Column ("insert_date", InsertDate));
				param.Add (new Column ("update_date", UpdateDate));

				return base.serialize (param);
		}

        	public override void deserialize(Hashtable param)
		{
			// The base class reads first, then each field is cast. An absent key leaves the
			// property null, and a value stored as a number throws InvalidCastException instead of
			// being converted.
			base.deserialize (param);
				Id = (string)param ["id"];
				GroupNo = (string)param ["group_no"];
				EnemyPatternId = (string)param ["enemy_pattern_id"];
				Priority = (string)param ["priority"];
				DeleteFlg = (string)param ["delete_flg"];
				InsertDate = (string)param ["insert_date"];
				UpdateDate = (string)param ["update_date"];
		}
		//
		// Entity処理
		//
		public Dictionary<string, object> createTable ()
		{
			// The dictionary is freshly built on each call, so changes to it do not reach the
			// properties.
			var param = new Dictionary<string, object> ();
			param.Add ("id", Id);
			param.Add ("group_no", GroupNo);
			param.Add ("enemy_pattern_id", EnemyPatternId);
			param.Add ("priority", Priority);
			param.Add ("delete_flg", DeleteFlg);
			param.Add ("insert_date", InsertDate);
			param.Add ("update_date", UpdateDate);

			return param;
		}
	}
}
