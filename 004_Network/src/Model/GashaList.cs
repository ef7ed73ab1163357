/*
 * Holds one gasha entry's counters and settings as nine flat fields and converts them between a
 * dictionary, a row of TEXT columns, and back. createGashaList reads each key through
 * ModelsHelper.TryGetValue and Convert, so numeric values may arrive as numbers or numeric
 * strings. serialize and createTable write every numeric field as decimal text under the same keys
 * in the same order, and deserialize parses them back with long.Parse. There are no nested lists,
 * so an instance from the bare constructor can be serialized directly, with EndDate left null.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;
using ModelsUtil;

namespace Model
{
public class GashaList : ModelBase
{
	
	#region Constants
	public static class Constants
	{
		public const string TableName = "gashaList";
	}
	#endregion
	public GashaList ()
	{
	}

	/// <summary>
	/// Must return the same literal as Constants.TableName.
	/// </summary>
	public override string TableName
	{
		get { return "gashaList" ; }
	}
	public long Id
	{
		get;
		set;
	}
	public long RestCount
	{
		get;
		set;
	}
	/// <summary>
	/// Stored and parsed like the other counters, so any long value round-trips as its decimal
	/// text.
	/// </summary>
	public long NoPayFlg
	{
		get;
		set;
	}
	public long DailyCount
	{
		get;
		set;
	}
	public long TotalCount
	{
		get;
		set;
	}
	public long ExecuteCount
	{
		get;
		set;
	}
	public long UsePoint
	{
		get;
		set;
	}
	public long GashaSaleId
	{
		get;
		set;
	}
	public string EndDate
	{
		get;
		set;
	}
	/// <summary>
	/// A null from the helper becomes 0 for the numeric fields. A fractional value such as 3.6 is
	/// rounded to 4 by Convert.ToInt64.
	/// </summary>
	public static GashaList createGashaList(IDictionary<string,object> param)
	{
		var dbModel = new GashaList();
		
		dbModel.Id = Convert.ToInt64(ModelsHelper.TryGetValue(param, "id"));
		dbModel.RestCount = Convert.ToInt64(ModelsHelper.TryGetValue(param, "rest_count"));
		dbModel.NoPayFlg = Convert.ToInt64(ModelsHelper.TryGetValue(param, "no_pay_flg"));
		dbModel.DailyCount = Convert.ToInt64(ModelsHelper.TryGetValue(param, "daily_count"));
		dbModel.TotalCount = Convert.ToInt64(ModelsHelper.TryGetValue(param, "total_count"));
		dbModel.ExecuteCount = Convert.ToInt64(ModelsHelper.TryGetValue(param, "execute_count"));
		dbModel.UsePoint = Convert.ToInt64(ModelsHelper.TryGetValue(param, "use_point"));
		dbModel.GashaSaleId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "gasha_sale_id"));
		dbModel.EndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "end_date"));
		
		return dbModel;
	}

	/// <summary>
	/// Param is ignored. The nine TEXT columns listed here are the keys that serialize, deserialize
	/// and createTable use, so adding a field means updating all four lists as well as
	/// createGashaList.
	/// </summary>
	protected override void setSchema (List<Schema> Param)
	{
		var schemas = new List<Schema>();
		schemas.Add(new Schema("TEXT", "id"));
		schemas.Add(new Schema("TEXT", "rest_count"));
		schemas.Add(new Schema("TEXT", "no_pay_flg"));
		schemas.Add(new Schema("TEXT", "daily_count"));
		schemas.Add(new Schema("TEXT", "total_count"));
		schemas.Add(new Schema("TEXT", "execute_count"));
		schemas.Add(new Schema("TEXT", "use_point"));
		schemas.Add(new Schema("TEXT", "gasha_sale_id"));
		schemas.Add(new Schema("TEXT", "end_date"));
		base.setSchema(schemas);
	}
	public override List<Column> serialize ()
	{
		var columns = new List<Column>();
		columns.Add(new Column("id", Id.ToString()));
		columns.Add(new Column("rest_count", RestCount.ToString()));
		columns.Add(new Column("no_pay_flg", NoPayFlg.ToString()));
		columns.Add(new Column("daily_count", DailyCount.ToString()));
		columns.Add(new Column("total_count", TotalCount.ToString()));
		columns.Add(new Column("execute_count", ExecuteCount.ToString()));
		columns.Add(new Column("use_point", UsePoint.ToString()));
		columns.Add(new Column("gasha_sale_id", GashaSaleId.ToString()));
		columns.Add(new Column("end_date", EndDate));
		return base.serialize(columns);
	}
	/// <summary>
	/// base.deserialize runs first. Every numeric column must hold decimal text that fits a long:
	/// "12" gives 12, while null, "" or "1.5" makes long.Parse throw.
	/// </summary>
	public override void deserialize(Hashtable param)
	{
		base.deserialize(param);

		Id = long.Parse((string)param["id"]);
		RestCount = long.Parse((string)param["rest_count"]);
		NoPayFlg = long.Parse((string)param["no_pay_flg"]);
		DailyCount = long.Parse((string)param["daily_count"]);
		TotalCount = long.Parse((string)param["total_count"]);
		ExecuteCount = long.Parse((string)param["execute_count"]);
		UsePoint = long.Parse((string)param["use_point"]);
		GashaSaleId = long.Parse((string)param["gasha_sale_id"]);
		EndDate = (string)param["end_date"];
	}
	/// <summary>
	/// Holds the same keys and values as serialize, returned as a dictionary instead of Column
	/// objects.
	/// </summary>
	public Dictionary<string,object> createTable ()
	{
		var table = new Dictionary<string,object>();
		table.Add("id",Id.ToString());
		table.Add("rest_count",RestCount.ToString());
		table.Add("no_pay_flg",NoPayFlg.ToString());
		table.Add("daily_count",DailyCount.ToString());
		table.Add("total_count",TotalCount.ToString());
		table.Add("execute_count",ExecuteCount.ToString());
		table.Add("use_point",UsePoint.ToString());
		table.Add("gasha_sale_id",GashaSaleId.ToString());
		table.Add("end_date",EndDate);
		return table;
	}
}
}
