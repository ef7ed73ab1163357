/*
 * Holds one gasha history record with two lists of entries, Extract and Addition, and converts it
 * between a dictionary, a row of text columns, and back. createGashaHistory reads the "extract"
 * and "addition" arrays through the entries' dictionary constructors, which accept numeric values
 * via Convert. serialize and createTable turn each list into a JSON array string of entry tables
 * whose values are all decimal text. deserialize parses those strings with MiniJSON and hands each
 * object to the entry's deserialize, which requires string values. ExtractList and AdditionList
 * must both be non-null before serialize or createTable.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;
using ModelsUtil;

namespace Model
{
public class GashaHistory : ModelBase
{
	
	#region Constants
	public static class Constants
	{
		public const string TableName = "gashaHistory";
	}
	#endregion
	public GashaHistory ()
	{
	}

	public override string TableName
	{
		get { return "gashaHistory" ; }
	}
	public long GashaId
	{
		get;
		set;
	}
	public string InsertDate
	{
		get;
		set;
	}
	public List<Extract> ExtractList
	{
		get;
		set;
	}
	public List<Addition> AdditionList
	{
		get;
		set;
	}
	/// <summary>
	/// The "extract" and "addition" keys are both read by direct index and must hold
	/// List&lt;object&gt;; otherwise the as-cast gives null and the loop throws.
	/// </summary>
	public static GashaHistory createGashaHistory(IDictionary<string,object> param)
	{
		var dbModel = new GashaHistory();
		
		dbModel.GashaId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "gasha_id"));
		dbModel.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
		
		dbModel.ExtractList = new List<Extract>();
		foreach (var elm in param["extract"] as List<object>)
		{
			dbModel.ExtractList.Add(new Extract(elm as Dictionary<string, object>));
		}
		dbModel.AdditionList = new List<Addition>();
		foreach (var elm in param["addition"] as List<object>)
		{
			dbModel.AdditionList.Add(new Addition(elm as Dictionary<string, object>));
		}
		return dbModel;
	}
/// <summary>
/// Extract and Addition have the same three fields and the same two readers. Changing the stored
/// format of one does not change the other.
/// </summary>
public class Extract
{
	public Extract()
	{
	}
	/// <summary>
	/// Used for the dictionary form. Convert.ToInt64 accepts a number or a numeric string, so 5 and
	/// "5" both give 5, and a null from the helper gives 0.
	/// </summary>
	public Extract(IDictionary<string,object> data)
	{
		Type = Convert.ToInt64(ModelsHelper.TryGetValue(data, "type"));
		ObjectId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "object_id"));
		Count = Convert.ToInt64(ModelsHelper.TryGetValue(data, "count"));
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
	/// Used for the stored form, where every value must be a string. An object written by
	/// createTable and decoded from JSON therefore works, but a raw numeric value throws
	/// InvalidCastException.
	/// </summary>
	public void deserialize (IDictionary<string,object> param)
	{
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
public class Addition
{
	public Addition()
	{
	}
	/// <summary>
	/// Follows the same conversion rules as the Extract dictionary constructor.
	/// </summary>
	public Addition(IDictionary<string,object> data)
	{
		Type = Convert.ToInt64(ModelsHelper.TryGetValue(data, "type"));
		ObjectId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "object_id"));
		Count = Convert.ToInt64(ModelsHelper.TryGetValue(data, "count"));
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
	/// Has the same string-only requirement as Extract.deserialize.
	/// </summary>
	public void deserialize (IDictionary<string,object> param)
	{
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

	/// <summary>
	/// Param is not read; the four TEXT columns declared here match the keys that serialize writes.
	/// </summary>
	protected override void setSchema (List<Schema> Param)
	{
		var schemas = new List<Schema>();
		schemas.Add(new Schema("TEXT", "gasha_id"));
		schemas.Add(new Schema("TEXT", "insert_date"));
		schemas.Add(new Schema("TEXT", "extract"));
		schemas.Add(new Schema("TEXT", "addition"));
		base.setSchema(schemas);
	}
	/// <summary>
	/// For example, one Extract with Type 1, ObjectId 20 and Count 3 becomes a JSON object holding
	/// "1", "20" and "3" inside the extract column. An empty list still writes a JSON array, so
	/// deserialize finds a list.
	/// </summary>
	public override List<Column> serialize ()
	{
		var extract_list = new List<object>();
		foreach (var elm in ExtractList)
		{
			extract_list.Add( elm.createTable() );
		}

		var addition_list = new List<object>();
		foreach (var elm in AdditionList)
		{
			addition_list.Add( elm.createTable() );
		}

		var columns = new List<Column>();
		columns.Add(new Column("gasha_id", GashaId.ToString()));
		columns.Add(new Column("insert_date", InsertDate));
		columns.Add (new Column ("extract",MiniJSON.Json.Serialize(extract_list)));
		columns.Add (new Column ("addition",MiniJSON.Json.Serialize(addition_list)));
		return base.serialize(columns);
	}
	/// <summary>
	/// base.deserialize runs first, and both JSON columns must decode to a list of objects. Each
	/// object is passed as Dictionary&lt;string, object&gt; without copying into a Hashtable; an
	/// entry of another type arrives as null and its deserialize throws.
	/// </summary>
	public override void deserialize(Hashtable param)
	{
		base.deserialize(param);

		GashaId = long.Parse((string)param["gasha_id"]);
		InsertDate = (string)param["insert_date"];
	
		ExtractList = new List<Extract>();
		foreach (var elm in MiniJSON.Json.Deserialize((string)param["extract"]) as List<object>)
		{
			var extract = new Extract();
			extract.deserialize(elm as Dictionary<string, object>);
			ExtractList.Add(extract);
		}
		AdditionList = new List<Addition>();
		foreach (var elm in MiniJSON.Json.Deserialize((string)param["addition"]) as List<object>)
		{
			var addition = new Addition();
			addition.deserialize(elm as Dictionary<string, object>);
			AdditionList.Add(addition);
		}
	}
	/// <summary>
	/// Produces the same content as serialize in dictionary form. The two list loops must stay in
	/// step with those in serialize so the outputs match.
	/// </summary>
	public Dictionary<string,object> createTable ()
	{
		var table = new Dictionary<string,object>();
		List<object> extract_list = new List<object>();
		foreach (var elm in ExtractList)
		{
			extract_list.Add( elm.createTable() );
		}
		List<object> addition_list = new List<object>();
		foreach (var elm in AdditionList)
		{
			addition_list.Add( elm.createTable() );
		}
		table.Add("gasha_id",GashaId.ToString());
		table.Add("insert_date",InsertDate);
		table.Add ("extract",MiniJSON.Json.Serialize(extract_list));
		table.Add ("addition",MiniJSON.Json.Serialize(addition_list));
		return table;
	}
}
}
