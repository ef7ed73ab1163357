/*
 * Maps one row of the enemy_action table to an object that keeps every column as a string, numbers
 * included. A row comes in from a key/value map through createEnemyAction or from a Hashtable
 * through deserialize. It goes out as a Column list through serialize or as a plain dictionary
 * through createTable. setSchema declares the same ten columns, all TEXT, with id as primary key.
 * Each method spells the column names out separately, so adding or renaming a column means editing
 * all five together.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class EnemyAction : ModelBaseForMaster
	{
		public EnemyAction() {}
		/// <summary>
		/// Returns the same string as Constants.TableName; keep the two equal.
		/// </summary>
		public override string TableName { get { return "enemy_action"; } }

		public string Id { get; set; }
		public string ScriptCode { get; set; }
		public string SkillId { get; set; }
		public string SkillCoolTurn { get; set; }
		public string WaitTime { get; set; }
		/// <summary>
		/// Weight, RestHp, SkillCoolTurn and WaitTime are stored as text, so callers must parse
		/// them before doing arithmetic.
		/// </summary>
		public string Weight { get; set; }
		public string RestHp { get; set; }
		public string DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate { get; set; }

		/// <summary>
		/// Builds a fresh instance without going through the base deserialize. Convert.ToString
		/// turns each looked-up value into text, so an int 3 under "weight" becomes "3".
		/// </summary>
		public static EnemyAction createEnemyAction(IDictionary<string, object> param)
		{
			EnemyAction enemyAction = new EnemyAction();

			enemyAction.Id = Convert.ToString(param.TryGetValue("id"));
			enemyAction.ScriptCode = Convert.ToString(param.TryGetValue("script_code"));
			enemyAction.SkillId = Convert.ToString(param.TryGetValue("skill_id"));
			enemyAction.SkillCoolTurn = Convert.ToString(param.TryGetValue("skill_cool_turn"));
			enemyAction.WaitTime = Convert.ToString(param.TryGetValue("wait_time"));
			enemyAction.Weight = Convert.ToString(param.TryGetValue("weight"));
			enemyAction.RestHp = Convert.ToString(param.TryGetValue("rest_hp"));
			enemyAction.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
			enemyAction.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
			enemyAction.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
			return enemyAction;
		}

		protected override void setSchema(List<Schema> Param)
		{
			var SchemaList = new List<Schema>();
			SchemaList.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			SchemaList.Add(new Schema("TEXT", "script_code"));
			SchemaList.Add(new Schema("TEXT", "skill_id"));
			SchemaList.Add(new Schema("TEXT", "skill_cool_turn"));
			SchemaList.Add(new Schema("TEXT", "wait_time"));
			SchemaList.Add(new Schema("TEXT", "weight"));
			SchemaList.Add(new Schema("TEXT", "rest_hp"));
			SchemaList.Add(new Schema("TEXT", "delete_flg"));
			SchemaList.Add(new Schema("TEXT", "insert_date"));
			SchemaList.Add(new Schema("TEXT", "update_date"));
			base.setSchema(SchemaList);
		}

		public override List<Column> serialize()
		{
			var ColumnList = new List<Column>();
			ColumnList.Add(new Column("id", Id));
			ColumnList.Add(new Column("script_code", ScriptCode));
			ColumnList.Add(new Column("skill_id", SkillId));
			ColumnList.Add(new Column("skill_cool_turn", SkillCoolTurn));
			ColumnList.Add(new Column("wait_time", WaitTime));
			ColumnList.Add(new Column("weight", Weight));
			ColumnList.Add(new Column("rest_hp", RestHp));
			ColumnList.Add(new Column("delete_flg", DeleteFlg));
			ColumnList.Add(new Column("insert_date", InsertDate));
			ColumnList.Add(new Column("update_date", UpdateDate));
			return base.serialize(ColumnList);
		}

		public override void deserialize(System.Collections.Hashtable param)
		{
			base.deserialize(param);
			// These lines cast rather than convert, unlike createEnemyAction. A key absent from
			// the Hashtable gives null, and a value that is not already a string, such as a boxed
			// int, throws InvalidCastException.
			Id = (string)param["id"];
			ScriptCode = (string)param["script_code"];
			SkillId = (string)param["skill_id"];
			SkillCoolTurn = (string)param["skill_cool_turn"];
			WaitTime = (string)param["wait_time"];
			Weight = (string)param["weight"];
			RestHp = (string)param["rest_hp"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// Returns a new dictionary keyed by the same column names. Add would throw on a repeated
		/// key, so each name may appear only once; null properties are stored as null values.
		/// </summary>
		public Dictionary<string, object> createTable()
		{
			Dictionary<string, object> dic = new Dictionary<string, object>();
			dic.Add("id", Id);
			dic.Add("script_code", ScriptCode);
			dic.Add("skill_id", SkillId);
			dic.Add("skill_cool_turn", SkillCoolTurn);
			dic.Add("wait_time", WaitTime);
			dic.Add("weight", Weight);
			dic.Add("rest_hp", RestHp);
			dic.Add("delete_flg", DeleteFlg);
			dic.Add("insert_date", InsertDate);
			dic.Add("update_date", UpdateDate);
			return dic;
		}

		/// <summary>
		/// Gives the table name as a compile-time constant that needs no instance.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "enemy_action";
		}
	}
}
