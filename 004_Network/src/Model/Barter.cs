/*
 * Holds a barter entry made of an id and a list of Material rows, moving it between raw
 * dictionaries, string table columns and string dictionaries. Material has two load paths: its
 * dictionary constructor converts loosely typed values with Convert, while deserialize parses
 * strings produced by createTable. The whole material list is stored as a single JSON string in
 * the "material" column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using ModelsUtil;
using UnityLibs;

namespace Model
{
	public class Barter : ModelBase
	{
		public static class Constants
		{
			public const string TableName	= "barter";
		}
		
		public Barter(){}


		public override string TableName
		{
			get
			{
				return "barter";
			}
		}
		
		public long Id
		{get ; set ;}
		public List<Material> MaterialList
		{get ; set ;}

		/// <summary>
		/// Each value is held as a long and written out as text by createTable.
		/// </summary>
		public class Material
		{
			public Material()
			{
			}
			
			/// <summary>
			/// Used by createBarter on raw data; Convert.ToInt64 takes numbers or numeric strings
			/// alike.
			/// </summary>
			public Material(IDictionary<string , object> data)
			{
				Id = Convert.ToInt64(ModelsHelper.TryGetValue(data, "id"));
				IsNew = Convert.ToInt64(ModelsHelper.TryGetValue(data, "is_new"));
				Rest = Convert.ToInt64(ModelsHelper.TryGetValue(data, "rest"));
				MaxLevel = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_level"));
				MaxHp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_hp"));
				MaxAtk = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_atk"));
				MaxDef = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_def"));
				MaxMdef = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_mdef"));
				MaxSpeed = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_speed"));
			}
		
			public long Id
			{get ; set ;}
			public long IsNew
			{get ; set ;}
			public long Rest
			{get ; set ;}
			public long MaxLevel
			{get ; set ;}
			public long MaxHp
			{get ; set ;}
			public long MaxAtk
			{get ; set ;}
			public long MaxDef
			{get ; set ;}
			public long MaxMdef
			{get ; set ;}
			public long MaxSpeed
			{get ; set ;}
			
			/// <summary>
			/// Used when reading the JSON column back. Every value must already be a numeric
			/// string, as createTable writes it; a boxed number would fail the string cast.
			/// </summary>
			public void deserialize( IDictionary<string, System.Object> param)
			{
				Id = long.Parse((string)param["id"]);
				IsNew = long.Parse((string)param["is_new"]);
				Rest = long.Parse((string)param["rest"]);
				MaxLevel = long.Parse((string)param["max_level"]);
				MaxHp = long.Parse((string)param["max_hp"]);
				MaxAtk = long.Parse((string)param["max_atk"]);
				MaxDef = long.Parse((string)param["max_def"]);
				MaxMdef = long.Parse((string)param["max_mdef"]);
				MaxSpeed = long.Parse((string)param["max_speed"]);
			}
			
			/// <summary>
			/// Writes each field with ToString, so Rest = 3 is stored as "3" and read back by
			/// deserialize as 3.
			/// </summary>
			public Dictionary<string, System.Object> createTable()
			{
				Dictionary<string, System.Object> param = new Dictionary<string, System.Object>();
				param.Add( "id", Id.ToString() );
				param.Add( "is_new", IsNew.ToString() );
				param.Add( "rest", Rest.ToString() );
				param.Add( "max_level", MaxLevel.ToString() );
				param.Add( "max_hp", MaxHp.ToString() );
				param.Add( "max_atk", MaxAtk.ToString() );
				param.Add( "max_def", MaxDef.ToString() );
				param.Add( "max_mdef", MaxMdef.ToString() );
				param.Add( "max_speed", MaxSpeed.ToString() );
				return param;
			}
		}

		
		public static Model.Barter createBarter( IDictionary<string, System.Object> param )
		{
			Model.Barter model = new Model.Barter();
			model.Id = Convert.ToInt64(ModelsHelper.TryGetValue(param, "id"));
			model.MaterialList = new List<Material>();
			// The raw key is "material" while the property is MaterialList. The value must be a
			// List<object>, since a failed as-cast would make the foreach throw.
			foreach( System.Object row in param["material"] as List<object> )
				model.MaterialList.Add( new Material( row as Dictionary<string, System.Object> ) );
			return model;
		}

		/// <summary>
		/// Only two columns exist; the material rows live inside the JSON text of the second
		/// column.
		/// </summary>
		protected override void setSchema( List<Schema> Param )
		{
			List<Schema> param = new List<Schema>();
			param.Add( new Schema("TEXT", "id") );
			param.Add( new Schema("TEXT", "material") );
			base.setSchema( param );
		}
		
		/// <summary>
		/// MaterialList must be set before this call. Each Material is reduced to a dictionary, and
		/// the list is then serialized to one JSON array string.
		/// </summary>
		public override List<Column> serialize()
		{
			List<System.Object> rows = new List<System.Object>();
			foreach (Material row in MaterialList)
				rows.Add( row.createTable() );
			List<Column> param = new List<Column>();
			param.Add( new Column( "id", Id.ToString() ) );
			param.Add( new Column( "material", Json.Serialize(rows) ) );
			return base.serialize( param );
		}

		public override void deserialize( Hashtable param )
		{
			base.deserialize(param);
			Id = long.Parse((string)param["id"]);
			MaterialList = new List<Material>();
			// Parses the JSON array and loads each element through Material.deserialize, mirroring
			// the encoding in serialize.
			foreach( System.Object row in Json.Deserialize((string)param["material"]) as List<object> )
			{
				Material table = new Material();
				table.deserialize( row as Dictionary<string, System.Object> );
				MaterialList.Add( table );
			}
		}
		
		/// <summary>
		/// Gives the same two keys as serialize, with material already JSON-encoded as text.
		/// </summary>
		public Dictionary<string, System.Object> createTable()
		{
			Dictionary<string, System.Object> param = new Dictionary<string, System.Object>();
			List<System.Object> rows = new List<System.Object>();
			foreach (Material row in MaterialList)
				rows.Add( row.createTable() );
			param.Add( "id", Id.ToString() );
			param.Add( "material", Json.Serialize(rows) );
			return param;
		}
		
	}
}
