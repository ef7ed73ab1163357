/*
 * Holds a gift box entry of three numeric fields and converts it between a dictionary, a row of
 * three TEXT columns, and back. createGiftBox accepts numeric or string values through Convert,
 * while deserialize requires decimal text and parses it with long.Parse.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;
using ModelsUtil;

namespace Model
{
public class GiftBox : ModelBase
{
	
	#region Constants
	public static class Constants
	{
		public const string TableName = "giftBox";
	}
	#endregion
	public GiftBox ()
	{
	}

	public override string TableName
	{
		get { return "giftBox" ; }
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
	/// <summary>
	/// If the helper returns null for "count", Count becomes 0; a numeric string such as "7" gives
	/// 7.
	/// </summary>
	public static GiftBox createGiftBox(IDictionary<string,object> param)
	{
		var dbModel = new GiftBox();
		
		dbModel.Type = Convert.ToInt64(ModelsHelper.TryGetValue(param, "type"));
		dbModel.ObjectId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "object_id"));
		dbModel.Count = Convert.ToInt64(ModelsHelper.TryGetValue(param, "count"));
		
		return dbModel;
	}

	protected override void setSchema (List<Schema> Param)
	{
		var schemas = new List<Schema>();
		schemas.Add(new Schema("TEXT", "type"));
		schemas.Add(new Schema("TEXT", "object_id"));
		schemas.Add(new Schema("TEXT", "count"));
		base.setSchema(schemas);
	}
	public override List<Column> serialize ()
	{
		var columns = new List<Column>();
		columns.Add(new Column("type", Type.ToString()));
		columns.Add(new Column("object_id", ObjectId.ToString()));
		columns.Add(new Column("count", Count.ToString()));
		return base.serialize(columns);
	}
	/// <summary>
	/// base.deserialize runs first. "7" parses to 7, while null or non-numeric text makes
	/// long.Parse throw.
	/// </summary>
	public override void deserialize(Hashtable param)
	{
		base.deserialize(param);

		Type = long.Parse((string)param["type"]);
		ObjectId = long.Parse((string)param["object_id"]);
		Count = long.Parse((string)param["count"]);
	}
	public Dictionary<string,object> createTable ()
	{
		var table = new Dictionary<string,object>();
		table.Add("type",Type.ToString());
		table.Add("object_id",ObjectId.ToString());
		table.Add("count",Count.ToString());
		return table;
	}
}
}
