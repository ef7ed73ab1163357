/*
 * Holds one prize entry made of four integer fields: type, object id, count and prize type. It
 * converts between a raw dictionary through createBattlePrize, TEXT table columns through
 * serialize and deserialize, and a string dictionary through createTable. Each number goes out
 * through ToString and comes back through long.Parse, so the column names must match across all
 * four methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using ModelsUtil;
using UnityLibs;

namespace Model
{
	public class BattlePrize : ModelBase
	{
		public static class Constants
		{
			public const string TableName	= "battlePrize";
		}
		
		public BattlePrize(){}


		/// <summary>
		/// Returns Constants.TableName, keeping the property and the constant on one value.
		/// </summary>
		public override string TableName
		{
			get
			{
				return Constants.TableName;
			}
		}
		
		/// <summary>
		/// Inside this class, the name Type refers to this property rather than System.Type.
		/// </summary>
		public long Type
		{get ; set ;}
		public long ObjectId
		{get ; set ;}
		public long Count
		{get ; set ;}
		public long PrizeType
		{get ; set ;}
		
		/// <summary>
		/// Convert.ToInt64 lets each value arrive as a number or as numeric text; count "5" and 5
		/// both give Count = 5.
		/// </summary>
		public static Model.BattlePrize createBattlePrize( IDictionary<string, System.Object> param )
		{
			Model.BattlePrize model = new Model.BattlePrize();
			model.Type = Convert.ToInt64(ModelsHelper.TryGetValue(param, "type"));
			model.ObjectId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "object_id"));
			model.Count = Convert.ToInt64(ModelsHelper.TryGetValue(param, "count"));
			model.PrizeType = Convert.ToInt64(ModelsHelper.TryGetValue(param, "prize_type"));
			return model;
		}

		/// <summary>
		/// No column here carries Schema.Attribute.Primary_Key, unlike user_id in Assistant.
		/// </summary>
		protected override void setSchema( List<Schema> Param )
		{
			List<Schema> param = new List<Schema>();
			param.Add( new Schema("TEXT", "type") );
			param.Add( new Schema("TEXT", "object_id") );
			param.Add( new Schema("TEXT", "count") );
			param.Add( new Schema("TEXT", "prize_type") );
			base.setSchema( param );
		}
		
		public override List<Column> serialize()
		{
			List<Column> param = new List<Column>();
			param.Add( new Column( "type", Type.ToString() ) );
			param.Add( new Column( "object_id", ObjectId.ToString() ) );
			param.Add( new Column( "count", Count.ToString() ) );
			param.Add( new Column( "prize_type", PrizeType.ToString() ) );
			return base.serialize( param );
		}

		public override void deserialize( Hashtable param )
		{
			base.deserialize(param);
			// Each column must be a string holding an integer. The cast and long.Parse throw on
			// anything else, including a missing value.
			Type = long.Parse((string)param["type"]);
			ObjectId = long.Parse((string)param["object_id"]);
			Count = long.Parse((string)param["count"]);
			PrizeType = long.Parse((string)param["prize_type"]);
		}
		
		/// <summary>
		/// Same keys and string values as serialize, so its output can be read back by deserialize.
		/// </summary>
		public Dictionary<string, System.Object> createTable()
		{
			Dictionary<string, System.Object> param = new Dictionary<string, System.Object>();
			param.Add( "type", Type.ToString() );
			param.Add( "object_id", ObjectId.ToString() );
			param.Add( "count", Count.ToString() );
			param.Add( "prize_type", PrizeType.ToString() );
			return param;
		}
		
	}
}
