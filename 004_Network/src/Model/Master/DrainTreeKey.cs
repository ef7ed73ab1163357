/*
 * Holds one row of the drain_tree_key master table as six string properties and moves it between
 * several forms. createDrainTreeKey builds a new instance from a loosely typed dictionary, and
 * deserialize fills an existing instance from a Hashtable. serialize turns the properties back
 * into a Column list, and createTable turns them into a plain dictionary. setSchema declares the
 * same six TEXT columns to the base class. Every one of these paths spells out the same
 * column-name strings, so a column added or renamed in one place must be changed in all five to
 * stay in step.
 */
using UnityLibs;
using System;
using System.Collections.Generic;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
   public class DrainTreeKey : ModelBaseForMaster
   {
		public DrainTreeKey(){ }
		public override string TableName {get { return "drain_tree_key";}}
       	public string Id { get; set; }
       	public string Name { get; set; }
       	/// <summary>
       	/// DrainTreeList is kept as one raw string, and nothing in this class splits or parses it.
       	/// </summary>
       	public string DrainTreeList { get; set; }
       	public string DeleteFlg { get; set; }
       	public string InsertDate { get; set; }
       	public string UpdateDate { get; set; }
   		/// <summary>
   		/// Each value goes through Convert.ToString, so a non-string value such as a boxed number 7
   		/// becomes "7", and a null lookup result becomes an empty string rather than null.
   		/// </summary>
   		public static DrainTreeKey createDrainTreeKey(IDictionary<string, object> param)
   		{
   			DrainTreeKey instance      = new DrainTreeKey();
   			instance.Id                = System.Convert.ToString(param.TryGetValue("id"));
   			instance.Name              = System.Convert.ToString(param.TryGetValue("name"));
   			instance.DrainTreeList     = System.Convert.ToString(param.TryGetValue("drain_tree_list"));
   			instance.DeleteFlg         = System.Convert.ToString(param.TryGetValue("delete_flg"));
   			instance.InsertDate        = System.Convert.ToString(param.TryGetValue("insert_date"));
   			instance.UpdateDate        = System.Convert.ToString(param.TryGetValue("update_date"));
   			return instance;
   		}
	    protected override void setSchema(List<Schema> Param)
	    {
	        List<Schema>  params2 = new List<Schema>();
   			// Only id carries Primary_Key; every other column is declared with an empty attribute
   			// array.
   			params2.Add(new Schema("TEXT","id",new UnityLibs.Schema.Attribute[]{Schema.Attribute.Primary_Key}));
   			params2.Add(new Schema("TEXT","name",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","drain_tree_list",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","delete_flg",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","insert_date",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","update_date",new UnityLibs.Schema.Attribute[]{}));
		 	base.setSchema(params2);
	    }

	    public override List<Column> serialize()
	    {
	        List<Column>  params2 = new List<Column>();
			params2.Add(new Column("id",Id,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("name",Name,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("drain_tree_list",DrainTreeList,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("delete_flg",DeleteFlg,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("insert_date",InsertDate,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("update_date",UpdateDate,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
		 	return base.serialize(params2);
	    }

	    /// <summary>
	    /// base.deserialize runs first, then each property is overwritten by a direct (string)
	    /// cast. A missing key leaves the property null, and a value that is not a string throws
	    /// InvalidCastException.
	    /// </summary>
	    public override void deserialize(Hashtable param)
	    {
		 	base.deserialize(param);
   			Id                = (string)param["id"];
   			Name              = (string)param["name"];
   			DrainTreeList     = (string)param["drain_tree_list"];
   			DeleteFlg         = (string)param["delete_flg"];
   			InsertDate        = (string)param["insert_date"];
   			UpdateDate        = (string)param["update_date"];
	    }
	    public static class Constants
   	    {
            /// <summary>
            /// Must stay equal to the TableName property; it lets callers name the table without
            /// creating an instance.
            /// </summary>
            public const string TableName        = "drain_tree_key";
	    }
	    /// <summary>
	    /// Dictionary.Add throws on a repeated key, so the six column names used here must stay
	    /// distinct.
	    /// </summary>
	    public Dictionary<string, object> createTable()
	    {
	        Dictionary<string, object> param1 = new Dictionary<string, object>();
   			param1.Add("id",Id);
   			param1.Add("name",Name);
   			param1.Add("drain_tree_list",DrainTreeList);
   			param1.Add("delete_flg",DeleteFlg);
   			param1.Add("insert_date",InsertDate);
   			param1.Add("update_date",UpdateDate);
            return param1;
	    }
   }}
