/*
 * Holds one row of the enemy_attribute_group master table, with every column kept as a string.
 * createEnemyAttributeGroup builds an instance from a key/value map. setSchema declares the same
 * seven columns as TEXT, with id as the primary key. serialize emits the fields as Column entries
 * in that same order, and deserialize reads them back from a Hashtable. ParsedEnemyAttributeGroup
 * later turns these strings into typed values, so the column names used here must match the keys
 * it reads.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;

namespace Model.Master
{
public class EnemyAttributeGroup : ModelBaseForMaster
{
	public string Id;
	public string GroupNo;
	public string AttributeId;
	public string Value;
	public string DeleteFlg;
	public string InsertDate;
	public string UpdateDate;
	public EnemyAttributeGroup() {}
	public override string TableName { get { return "enemy_attribute_group"; } }
	/// <summary>
	/// Each column is fetched with ModelsHelper.TryGetValue and passed through Convert.ToString. A
	/// non-string value, such as a number, therefore arrives as its text form instead of failing a
	/// cast.
	/// </summary>
	public static  EnemyAttributeGroup createEnemyAttributeGroup(IDictionary<string, object> param) {
		EnemyAttributeGroup model = new EnemyAttributeGroup();
		model.Id = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "id"));
		model.GroupNo = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "group_no"));
		model.AttributeId = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "attribute_id"));
		model.Value = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "value"));
		model.DeleteFlg = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "delete_flg"));
		model.InsertDate = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "insert_date"));
		model.UpdateDate = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "update_date"));
		return model;
	}
	protected override void setSchema(List<Schema> Param)
	{
		List<Schema> SchemaList = new List<Schema>();
		// Only id carries Primary_Key; the other six columns get empty attribute arrays. Every
		// column is declared TEXT, so numeric values such as group_no are stored as text and
		// converted only by the parsed counterpart.
		SchemaList.Add(new Schema("TEXT", "id", new Schema.Attribute[1]{Schema.Attribute.Primary_Key}));
		SchemaList.Add(new Schema("TEXT", "group_no", new Schema.Attribute[0]{}));
		SchemaList.Add(new Schema("TEXT", "attribute_id", new Schema.Attribute[0]{}));
		SchemaList.Add(new Schema("TEXT", "value", new Schema.Attribute[0]{}));
		SchemaList.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[0]{}));
		SchemaList.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[0]{}));
		SchemaList.Add(new Schema("TEXT", "update_date", new Schema.Attribute[0]{}));
		base.setSchema(SchemaList);
	}
	public override List<Column> serialize()
	{
		List<Column> param = new List<Column>();
		// Every column is added with ConditionType.None and ConjuctionType.None, in the same order
		// as setSchema. The base class then builds the final list.
		param.Add(new Column("id", this.Id, Column.ConditionType.None, Column.ConjuctionType.None));
		param.Add(new Column("group_no", this.GroupNo, Column.ConditionType.None, Column.ConjuctionType.None));
		param.Add(new Column("attribute_id", this.AttributeId, Column.ConditionType.None, Column.ConjuctionType.None));
		param.Add(new Column("value", this.Value, Column.ConditionType.None, Column.ConjuctionType.None));
		param.Add(new Column("delete_flg", this.DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
		param.Add(new Column("insert_date", this.InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
		param.Add(new Column("update_date", this.UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
		return base.serialize(param);
	}
	public override void deserialize(Hashtable param)
	{
		// The base runs first. The fields are then read with direct string casts, so a non-string
		// value throws InvalidCastException and a missing Hashtable key leaves the field null.
		// This differs from the Convert.ToString path in the factory.
		base.deserialize(param);
		this.Id = (string)param["id"];
		this.GroupNo = (string)param["group_no"];
		this.AttributeId = (string)param["attribute_id"];
		this.Value = (string)param["value"];
		this.DeleteFlg = (string)param["delete_flg"];
		this.InsertDate = (string)param["insert_date"];
		this.UpdateDate = (string)param["update_date"];
	}
	public static class Constants
	{
		/// <summary>
		/// Same text as the TableName property; the two must be changed together.
		/// </summary>
		public const string TableName = "enemy_attribute_group";
	}
}
}
