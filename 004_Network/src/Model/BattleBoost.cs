/*
 * Holds a named rate linked to a quest id. It converts between raw dictionaries, TEXT table
 * columns and string dictionaries, with every value stored as a string. The rate is a double, so
 * it is written with a fixed-point format and read back with double.Parse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using ModelsUtil;
using UnityLibs;

namespace Model
{
	public class BattleBoost : ModelBase
	{
		public static class Constants
		{
			public const string TableName	= "battleBoost";
		}
		
		public BattleBoost(){}


		public override string TableName
		{
			get
			{
				return "battleBoost";
			}
		}
		
		public long Id
		{get ; set ;}
		public string Name
		{get ; set ;}
		public double Rate
		{get ; set ;}
		public long QuestId
		{get ; set ;}
		
		public static Model.BattleBoost createBattleBoost( IDictionary<string, System.Object> param )
		{
			Model.BattleBoost model = new Model.BattleBoost();
			model.Id = Convert.ToInt64(ModelsHelper.TryGetValue(param, "id"));
			model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
			model.Rate = Convert.ToDouble(ModelsHelper.TryGetValue(param, "rate"));
			model.QuestId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "quest_id"));
			return model;
		}

		protected override void setSchema( List<Schema> Param )
		{
			List<Schema> param = new List<Schema>();
			param.Add( new Schema("TEXT", "id") );
			param.Add( new Schema("TEXT", "name") );
			param.Add( new Schema("TEXT", "rate") );
			param.Add( new Schema("TEXT", "quest_id") );
			base.setSchema( param );
		}
		
		public override List<Column> serialize()
		{
			List<Column> param = new List<Column>();
			param.Add( new Column( "id", Id.ToString() ) );
			param.Add( new Column( "name", Name ) );
			// The "f32" format writes the rate in fixed-point with 32 decimal places. For example,
			// 1.5 becomes "1.5" followed by 31 zeros. Both this and double.Parse in deserialize
			// use the current culture, so the decimal separator must agree between write and read.
			param.Add( new Column( "rate", Rate.ToString("f32") ) );
			param.Add( new Column( "quest_id", QuestId.ToString() ) );
			return base.serialize( param );
		}

		public override void deserialize( Hashtable param )
		{
			base.deserialize(param);
			Id = long.Parse((string)param["id"]);
			Name = (string)param["name"];
			// Parses the fixed-point text back to a double; a null or non-numeric column throws.
			Rate = double.Parse((string)param["rate"]);
			QuestId = long.Parse((string)param["quest_id"]);
		}
		
		public Dictionary<string, System.Object> createTable()
		{
			Dictionary<string, System.Object> param = new Dictionary<string, System.Object>();
			param.Add( "id", Id.ToString() );
			param.Add( "name", Name );
			// Uses the same format as serialize, so both outputs hold identical rate strings.
			param.Add( "rate", Rate.ToString("f32") );
			param.Add( "quest_id", QuestId.ToString() );
			return param;
		}
		
	}
}
