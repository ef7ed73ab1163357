/*
 * Maps one row of the enemy_condition table onto string properties: five TEXT columns, with id as
 * primary key. createEnemyCondition and deserialize fill an instance, and serialize and
 * createTable read it back out under the same column names. Those names must stay identical across
 * all five methods.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class EnemyCondition : ModelBaseForMaster
	{
		public EnemyCondition() {}
		public override string TableName { get { return "enemy_condition"; } }

		public string Id { get; set; }
		public string ScriptCode { get; set; }
		public string DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate { get; set; }

		/// <summary>
		/// Convert.ToString turns each looked-up value into text, so a numeric id of 7 becomes "7".
		/// </summary>
		public static EnemyCondition createEnemyCondition(IDictionary<string, object> param)
		{
			EnemyCondition enemyCondition = new EnemyCondition();

			enemyCondition.Id = Convert.ToString(param.TryGetValue("id"));
			enemyCondition.ScriptCode = Convert.ToString(param.TryGetValue("script_code"));
			enemyCondition.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
			enemyCondition.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
			enemyCondition.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
			return enemyCondition;
		}

		protected override void setSchema(List<Schema> Param)
		{
			var SchemaList = new List<Schema>();
			SchemaList.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			SchemaList.Add(new Schema("TEXT", "script_code"));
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
			ColumnList.Add(new Column("delete_flg", DeleteFlg));
			ColumnList.Add(new Column("insert_date", InsertDate));
			ColumnList.Add(new Column("update_date", UpdateDate));
			return base.serialize(ColumnList);
		}

		public override void deserialize(System.Collections.Hashtable param)
		{
			base.deserialize(param);
			// These direct casts give null for a missing key and throw InvalidCastException for
			// any value that is not already a string.
			Id = (string)param["id"];
			ScriptCode = (string)param["script_code"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// Builds a new dictionary on each call. Each key appears once, so Add never throws here,
		/// and null properties are stored as null values.
		/// </summary>
		public Dictionary<string, object> createTable()
		{
			Dictionary<string, object> dic = new Dictionary<string, object>();
			dic.Add("id", Id);
			dic.Add("script_code", ScriptCode);
			dic.Add("delete_flg", DeleteFlg);
			dic.Add("insert_date", InsertDate);
			dic.Add("update_date", UpdateDate);
			return dic;
		}

		/// <summary>
		/// Must match the TableName override above.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "enemy_condition";
		}
	}
}
