/*
 * Maps one row of the enemy_drop table onto string properties: thirteen TEXT columns, with id as
 * primary key. A row enters through createEnemyDrop from a key/value map or through deserialize
 * from a Hashtable. It leaves through serialize as a Column list or through createTable as a
 * dictionary. Count, Weight and EnchantValue stay strings, so nothing in this class checks that
 * they are numeric. All five methods spell the column names out separately, so they must be
 * changed together.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class EnemyDrop : ModelBaseForMaster
	{
		public EnemyDrop() {}
		public override string TableName { get { return "enemy_drop"; } }

		public string Id { get; set; }
		public string EnemyId { get; set; }
		public string Category { get; set; }
		public string Type { get; set; }
		public string ObjectId { get; set; }
		public string Count { get; set; }
		public string EnchantType { get; set; }
		public string EnchantValueType { get; set; }
		public string EnchantValue { get; set; }
		public string Weight { get; set; }
		public string DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate { get; set; }

		/// <summary>
		/// Each value passes through Convert.ToString, so an int 2 under "count" becomes "2". The
		/// instance is built fresh, without calling the base deserialize.
		/// </summary>
		public static EnemyDrop createEnemyDrop(IDictionary<string, object> param)
		{
			EnemyDrop enemyDrop = new EnemyDrop();

			enemyDrop.Id = Convert.ToString(param.TryGetValue("id"));
			enemyDrop.EnemyId = Convert.ToString(param.TryGetValue("enemy_id"));
			enemyDrop.Category = Convert.ToString(param.TryGetValue("category"));
			enemyDrop.Type = Convert.ToString(param.TryGetValue("type"));
			enemyDrop.ObjectId = Convert.ToString(param.TryGetValue("object_id"));
			enemyDrop.Count = Convert.ToString(param.TryGetValue("count"));
			enemyDrop.EnchantType = Convert.ToString(param.TryGetValue("enchant_type"));
			enemyDrop.EnchantValueType = Convert.ToString(param.TryGetValue("enchant_value_type"));
			enemyDrop.EnchantValue = Convert.ToString(param.TryGetValue("enchant_value"));
			enemyDrop.Weight = Convert.ToString(param.TryGetValue("weight"));
			enemyDrop.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
			enemyDrop.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
			enemyDrop.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
			return enemyDrop;
		}

		protected override void setSchema(List<Schema> Param)
		{
			var SchemaList = new List<Schema>();
			// Only id carries the primary-key attribute. The other twelve columns, enemy_id
			// included, are plain TEXT, so none of them is declared as a key here.
			SchemaList.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			SchemaList.Add(new Schema("TEXT", "enemy_id"));
			SchemaList.Add(new Schema("TEXT", "category"));
			SchemaList.Add(new Schema("TEXT", "type"));
			SchemaList.Add(new Schema("TEXT", "object_id"));
			SchemaList.Add(new Schema("TEXT", "count"));
			SchemaList.Add(new Schema("TEXT", "enchant_type"));
			SchemaList.Add(new Schema("TEXT", "enchant_value_type"));
			SchemaList.Add(new Schema("TEXT", "enchant_value"));
			SchemaList.Add(new Schema("TEXT", "weight"));
			SchemaList.Add(new Schema("TEXT", "delete_flg"));
			SchemaList.Add(new Schema("TEXT", "insert_date"));
			SchemaList.Add(new Schema("TEXT", "update_date"));
			base.setSchema(SchemaList);
		}

		/// <summary>
		/// Adds the values in schema order and returns whatever the base serialize builds from
		/// them.
		/// </summary>
		public override List<Column> serialize()
		{
			var ColumnList = new List<Column>();
			ColumnList.Add(new Column("id", Id));
			ColumnList.Add(new Column("enemy_id", EnemyId));
			ColumnList.Add(new Column("category", Category));
			ColumnList.Add(new Column("type", Type));
			ColumnList.Add(new Column("object_id", ObjectId));
			ColumnList.Add(new Column("count", Count));
			ColumnList.Add(new Column("enchant_type", EnchantType));
			ColumnList.Add(new Column("enchant_value_type", EnchantValueType));
			ColumnList.Add(new Column("enchant_value", EnchantValue));
			ColumnList.Add(new Column("weight", Weight));
			ColumnList.Add(new Column("delete_flg", DeleteFlg));
			ColumnList.Add(new Column("insert_date", InsertDate));
			ColumnList.Add(new Column("update_date", UpdateDate));
			return base.serialize(ColumnList);
		}

		public override void deserialize(System.Collections.Hashtable param)
		{
			base.deserialize(param);
			// These are direct casts. A key absent from the Hashtable yields null, and a
			// non-string value, such as a boxed int 2 under "count", throws InvalidCastException
			// instead of being converted as createEnemyDrop does.
			Id = (string)param["id"];
			EnemyId = (string)param["enemy_id"];
			Category = (string)param["category"];
			Type = (string)param["type"];
			ObjectId = (string)param["object_id"];
			Count = (string)param["count"];
			EnchantType = (string)param["enchant_type"];
			EnchantValueType = (string)param["enchant_value_type"];
			EnchantValue = (string)param["enchant_value"];
			Weight = (string)param["weight"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// Builds a new dictionary on each call with thirteen distinct keys, so Add never throws;
		/// null properties become null values.
		/// </summary>
		public Dictionary<string, object> createTable()
		{
			Dictionary<string, object> dic = new Dictionary<string, object>();
			dic.Add("id", Id);
			dic.Add("enemy_id", EnemyId);
			dic.Add("category", Category);
			dic.Add("type", Type);
			dic.Add("object_id", ObjectId);
			dic.Add("count", Count);
			dic.Add("enchant_type", EnchantType);
			dic.Add("enchant_value_type", EnchantValueType);
			dic.Add("enchant_value", EnchantValue);
			dic.Add("weight", Weight);
			dic.Add("delete_flg", DeleteFlg);
			dic.Add("insert_date", InsertDate);
			dic.Add("update_date", UpdateDate);
			return dic;
		}

		/// <summary>
		/// Lets code name the table without an instance; keep it equal to the TableName override.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "enemy_drop";
		}
	}
}
