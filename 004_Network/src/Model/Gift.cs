/*
 * Holds one gift record and converts it between a dictionary, a row of TEXT columns, and back,
 * following the same pattern as the other models here. createGift reads values through
 * ModelsHelper.TryGetValue with Convert. deserialize instead needs decimal-text strings for the
 * five numeric fields and takes Caption, ExpireDate and InsertDate as given. Its schema marks id
 * as the primary key, and the other columns are plain TEXT.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;
using ModelsUtil;

namespace Model
{
public class Gift : ModelBase
{
	
	#region Constants
	public static class Constants
	{
		public const string TableName = "gift";
	}
	#endregion
	public Gift ()
	{
	}

	public override string TableName
	{
		get { return "gift" ; }
	}
	public long Id
	{
		get;
		set;
	}
	public long Type
	{
		get;
		set;
	}
	public long ObjectId
	{
		get;
		set;
	}
	public long Count
	{
		get;
		set;
	}
	public long MessageId
	{
		get;
		set;
	}
	public string Caption
	{
		get;
		set;
	}
	public string ExpireDate
	{
		get;
		set;
	}
	public string InsertDate
	{
		get;
		set;
	}
	/// <summary>
	/// Numeric keys accept numbers or numeric strings. If the helper returns null for "id", Id
	/// becomes 0.
	/// </summary>
	public static Gift createGift(IDictionary<string,object> param)
	{
		var dbModel = new Gift();
		
		dbModel.Id = Convert.ToInt64(ModelsHelper.TryGetValue(param, "id"));
		dbModel.Type = Convert.ToInt64(ModelsHelper.TryGetValue(param, "type"));
		dbModel.ObjectId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "object_id"));
		dbModel.Count = Convert.ToInt64(ModelsHelper.TryGetValue(param, "count"));
		dbModel.MessageId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "message_id"));
		dbModel.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
		dbModel.ExpireDate = Convert.ToString(ModelsHelper.TryGetValue(param, "expire_date"));
		dbModel.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
		
		return dbModel;
	}

	/// <summary>
	/// Param is ignored. Only "id" carries Schema.Attribute.Primary_Key, and the eight names here
	/// match the keys that serialize writes.
	/// </summary>
	protected override void setSchema (List<Schema> Param)
	{
		var schemas = new List<Schema>();
		schemas.Add(new Schema("TEXT", "id" , Schema.Attribute.Primary_Key));
		schemas.Add(new Schema("TEXT", "type"));
		schemas.Add(new Schema("TEXT", "object_id"));
		schemas.Add(new Schema("TEXT", "count"));
		schemas.Add(new Schema("TEXT", "message_id"));
		schemas.Add(new Schema("TEXT", "caption"));
		schemas.Add(new Schema("TEXT", "expire_date"));
		schemas.Add(new Schema("TEXT", "insert_date"));
		base.setSchema(schemas);
	}
	/// <summary>
	/// Caption and the two dates go in as the stored strings without conversion. Numbers go in as
	/// decimal text, so Count 10 becomes "10".
	/// </summary>
	public override List<Column> serialize ()
	{
		var columns = new List<Column>();
		columns.Add(new Column("id", Id.ToString()));
		columns.Add(new Column("type", Type.ToString()));
		columns.Add(new Column("object_id", ObjectId.ToString()));
		columns.Add(new Column("count", Count.ToString()));
		columns.Add(new Column("message_id", MessageId.ToString()));
		columns.Add(new Column("caption", Caption));
		columns.Add(new Column("expire_date", ExpireDate));
		columns.Add(new Column("insert_date", InsertDate));
		return base.serialize(columns);
	}
	/// <summary>
	/// base.deserialize runs first. long.Parse throws if any of the five numeric columns is null or
	/// not an integer, while a null string column simply stays null.
	/// </summary>
	public override void deserialize(Hashtable param)
	{
		base.deserialize(param);

		Id = long.Parse((string)param["id"]);
		Type = long.Parse((string)param["type"]);
		ObjectId = long.Parse((string)param["object_id"]);
		Count = long.Parse((string)param["count"]);
		MessageId = long.Parse((string)param["message_id"]);
		Caption = (string)param["caption"];
		ExpireDate = (string)param["expire_date"];
		InsertDate = (string)param["insert_date"];
	}
	/// <summary>
	/// Holds the same eight keys and values as serialize, returned as a dictionary.
	/// </summary>
	public Dictionary<string,object> createTable ()
	{
		var table = new Dictionary<string,object>();
		table.Add("id",Id.ToString());
		table.Add("type",Type.ToString());
		table.Add("object_id",ObjectId.ToString());
		table.Add("count",Count.ToString());
		table.Add("message_id",MessageId.ToString());
		table.Add("caption",Caption);
		table.Add("expire_date",ExpireDate);
		table.Add("insert_date",InsertDate);
		return table;
	}
}
}
