/*
 * Maps one row of the enemy_exp table onto string properties: thirteen TEXT columns, with id as
 * primary key. createEnemyExp fills an instance from a key/value map, and deserialize fills one
 * from a Hashtable. serialize and createTable turn it back into a Column list or a dictionary.
 * Level, Exp, TotalExp, Hp, Atk, Def, Mdef and Speed are all text, so callers must parse them
 * before comparing or summing. The same column names are written out in all five methods and must
 * be kept in step.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class EnemyExp : ModelBaseForMaster
	{
		public EnemyExp() {}
		public override string TableName { get { return "enemy_exp"; } }

		public string Id { get; set; }
		public string GroupNo { get; set; }
		public string Level { get; set; }
		public string Exp { get; set; }
		public string TotalExp { get; set; }
		public string Hp { get; set; }
		public string Atk { get; set; }
		public string Def { get; set; }
		public string Mdef { get; set; }
		public string Speed { get; set; }
		public string DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate { get; set; }

		/// <summary>
		/// Convert.ToString turns each value into text. An int 12 under "level" becomes "12", and
		/// 1500 under "total_exp" becomes "1500".
		/// </summary>
		public static EnemyExp createEnemyExp(IDictionary<string, object> param)
		{
			EnemyExp enemyExp = new EnemyExp();

			enemyExp.Id = Convert.ToString(param.TryGetValue("id"));
			enemyExp.GroupNo = Convert.ToString(param.TryGetValue("group_no"));
			enemyExp.Level = Convert.ToString(param.TryGetValue("level"));
			enemyExp.Exp = Convert.ToString(param.TryGetValue("exp"));
			enemyExp.TotalExp = Convert.ToString(param.TryGetValue("total_exp"));
			enemyExp.Hp = Convert.ToString(param.TryGetValue("hp"));
			enemyExp.Atk = Convert.ToString(param.TryGetValue("atk"));
			enemyExp.Def = Convert.ToString(param.TryGetValue("def"));
			enemyExp.Mdef = Convert.ToString(param.TryGetValue("mdef"));
			enemyExp.Speed = Convert.ToString(param.TryGetValue("speed"));
			enemyExp.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
			enemyExp.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
			enemyExp.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
			return enemyExp;
		}

		protected override void setSchema(List<Schema> Param)
		{
			var SchemaList = new List<Schema>();
			// Only id is the primary key. group_no and level are ordinary TEXT columns, so nothing
			// here makes a group_no/level pair unique.
			SchemaList.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			SchemaList.Add(new Schema("TEXT", "group_no"));
			SchemaList.Add(new Schema("TEXT", "level"));
			SchemaList.Add(new Schema("TEXT", "exp"));
			SchemaList.Add(new Schema("TEXT", "total_exp"));
			SchemaList.Add(new Schema("TEXT", "hp"));
			SchemaList.Add(new Schema("TEXT", "atk"));
			SchemaList.Add(new Schema("TEXT", "def"));
			SchemaList.Add(new Schema("TEXT", "mdef"));
			SchemaList.Add(new Schema("TEXT", "speed"));
			SchemaList.Add(new Schema("TEXT", "delete_flg"));
			SchemaList.Add(new Schema("TEXT", "insert_date"));
			SchemaList.Add(new Schema("TEXT", "update_date"));
			base.setSchema(SchemaList);
		}

		/// <summary>
		/// Adds the thirteen values in schema order and returns the list that the base serialize
		/// builds from them.
		/// </summary>
		public override List<Column> serialize()
		{
			var ColumnList = new List<Column>();
			ColumnList.Add(new Column("id", Id));
			ColumnList.Add(new Column("group_no", GroupNo));
			ColumnList.Add(new Column("level", Level));
			ColumnList.Add(new Column("exp", Exp));
			ColumnList.Add(new Column("total_exp", TotalExp));
			ColumnList.Add(new Column("hp", Hp));
			ColumnList.Add(new Column("atk", Atk));
			ColumnList.Add(new Column("def", Def));
			ColumnList.Add(new Column("mdef", Mdef));
			ColumnList.Add(new Column("speed", Speed));
			ColumnList.Add(new Column("delete_flg", DeleteFlg));
			ColumnList.Add(new Column("insert_date", InsertDate));
			ColumnList.Add(new Column("update_date", UpdateDate));
			return base.serialize(ColumnList);
		}

		public override void deserialize(System.Collections.Hashtable param)
		{
			base.deserialize(param);
			// A missing key gives null here. A value that is not already a string, such as a boxed
			// int under "hp", throws InvalidCastException rather than being converted as in
			// createEnemyExp.
			Id = (string)param["id"];
			GroupNo = (string)param["group_no"];
			Level = (string)param["level"];
			Exp = (string)param["exp"];
			TotalExp = (string)param["total_exp"];
			Hp = (string)param["hp"];
			Atk = (string)param["atk"];
			Def = (string)param["def"];
			Mdef = (string)param["mdef"];
			Speed = (string)param["speed"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// Returns a new dictionary on each call. Its thirteen keys are distinct, so Add cannot
		/// throw, and unset properties are stored as null.
		/// </summary>
		public Dictionary<string, object> createTable()
		{
			Dictionary<string, object> dic = new Dictionary<string, object>();
			dic.Add("id", Id);
			dic.Add("group_no", GroupNo);
			dic.Add("level", Level);
			dic.Add("exp", Exp);
			dic.Add("total_exp", TotalExp);
			dic.Add("hp", Hp);
			dic.Add("atk", Atk);
			dic.Add("def", Def);
			dic.Add("mdef", Mdef);
			dic.Add("speed", Speed);
			dic.Add("delete_flg", DeleteFlg);
			dic.Add("insert_date", InsertDate);
			dic.Add("update_date", UpdateDate);
			return dic;
		}

		/// <summary>
		/// Usable without an instance; must stay equal to the TableName override.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "enemy_exp";
		}
	}
}
