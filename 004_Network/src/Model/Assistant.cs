/*
 * Converts one assistant record between three shapes. createAssistant reads a loosely typed
 * dictionary. serialize and deserialize write and read string columns for the "assistant" table.
 * createTable returns a dictionary of strings. Every field is kept as TEXT, so numbers go out
 * through ToString and come back through long.Parse, and each key name must match across
 * setSchema, serialize, deserialize and createTable. The party skill list is nested: each
 * User.Skill becomes a dictionary, and the whole list is stored as one JSON string column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using ModelsUtil;
using UnityLibs;

namespace Model
{
	public class Assistant : ModelBase
	{
		/// <summary>
		/// Holds the table name as a compile-time constant, so callers can name the table without
		/// creating an instance.
		/// </summary>
		public static class Constants
		{
			public const string TableName	= "assistant";
		}
		
		public Assistant(){}


		/// <summary>
		/// Returns the same literal as Constants.TableName; if one is changed, the other has to
		/// change with it.
		/// </summary>
		public override string TableName
		{
			get
			{
				return "assistant";
			}
		}
		
		public long UserId
		{get ; set ;}
		public string Name
		{get ; set ;}
		public long Rank
		{get ; set ;}
		public long Level
		{get ; set ;}
		public long Hp
		{get ; set ;}
		public long Atk
		{get ; set ;}
		public long Def
		{get ; set ;}
		public long Mdef
		{get ; set ;}
		public long Speed
		{get ; set ;}
		public long CharacterId
		{get ; set ;}
		public long UserCharacterId
		{get ; set ;}
		public long CharacterFormId
		{get ; set ;}
		public long UserCharacterFormId
		{get ; set ;}
		public long EquipmentId
		{get ; set ;}
		public long UserEquipmentId
		{get ; set ;}
		public long TitleId
		{get ; set ;}
		public long ArenaRankId
		{get ; set ;}
		/// <summary>
		/// Kept as the raw string from the source data and never parsed as a date, so it
		/// round-trips unchanged.
		/// </summary>
		public string LastAccessDate
		{get ; set ;}
		public long Relation
		{get ; set ;}
		public long DummyUserFlg
		{get ; set ;}
		/// <summary>
		/// Must be non-null before serialize or createTable is called, because both loop over it
		/// without a null check.
		/// </summary>
		public List<User.Skill> PartyActiveSkill
		{get ; set ;}
		
		/// <summary>
		/// Builds a model from raw data whose values need not be strings: Convert.ToInt64 accepts
		/// boxed numbers as well as numeric text, so a value of 1200 or "1200" both give Hp = 1200.
		/// </summary>
		public static Model.Assistant createAssistant( IDictionary<string, System.Object> param )
		{
			Model.Assistant model = new Model.Assistant();
			model.UserId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_id"));
			model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
			model.Rank = Convert.ToInt64(ModelsHelper.TryGetValue(param, "rank"));
			model.Level = Convert.ToInt64(ModelsHelper.TryGetValue(param, "level"));
			model.Hp = Convert.ToInt64(ModelsHelper.TryGetValue(param, "hp"));
			model.Atk = Convert.ToInt64(ModelsHelper.TryGetValue(param, "atk"));
			model.Def = Convert.ToInt64(ModelsHelper.TryGetValue(param, "def"));
			model.Mdef = Convert.ToInt64(ModelsHelper.TryGetValue(param, "mdef"));
			model.Speed = Convert.ToInt64(ModelsHelper.TryGetValue(param, "speed"));
			model.CharacterId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "character_id"));
			model.UserCharacterId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_character_id"));
			model.CharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "character_form_id"));
			model.UserCharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_character_form_id"));
			model.EquipmentId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "equipment_id"));
			model.UserEquipmentId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_equipment_id"));
			model.TitleId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "title_id"));
			model.ArenaRankId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "arena_rank_id"));
			model.LastAccessDate = Convert.ToString(ModelsHelper.TryGetValue(param, "last_access_date"));
			model.Relation = Convert.ToInt64(ModelsHelper.TryGetValue(param, "relation"));
			model.DummyUserFlg = Convert.ToInt64(ModelsHelper.TryGetValue(param, "dummy_user_flg"));
			model.PartyActiveSkill = new List<User.Skill>();
			// Unlike the scalar fields, this key is read with the indexer rather than
			// ModelsHelper.TryGetValue. Its value must be a List<object>, because a failed as-cast
			// gives null and the foreach would then throw. An empty list gives an empty
			// PartyActiveSkill.
			foreach( System.Object row in param["party_active_skill"] as List<object> )
				model.PartyActiveSkill.Add( new User.Skill( row as Dictionary<string, System.Object> ) );
			return model;
		}

		/// <summary>
		/// Declares every column as TEXT in the same order that serialize emits them, with user_id
		/// as the only primary key.
		/// </summary>
		protected override void setSchema( List<Schema> Param )
		{
			List<Schema> param = new List<Schema>();
			param.Add( new Schema("TEXT", "user_id", Schema.Attribute.Primary_Key) );
			param.Add( new Schema("TEXT", "name") );
			param.Add( new Schema("TEXT", "rank") );
			param.Add( new Schema("TEXT", "level") );
			param.Add( new Schema("TEXT", "hp") );
			param.Add( new Schema("TEXT", "atk") );
			param.Add( new Schema("TEXT", "def") );
			param.Add( new Schema("TEXT", "mdef") );
			param.Add( new Schema("TEXT", "speed") );
			param.Add( new Schema("TEXT", "character_id") );
			param.Add( new Schema("TEXT", "user_character_id") );
			param.Add( new Schema("TEXT", "character_form_id") );
			param.Add( new Schema("TEXT", "user_character_form_id") );
			param.Add( new Schema("TEXT", "equipment_id") );
			param.Add( new Schema("TEXT", "user_equipment_id") );
			param.Add( new Schema("TEXT", "title_id") );
			param.Add( new Schema("TEXT", "arena_rank_id") );
			param.Add( new Schema("TEXT", "last_access_date") );
			param.Add( new Schema("TEXT", "relation") );
			param.Add( new Schema("TEXT", "dummy_user_flg") );
			param.Add( new Schema("TEXT", "party_active_skill") );
			base.setSchema( param );
		}
		
		/// <summary>
		/// Each skill is first turned into a dictionary by its own createTable, so the list can be
		/// written as a single JSON array. For example, two skills become one string of the form
		/// "[{...},{...}]" under party_active_skill.
		/// </summary>
		public override List<Column> serialize()
		{
			List<System.Object> rows = new List<System.Object>();
			foreach (User.Skill row in PartyActiveSkill)
				rows.Add( row.createTable() );
			List<Column> param = new List<Column>();
			param.Add( new Column( "user_id", UserId.ToString() ) );
			param.Add( new Column( "name", Name ) );
			param.Add( new Column( "rank", Rank.ToString() ) );
			param.Add( new Column( "level", Level.ToString() ) );
			param.Add( new Column( "hp", Hp.ToString() ) );
			param.Add( new Column( "atk", Atk.ToString() ) );
			param.Add( new Column( "def", Def.ToString() ) );
			param.Add( new Column( "mdef", Mdef.ToString() ) );
			param.Add( new Column( "speed", Speed.ToString() ) );
			param.Add( new Column( "character_id", CharacterId.ToString() ) );
			param.Add( new Column( "user_character_id", UserCharacterId.ToString() ) );
			param.Add( new Column( "character_form_id", CharacterFormId.ToString() ) );
			param.Add( new Column( "user_character_form_id", UserCharacterFormId.ToString() ) );
			param.Add( new Column( "equipment_id", EquipmentId.ToString() ) );
			param.Add( new Column( "user_equipment_id", UserEquipmentId.ToString() ) );
			param.Add( new Column( "title_id", TitleId.ToString() ) );
			param.Add( new Column( "arena_rank_id", ArenaRankId.ToString() ) );
			param.Add( new Column( "last_access_date", LastAccessDate ) );
			param.Add( new Column( "relation", Relation.ToString() ) );
			param.Add( new Column( "dummy_user_flg", DummyUserFlg.ToString() ) );
			param.Add( new Column( "party_active_skill", Json.Serialize(rows) ) );
			// The column list is handed to the base class, which produces the final result from
			// these name/value pairs.
			return base.serialize( param );
		}

		public override void deserialize( Hashtable param )
		{
			// The base class reads its share of the row first; the lines below then parse each
			// column.
			base.deserialize(param);
			// Every column must be a string holding a valid integer. A null makes long.Parse throw
			// ArgumentNullException, and text such as "abc" throws FormatException.
			UserId = long.Parse((string)param["user_id"]);
			Name = (string)param["name"];
			Rank = long.Parse((string)param["rank"]);
			Level = long.Parse((string)param["level"]);
			Hp = long.Parse((string)param["hp"]);
			Atk = long.Parse((string)param["atk"]);
			Def = long.Parse((string)param["def"]);
			Mdef = long.Parse((string)param["mdef"]);
			Speed = long.Parse((string)param["speed"]);
			CharacterId = long.Parse((string)param["character_id"]);
			UserCharacterId = long.Parse((string)param["user_character_id"]);
			CharacterFormId = long.Parse((string)param["character_form_id"]);
			UserCharacterFormId = long.Parse((string)param["user_character_form_id"]);
			EquipmentId = long.Parse((string)param["equipment_id"]);
			UserEquipmentId = long.Parse((string)param["user_equipment_id"]);
			TitleId = long.Parse((string)param["title_id"]);
			ArenaRankId = long.Parse((string)param["arena_rank_id"]);
			LastAccessDate = (string)param["last_access_date"];
			Relation = long.Parse((string)param["relation"]);
			DummyUserFlg = long.Parse((string)param["dummy_user_flg"]);
			PartyActiveSkill = new List<User.Skill>();
			// Reverses serialize: the JSON text is parsed back into a list of dictionaries, and
			// each one is loaded into a fresh User.Skill through deserialize rather than through
			// the dictionary constructor used by createAssistant.
			foreach( System.Object row in Json.Deserialize((string)param["party_active_skill"]) as List<object> )
			{
				User.Skill table = new User.Skill();
				table.deserialize( row as Dictionary<string, System.Object> );
				PartyActiveSkill.Add( table );
			}
		}
		
		/// <summary>
		/// Produces the same keys and string values as serialize, but as a plain dictionary. Its
		/// output therefore has the string form that deserialize expects, with party_active_skill
		/// already JSON-encoded.
		/// </summary>
		public Dictionary<string, System.Object> createTable()
		{
			Dictionary<string, System.Object> param = new Dictionary<string, System.Object>();
			List<System.Object> rows = new List<System.Object>();
			foreach (User.Skill row in PartyActiveSkill)
				rows.Add( row.createTable() );
			param.Add( "user_id", UserId.ToString() );
			param.Add( "name", Name );
			param.Add( "rank", Rank.ToString() );
			param.Add( "level", Level.ToString() );
			param.Add( "hp", Hp.ToString() );
			param.Add( "atk", Atk.ToString() );
			param.Add( "def", Def.ToString() );
			param.Add( "mdef", Mdef.ToString() );
			param.Add( "speed", Speed.ToString() );
			param.Add( "character_id", CharacterId.ToString() );
			param.Add( "user_character_id", UserCharacterId.ToString() );
			param.Add( "character_form_id", CharacterFormId.ToString() );
			param.Add( "user_character_form_id", UserCharacterFormId.ToString() );
			param.Add( "equipment_id", EquipmentId.ToString() );
			param.Add( "user_equipment_id", UserEquipmentId.ToString() );
			param.Add( "title_id", TitleId.ToString() );
			param.Add( "arena_rank_id", ArenaRankId.ToString() );
			param.Add( "last_access_date", LastAccessDate );
			param.Add( "relation", Relation.ToString() );
			param.Add( "dummy_user_flg", DummyUserFlg.ToString() );
			param.Add( "party_active_skill", Json.Serialize(rows) );
			return param;
		}
		
	}
}
