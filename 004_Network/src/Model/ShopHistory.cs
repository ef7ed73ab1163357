/*
 * Stores one shop history entry: eight long fields and the insert_date text. createShopHistory
 * reads them from a dictionary. serialize and createTable write every value as a string under the
 * same snake_case names that setSchema declares, and deserialize parses them back. The names are
 * matched only as literal strings in four places, so adding or renaming a field means changing all
 * four methods together.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using System;
using ModelsUtil;
using UnityLibs;

namespace Model {

public class ShopHistory : ModelBase {

public ShopHistory() {
}

public override string TableName {
get {
return "shopHistory";
}
}

	
	public long Type { get; set; }

	
	public long ShopCurrencyId { get; set; }

	
	public long ShopProductId { get; set; }

	
	public long GashaId { get; set; }

	
	public long Pay { get; set; }

	
	public long FreePay { get; set; }

	
	public long BeforeCount { get; set; }

	
	public long AfterCount { get; set; }

	
	public string InsertDate { get; set; }

/// <summary>
/// Numeric fields pass through Convert.ToInt64, so a null value becomes 0 and a string such as
/// "300" becomes 300. insert_date stays text, and a null value becomes an empty string through
/// Convert.ToString.
/// </summary>
public static ShopHistory createShopHistory(IDictionary<string, System.Object> param) {
ShopHistory entity = new ShopHistory();
entity.Type = Convert.ToInt64(param.TryGetValue("type"));
entity.ShopCurrencyId = Convert.ToInt64(param.TryGetValue("shop_currency_id"));
entity.ShopProductId = Convert.ToInt64(param.TryGetValue("shop_product_id"));
entity.GashaId = Convert.ToInt64(param.TryGetValue("gasha_id"));
entity.Pay = Convert.ToInt64(param.TryGetValue("pay"));
entity.FreePay = Convert.ToInt64(param.TryGetValue("free_pay"));
entity.BeforeCount = Convert.ToInt64(param.TryGetValue("before_count"));
entity.AfterCount = Convert.ToInt64(param.TryGetValue("after_count"));
entity.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
return entity;
}

/// <summary>
/// Nine TEXT columns, none carrying the primary-key attribute. The Param argument is not used.
/// </summary>
protected override void setSchema (List<Schema> Param) {
List<Schema> SchemaList = new List<Schema>();
SchemaList.Add(new Schema("TEXT", "type"));
SchemaList.Add(new Schema("TEXT", "shop_currency_id"));
SchemaList.Add(new Schema("TEXT", "shop_product_id"));
SchemaList.Add(new Schema("TEXT", "gasha_id"));
SchemaList.Add(new Schema("TEXT", "pay"));
SchemaList.Add(new Schema("TEXT", "free_pay"));
SchemaList.Add(new Schema("TEXT", "before_count"));
SchemaList.Add(new Schema("TEXT", "after_count"));
SchemaList.Add(new Schema("TEXT", "insert_date"));
base.setSchema(SchemaList);
}

public override List<Column> serialize() {
List<Column> column = new List<Column>();
column.Add(new Column("type", this.Type.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("shop_currency_id", this.ShopCurrencyId.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("shop_product_id", this.ShopProductId.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("gasha_id", this.GashaId.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("pay", this.Pay.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("free_pay", this.FreePay.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("before_count", this.BeforeCount.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("after_count", this.AfterCount.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
// InsertDate is passed as is, without the ToString conversion the numeric fields get.
column.Add(new Column("insert_date", this.InsertDate,Column.ConditionType.None,Column.ConjuctionType.None));
 return base.serialize(column); }

/// <summary>
/// Each numeric column must hold a decimal string in the long range, or long.Parse throws.
/// insert_date is copied as a string, so its format is whatever was stored.
/// </summary>
public override void deserialize(System.Collections.Hashtable param) {
base.deserialize(param);
this.Type = long.Parse((string)param["type"]);
this.ShopCurrencyId = long.Parse((string)param["shop_currency_id"]);
this.ShopProductId = long.Parse((string)param["shop_product_id"]);
this.GashaId = long.Parse((string)param["gasha_id"]);
this.Pay = long.Parse((string)param["pay"]);
this.FreePay = long.Parse((string)param["free_pay"]);
this.BeforeCount = long.Parse((string)param["before_count"]);
this.AfterCount = long.Parse((string)param["after_count"]);
this.InsertDate = (string)param["insert_date"];
 return; }

public Dictionary<string, object> createTable() {
Dictionary<string, object> table = new Dictionary<string, object>();
table.Add("type", this.Type.ToString());
table.Add("shop_currency_id", this.ShopCurrencyId.ToString());
table.Add("shop_product_id", this.ShopProductId.ToString());
table.Add("gasha_id", this.GashaId.ToString());
table.Add("pay", this.Pay.ToString());
table.Add("free_pay", this.FreePay.ToString());
table.Add("before_count", this.BeforeCount.ToString());
table.Add("after_count", this.AfterCount.ToString());
// If InsertDate is null, the table entry is null rather than a string.
table.Add("insert_date", this.InsertDate);
return table; }

public static class Constants {
public const string TableName = "shopHistory";
}

}


}
