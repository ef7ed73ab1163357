/*
 * Holds one blocked user's profile, displayed character, equipment, stats and message flags, and
 * moves that data between three shapes: a parsed key-value map that createBlockUser reads, TEXT
 * columns that setSchema declares, serialize writes and deserialize reads back, and a flat string
 * dictionary from createTable. Every method uses the same snake_case key for a given property, so
 * a new column has to be added to all of them. Numbers are stored as decimal strings and parsed
 * back with long.Parse. The party skill list travels as one JSON string built from each skill's
 * createTable output.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model
{
    public class BlockUser : ModelBase
    {
        public BlockUser()
        {
        }

        /// <summary>
        /// Returns the same literal as Constants.TableName, so the instance property and the static
        /// constant name one table and have to be changed together.
        /// </summary>
        public override string TableName { get { return "blockUser"; } }

        public static class Constants
        {
            public const string TableName = "blockUser";
        }

        public long UserId { get; set; }

        public string Name { get; set; }

        public string Introduction { get; set; }

        public long Rank { get; set; }

        public long CharacterId { get; set; }

        public long UserCharacterId { get; set; }

        public long CharacterFormId { get; set; }

        public long UserCharacterFormId { get; set; }

        public long UserCharacterFormLevel { get; set; }

        public long EquipmentId { get; set; }

        public long UserEquipmentId { get; set; }

        public long TitleId { get; set; }

        public long Hp { get; set; }

        public long Atk { get; set; }

        public long Def { get; set; }

        public long Mdef { get; set; }

        public long Speed { get; set; }

        public string SendMessageDate { get; set; }

        /// <summary>
        /// Kept as a long rather than a bool, so it goes through ToString and long.Parse like the
        /// other numeric columns.
        /// </summary>
        public long IsNewMessage { get; set; }

        public string LastAccessDate { get; set; }

        /// <summary>
        /// createBlockUser and deserialize each assign a new list here, but the empty constructor
        /// leaves it null. serialize and createTable iterate it, so it must be set before either is
        /// called.
        /// </summary>
        public List<User.Skill> PartyActiveSkill { get; set; }

        /// <summary>
        /// Builds an instance from a parsed key-value map. Scalar keys go through
        /// ModelsHelper.TryGetValue. If that yields null, Convert.ToInt64 gives 0 and
        /// Convert.ToString gives an empty string. A boxed 42 and the string "42" both convert to
        /// 42L.
        /// </summary>
        public static BlockUser createBlockUser(IDictionary<string, object> param)
        {

            var result = new BlockUser();
            result.UserId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_id"));

            result.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));

            result.Introduction = Convert.ToString(ModelsHelper.TryGetValue(param, "introduction"));

            result.Rank = Convert.ToInt64(ModelsHelper.TryGetValue(param, "rank"));

            result.CharacterId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "character_id"));

            result.UserCharacterId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_character_id"));

            result.CharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "character_form_id"));

            result.UserCharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_character_form_id"));

            result.UserCharacterFormLevel = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_character_form_level"));

            result.EquipmentId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "equipment_id"));

            result.UserEquipmentId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_equipment_id"));

            result.TitleId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "title_id"));

            result.Hp = Convert.ToInt64(ModelsHelper.TryGetValue(param, "hp"));

            result.Atk = Convert.ToInt64(ModelsHelper.TryGetValue(param, "atk"));

            result.Def = Convert.ToInt64(ModelsHelper.TryGetValue(param, "def"));

            result.Mdef = Convert.ToInt64(ModelsHelper.TryGetValue(param, "mdef"));

            result.Speed = Convert.ToInt64(ModelsHelper.TryGetValue(param, "speed"));

            result.SendMessageDate = Convert.ToString(ModelsHelper.TryGetValue(param, "send_message_date"));

            result.IsNewMessage = Convert.ToInt64(ModelsHelper.TryGetValue(param, "is_new_message"));

            result.LastAccessDate = Convert.ToString(ModelsHelper.TryGetValue(param, "last_access_date"));

            // Unlike the scalar keys, party_active_skill is read with the indexer and cast with
            // as. The value has to be a List<object> of Dictionary<string, object> entries, and
            // each entry is passed to the User.Skill constructor. If the cast fails, as yields
            // null and the foreach throws NullReferenceException.
            result.PartyActiveSkill = new List<User.Skill>();
            foreach (var index in param["party_active_skill"] as List<object>)
            {
                result.PartyActiveSkill.Add(new User.Skill(index as Dictionary<string, object>));
            }

            return result;
        }

        /// <summary>
        /// Declares every column as TEXT, in the same order serialize writes them. Unlike
        /// Character, no column here carries the Primary_Key attribute.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var Schema = new List<Schema>();

            Schema.Add(new Schema("TEXT", "user_id"));

            Schema.Add(new Schema("TEXT", "name"));

            Schema.Add(new Schema("TEXT", "introduction"));

            Schema.Add(new Schema("TEXT", "rank"));

            Schema.Add(new Schema("TEXT", "character_id"));

            Schema.Add(new Schema("TEXT", "user_character_id"));

            Schema.Add(new Schema("TEXT", "character_form_id"));

            Schema.Add(new Schema("TEXT", "user_character_form_id"));

            Schema.Add(new Schema("TEXT", "user_character_form_level"));

            Schema.Add(new Schema("TEXT", "equipment_id"));

            Schema.Add(new Schema("TEXT", "user_equipment_id"));

            Schema.Add(new Schema("TEXT", "title_id"));

            Schema.Add(new Schema("TEXT", "hp"));

            Schema.Add(new Schema("TEXT", "atk"));

            Schema.Add(new Schema("TEXT", "def"));

            Schema.Add(new Schema("TEXT", "mdef"));

            Schema.Add(new Schema("TEXT", "speed"));

            Schema.Add(new Schema("TEXT", "send_message_date"));

            Schema.Add(new Schema("TEXT", "is_new_message"));
            
            Schema.Add(new Schema("TEXT", "last_access_date"));
        
            // The whole skill list occupies this single TEXT column as JSON text.
            Schema.Add(new Schema("TEXT", "party_active_skill"));
        
            base.setSchema(Schema);
        }

        /// <summary>
        /// Converts the instance into column/value pairs for storage. Numbers are written with
        /// ToString, so Rank 15 becomes "15". Strings go in unchanged, so a null Name stays null.
        /// </summary>
        public override List<Column> serialize()
        {
            // Each skill is first reduced to its createTable dictionary so that MiniJSON
            // serializes the list as plain maps.
            var serializedPartyActiveSkill = new List<object>();
            foreach (var index in PartyActiveSkill)
            {
                serializedPartyActiveSkill.Add(index.createTable());
            }

            var columns = new List<Column>();
            columns.Add(new Column("user_id", UserId.ToString()));

            columns.Add(new Column("name", Name));

            columns.Add(new Column("introduction", Introduction));

            columns.Add(new Column("rank", Rank.ToString()));

            columns.Add(new Column("character_id", CharacterId.ToString()));

            columns.Add(new Column("user_character_id", UserCharacterId.ToString()));

            columns.Add(new Column("character_form_id", CharacterFormId.ToString()));

            columns.Add(new Column("user_character_form_id", UserCharacterFormId.ToString()));

            columns.Add(new Column("user_character_form_level", UserCharacterFormLevel.ToString()));

            columns.Add(new Column("equipment_id", EquipmentId.ToString()));

            columns.Add(new Column("user_equipment_id", UserEquipmentId.ToString()));

            columns.Add(new Column("title_id", TitleId.ToString()));

            columns.Add(new Column("hp", Hp.ToString()));

            columns.Add(new Column("atk", Atk.ToString()));

            columns.Add(new Column("def", Def.ToString()));

            columns.Add(new Column("mdef", Mdef.ToString()));

            columns.Add(new Column("speed", Speed.ToString()));

            columns.Add(new Column("send_message_date", SendMessageDate));

            columns.Add(new Column("is_new_message", IsNewMessage.ToString()));
       
            columns.Add(new Column("last_access_date", LastAccessDate));
                        
            // Produces a JSON array string of the skill maps. An empty list gives "[]", which
            // deserialize turns back into an empty list.
            columns.Add(new Column("party_active_skill", MiniJSON.Json.Serialize(serializedPartyActiveSkill)));
    
            return base.serialize(columns);
        }

        /// <summary>
        /// Restores fields from a stored row whose values are strings, calling base.deserialize
        /// first. Each numeric column is cast to string and parsed. A missing column gives null
        /// from the Hashtable, which makes long.Parse throw ArgumentNullException, and non-numeric
        /// text throws FormatException.
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
        {
            base.deserialize(param);
            
            UserId = long.Parse((string)param["user_id"]);

            Name = (string)param["name"];

            Introduction = (string)param["introduction"];

            Rank = long.Parse((string)param["rank"]);

            CharacterId = long.Parse((string)param["character_id"]);

            UserCharacterId = long.Parse((string)param["user_character_id"]);

            CharacterFormId = long.Parse((string)param["character_form_id"]);

            UserCharacterFormId = long.Parse((string)param["user_character_form_id"]);

            UserCharacterFormLevel = long.Parse((string)param["user_character_form_level"]);

            EquipmentId = long.Parse((string)param["equipment_id"]);

            UserEquipmentId = long.Parse((string)param["user_equipment_id"]);

            TitleId = long.Parse((string)param["title_id"]);

            Hp = long.Parse((string)param["hp"]);

            Atk = long.Parse((string)param["atk"]);

            Def = long.Parse((string)param["def"]);

            Mdef = long.Parse((string)param["mdef"]);

            Speed = long.Parse((string)param["speed"]);

            SendMessageDate = (string)param["send_message_date"];

            IsNewMessage = long.Parse((string)param["is_new_message"]);    
     
            LastAccessDate = (string)param["last_access_date"];
         
            // A fresh list replaces any previous one, so repeated deserialize calls do not
            // accumulate skills.
            PartyActiveSkill = new List<User.Skill>();
            
            // Reverses serialize: the JSON text is parsed into a List<object> of
            // Dictionary<string, object> entries, and each entry becomes a User.Skill through its
            // own deserialize.
            foreach (var index in MiniJSON.Json.Deserialize((string)param["party_active_skill"]) as List<object>)
             {
                var model = new User.Skill();
                model.deserialize(index as Dictionary<string, object>);
                
                PartyActiveSkill.Add(model);
             }

        }

                                 
        /// <summary>
        /// Returns the same keys and string values as serialize, but as a Dictionary instead of
        /// Column objects and without going through base.serialize. Dictionary.Add throws on a
        /// repeated key, so every key here has to stay distinct.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var resultParam = new Dictionary<string, object>();
            var serializedPartyActiveSkill = new List<object>();
            foreach (var index in PartyActiveSkill)
            {
                serializedPartyActiveSkill.Add(index.createTable());
            }

            resultParam.Add("user_id", UserId.ToString());

            resultParam.Add("name", Name);

            resultParam.Add("introduction", Introduction);

            resultParam.Add("rank", Rank.ToString());

            resultParam.Add("character_id", CharacterId.ToString());

            resultParam.Add("user_character_id", UserCharacterId.ToString());

            resultParam.Add("character_form_id", CharacterFormId.ToString());

            resultParam.Add("user_character_form_id", UserCharacterFormId.ToString());

            resultParam.Add("user_character_form_level", UserCharacterFormLevel.ToString());

            resultParam.Add("equipment_id", EquipmentId.ToString());

            resultParam.Add("user_equipment_id", UserEquipmentId.ToString());

            resultParam.Add("title_id", TitleId.ToString());

            resultParam.Add("hp", Hp.ToString());

            resultParam.Add("atk", Atk.ToString());

            resultParam.Add("def", Def.ToString());

            resultParam.Add("mdef", Mdef.ToString());

            resultParam.Add("speed", Speed.ToString());

            resultParam.Add("send_message_date", SendMessageDate);

            resultParam.Add("is_new_message", IsNewMessage.ToString());
            
            resultParam.Add("last_access_date", LastAccessDate);
        
            // The skills go in as a JSON string, not as a list, matching the stored column.
            resultParam.Add("party_active_skill", MiniJSON.Json.Serialize(serializedPartyActiveSkill));
            return resultParam;
        }
    }
}
