/*
 * Holds one character's level, experience, combat stats, friendship values and fitting id. It
 * converts that data between a parsed key-value map (createCharacter), TEXT columns for storage
 * (setSchema, serialize, deserialize) and a flat string dictionary (createTable). Each property
 * keeps the same snake_case key in all five places. Numbers are written with ToString and read
 * back with long.Parse. There is no nested list, so every value fits in one scalar column.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model
{
    public class Character : ModelBase
    {
		public Character()
        {
        }

        /// <summary>
        /// Returns the same literal as Constants.TableName, so both names refer to one table and
        /// have to be changed together.
        /// </summary>
        public override string TableName { get { return "character"; } }

        public static class Constants
        {
            public const string TableName = "character";
        }

		/// <summary>
		/// Id and CharacterId are separate values, and the schema makes character_id, not id, the
		/// primary key.
		/// </summary>
		public long Id { get; set; }

        public long CharacterId { get; set; }

        public long Level { get; set; }

        public long MaxLevel { get; set; }

        public long Exp { get; set; }

        public long Hp { get; set; }

        public long Sp { get; set; }

        public long Atk { get; set; }

        public long Def { get; set; }

        public long BreakAtk { get; set; }

        public long BreakDef { get; set; }

        public long AttributeAtk { get; set; }

        public long AttributeDef { get; set; }

        public long AbnormalResistance { get; set; }

        public long FriendlyLevel { get; set; }

        public long FriendlyExp { get; set; }

        public long UserFittingId { get; set; }

		   /// <summary>
		   /// Builds an instance from a parsed map, passing each key through
		   /// ModelsHelper.TryGetValue and Convert.ToInt64. A null lookup result becomes 0, and a
		   /// boxed or string number such as "30" becomes 30L. Keys that are absent from the map
		   /// are not checked here beyond that conversion.
		   /// </summary>
		   public static Character createCharacter(IDictionary<string, object> param)
        {
		 
       		var result = new Character();
            result.Id = Convert.ToInt64(ModelsHelper.TryGetValue(param, "id"));

            result.CharacterId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "character_id"));

            result.Level = Convert.ToInt64(ModelsHelper.TryGetValue(param, "level"));

            result.MaxLevel = Convert.ToInt64(ModelsHelper.TryGetValue(param, "max_level"));

            result.Exp = Convert.ToInt64(ModelsHelper.TryGetValue(param, "exp"));

            result.Hp = Convert.ToInt64(ModelsHelper.TryGetValue(param, "hp"));

            result.Sp = Convert.ToInt64(ModelsHelper.TryGetValue(param, "sp"));

            result.Atk = Convert.ToInt64(ModelsHelper.TryGetValue(param, "atk"));

            result.Def = Convert.ToInt64(ModelsHelper.TryGetValue(param, "def"));

            result.BreakAtk = Convert.ToInt64(ModelsHelper.TryGetValue(param, "break_atk"));

            result.BreakDef = Convert.ToInt64(ModelsHelper.TryGetValue(param, "break_def"));

            result.AttributeAtk = Convert.ToInt64(ModelsHelper.TryGetValue(param, "attribute_atk"));

            result.AttributeDef = Convert.ToInt64(ModelsHelper.TryGetValue(param, "attribute_def"));

            result.AbnormalResistance = Convert.ToInt64(ModelsHelper.TryGetValue(param, "abnormal_resistance"));

            result.FriendlyLevel = Convert.ToInt64(ModelsHelper.TryGetValue(param, "friendly_level"));

            result.FriendlyExp = Convert.ToInt64(ModelsHelper.TryGetValue(param, "friendly_exp"));

            result.UserFittingId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_fitting_id"));
	
 			return result;
        }
	
          /// <summary>
          /// Declares all seventeen properties as TEXT columns, in the same order that serialize,
          /// deserialize and createTable use.
          /// </summary>
          protected override void setSchema(List<Schema> Param)
        {	
			var Schema = new List<Schema>();

            Schema.Add(new Schema("TEXT", "id"));

            // character_id carries the Primary_Key attribute, so stored rows are identified by the
            // character id rather than by id.
            Schema.Add(new Schema("TEXT", "character_id", UnityLibs.Schema.Attribute.Primary_Key));
            
            Schema.Add(new Schema("TEXT", "level"));

            Schema.Add(new Schema("TEXT", "max_level"));

            Schema.Add(new Schema("TEXT", "exp"));

            Schema.Add(new Schema("TEXT", "hp"));

            Schema.Add(new Schema("TEXT", "sp"));

            Schema.Add(new Schema("TEXT", "atk"));

            Schema.Add(new Schema("TEXT", "def"));

            Schema.Add(new Schema("TEXT", "break_atk"));

            Schema.Add(new Schema("TEXT", "break_def"));

            Schema.Add(new Schema("TEXT", "attribute_atk"));

            Schema.Add(new Schema("TEXT", "attribute_def"));

            Schema.Add(new Schema("TEXT", "abnormal_resistance"));

            Schema.Add(new Schema("TEXT", "friendly_level"));

            Schema.Add(new Schema("TEXT", "friendly_exp"));

            Schema.Add(new Schema("TEXT", "user_fitting_id"));
			
			base.setSchema(Schema);
        }

        /// <summary>
        /// Writes every property as a decimal string in schema order. For example, Level 12 becomes
        /// "12", and deserialize parses it back to 12.
        /// </summary>
        public override List<Column> serialize()
        {
			       
			var columns = new List<Column>();			

			columns.Add(new Column("id", Id.ToString()));

			columns.Add(new Column("character_id", CharacterId.ToString()));

			columns.Add(new Column("level", Level.ToString()));

			columns.Add(new Column("max_level", MaxLevel.ToString()));

			columns.Add(new Column("exp", Exp.ToString()));

			columns.Add(new Column("hp", Hp.ToString()));

			columns.Add(new Column("sp", Sp.ToString()));

			columns.Add(new Column("atk", Atk.ToString()));

			columns.Add(new Column("def", Def.ToString()));

			columns.Add(new Column("break_atk", BreakAtk.ToString()));

			columns.Add(new Column("break_def", BreakDef.ToString()));

			columns.Add(new Column("attribute_atk", AttributeAtk.ToString()));

			columns.Add(new Column("attribute_def", AttributeDef.ToString()));

			columns.Add(new Column("abnormal_resistance", AbnormalResistance.ToString()));

			columns.Add(new Column("friendly_level", FriendlyLevel.ToString()));

			columns.Add(new Column("friendly_exp", FriendlyExp.ToString()));

			columns.Add(new Column("user_fitting_id", UserFittingId.ToString()));
			
      		return base.serialize(columns);			
        }

        /// <summary>
        /// Reads each column back with long.Parse after base.deserialize. Every column must be
        /// present and numeric: a null value throws ArgumentNullException, and text like "abc"
        /// throws FormatException.
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
        {
            base.deserialize(param);
                     
			Id = long.Parse((string)param["id"]);
			      
			CharacterId = long.Parse((string)param["character_id"]);
			      
			Level = long.Parse((string)param["level"]);
			      
			MaxLevel = long.Parse((string)param["max_level"]);
			      
			Exp = long.Parse((string)param["exp"]);
			      
			Hp = long.Parse((string)param["hp"]);
			      
			Sp = long.Parse((string)param["sp"]);
			      
			Atk = long.Parse((string)param["atk"]);
			      
			Def = long.Parse((string)param["def"]);
			      
			BreakAtk = long.Parse((string)param["break_atk"]);
			      
			BreakDef = long.Parse((string)param["break_def"]);
			      
			AttributeAtk = long.Parse((string)param["attribute_atk"]);
			      
			AttributeDef = long.Parse((string)param["attribute_def"]);
			      
			AbnormalResistance = long.Parse((string)param["abnormal_resistance"]);
			      
			FriendlyLevel = long.Parse((string)param["friendly_level"]);
			      
			FriendlyExp = long.Parse((string)param["friendly_exp"]);
			      
			UserFittingId = long.Parse((string)param["user_fitting_id"]);
			  
		}					
			 /// <summary>
			 /// Mirrors serialize as a Dictionary for callers that need plain key-value data,
			 /// without calling the base class. Each key is added once, and a repeated key would
			 /// make Add throw.
			 /// </summary>
			 public Dictionary<string, object> createTable()
        {
            var resultParam = new Dictionary<string, object>();					

			resultParam.Add("id", Id.ToString());

			resultParam.Add("character_id", CharacterId.ToString());

			resultParam.Add("level", Level.ToString());

			resultParam.Add("max_level", MaxLevel.ToString());

			resultParam.Add("exp", Exp.ToString());

			resultParam.Add("hp", Hp.ToString());

			resultParam.Add("sp", Sp.ToString());

			resultParam.Add("atk", Atk.ToString());

			resultParam.Add("def", Def.ToString());

			resultParam.Add("break_atk", BreakAtk.ToString());

			resultParam.Add("break_def", BreakDef.ToString());

			resultParam.Add("attribute_atk", AttributeAtk.ToString());

			resultParam.Add("attribute_def", AttributeDef.ToString());

			resultParam.Add("abnormal_resistance", AbnormalResistance.ToString());

			resultParam.Add("friendly_level", FriendlyLevel.ToString());

			resultParam.Add("friendly_exp", FriendlyExp.ToString());

			resultParam.Add("user_fitting_id", UserFittingId.ToString());
						
				
			return resultParam;
		}	
		

    }
}
