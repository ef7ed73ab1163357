/*
 * Stores a town find entry: an id, a material id and an appear_date kept as text. createTownFind
 * reads these from a dictionary. serialize and createTable write the ids as decimal strings and
 * the date unchanged, and deserialize parses the ids back with long.Parse. All three columns are
 * TEXT under the same names.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using System;
using ModelsUtil;
using UnityLibs;

namespace Model {

public class TownFind : ModelBase {

public TownFind() {
}

public override string TableName {
get {
return "townFind";
}
}
public long Id { get; set; }

public long TownFindMaterialId { get; set; }

public string AppearDate { get; set; }

/// <summary>
/// A null id value becomes 0, and a null appear_date becomes an empty string through
/// Convert.ToString.
/// </summary>
public static TownFind createTownFind(IDictionary<string, System.Object> param) {
TownFind entity = new TownFind();
entity.Id = Convert.ToInt64(param.TryGetValue("id"));
entity.TownFindMaterialId = Convert.ToInt64(param.TryGetValue("town_find_material_id"));
entity.AppearDate = Convert.ToString(param.TryGetValue("appear_date"));
return entity;
}

protected override void setSchema (List<Schema> Param) {
List<Schema> SchemaList = new List<Schema>();
SchemaList.Add(new Schema("TEXT", "id"));
SchemaList.Add(new Schema("TEXT", "town_find_material_id"));
SchemaList.Add(new Schema("TEXT", "appear_date"));
base.setSchema(SchemaList);
}

public override List<Column> serialize() {
List<Column> column = new List<Column>();
column.Add(new Column("id", this.Id.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("town_find_material_id", this.TownFindMaterialId.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("appear_date", this.AppearDate,Column.ConditionType.None,Column.ConjuctionType.None));
 return base.serialize(column); }

/// <summary>
/// Both id columns must hold numeric strings, or long.Parse throws. appear_date is copied as it was
/// stored.
/// </summary>
public override void deserialize(System.Collections.Hashtable param) {
base.deserialize(param);
this.Id = long.Parse((string)param["id"]);
this.TownFindMaterialId = long.Parse((string)param["town_find_material_id"]);
this.AppearDate = (string)param["appear_date"];
 return; }

public Dictionary<string, object> createTable() {
Dictionary<string, object> table = new Dictionary<string, object>();
table.Add("id", this.Id.ToString());
table.Add("town_find_material_id", this.TownFindMaterialId.ToString());
table.Add("appear_date", this.AppearDate);
return table; }

public static class Constants {
public const string TableName = "townFind";
}

}


}
