/*
 * Stores a shop product row that holds only an id. createShopProduct reads the id from a
 * dictionary through Convert.ToInt64, and serialize and createTable write it as a decimal string
 * under "id". deserialize parses it back with long.Parse. The schema declares this single column
 * as TEXT, with no primary-key attribute.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using System;
using ModelsUtil;
using UnityLibs;

namespace Model {

public class ShopProduct : ModelBase {

public ShopProduct() {
}

public override string TableName {
get {
return "shopProduct";
}
}
public long Id { get; set; }

public static ShopProduct createShopProduct(IDictionary<string, System.Object> param) {
ShopProduct entity = new ShopProduct();
entity.Id = Convert.ToInt64(param.TryGetValue("id"));
return entity;
}

protected override void setSchema (List<Schema> Param) {
List<Schema> SchemaList = new List<Schema>();
SchemaList.Add(new Schema("TEXT", "id"));
base.setSchema(SchemaList);
}

public override List<Column> serialize() {
List<Column> column = new List<Column>();
column.Add(new Column("id", this.Id.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
 return base.serialize(column); }

/// <summary>
/// The stored id must be a numeric string, or the cast or the parse throws.
/// </summary>
public override void deserialize(System.Collections.Hashtable param) {
base.deserialize(param);
this.Id = long.Parse((string)param["id"]);
 return; }

public Dictionary<string, object> createTable() {
Dictionary<string, object> table = new Dictionary<string, object>();
table.Add("id", this.Id.ToString());
return table; }

public static class Constants {
public const string TableName = "shopProduct";
}

}


}
