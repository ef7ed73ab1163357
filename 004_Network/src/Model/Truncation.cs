using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using System;
using ModelsUtil;
using UnityLibs;

namespace Model {

/// <summary>
/// Stores a truncation entry with three long fields: type, object_id and count. createTruncation
/// reads them from a dictionary through Convert.ToInt64. serialize and createTable write each one
/// as a decimal string under the same names, and deserialize parses them back with long.Parse. All
/// columns are TEXT, and none is declared as a key.
/// </summary>
public class Truncation : ModelBase {

public Truncation() {
}

public override string TableName {
get {
return "truncation";
}
}

	
	public long Type { get; set; }

	
	public long ObjectId { get; set; }

	
	public long Count { get; set; }

/// <summary>
/// Convert.ToInt64 turns a null value into 0 and a numeric string such as "5" into 5.
/// </summary>
public static Truncation createTruncation(IDictionary<string, System.Object> param) {
Truncation entity = new Truncation();
entity.Type = Convert.ToInt64(param.TryGetValue("type"));
entity.ObjectId = Convert.ToInt64(param.TryGetValue("object_id"));
entity.Count = Convert.ToInt64(param.TryGetValue("count"));
return entity;
}

protected override void setSchema (List<Schema> Param) {
List<Schema> SchemaList = new List<Schema>();
SchemaList.Add(new Schema("TEXT", "type"));
SchemaList.Add(new Schema("TEXT", "object_id"));
SchemaList.Add(new Schema("TEXT", "count"));
base.setSchema(SchemaList);
}

public override List<Column> serialize() {
List<Column> column = new List<Column>();
column.Add(new Column("type", this.Type.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("object_id", this.ObjectId.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("count", this.Count.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
 return base.serialize(column); }

/// <summary>
/// Each of the three columns must hold a numeric string in the long range, or long.Parse throws.
/// </summary>
public override void deserialize(System.Collections.Hashtable param) {
base.deserialize(param);
this.Type = long.Parse((string)param["type"]);
this.ObjectId = long.Parse((string)param["object_id"]);
this.Count = long.Parse((string)param["count"]);
 return; }

public Dictionary<string, object> createTable() {
Dictionary<string, object> table = new Dictionary<string, object>();
table.Add("type", this.Type.ToString());
table.Add("object_id", this.ObjectId.ToString());
table.Add("count", this.Count.ToString());
return table; }

public static class Constants {
public const string TableName = "truncation";
}

}


}
