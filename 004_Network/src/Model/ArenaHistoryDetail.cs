/*
 * Holds one arena history record as seven lists of nested entries and moves it between three
 * shapes. createArenaHistoryDetail builds it from a raw payload whose keys hold arrays of
 * dictionaries, reading each value loosely through Convert. serialize and createTable flatten each
 * list into dictionaries of strings through the nested createTable methods, then store the whole
 * list as one MiniJSON text under its key, matching the seven TEXT columns setSchema declares.
 * deserialize reverses that stored form, decoding each text and parsing numbers with long.Parse,
 * so it accepts only what createTable produced, not the raw payload. Lists nested inside Party and
 * Character are themselves JSON text inside that text.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model
{
    public class ArenaHistoryDetail : ModelBase
    {
        /// <summary>
        /// Storage name for this model. It is the same literal as Constants.TableName at the end of
        /// the class, so a rename has to change both.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "arenaHistoryDetail";                
            }
        }

        /// <summary>
        /// Builds a record from a raw payload. All seven keys must be present and each must hold a
        /// List&lt;object&gt;. With a Dictionary a missing key throws KeyNotFoundException, and a
        /// value of another type becomes null under 'as', so its foreach throws
        /// NullReferenceException. An empty array gives an empty list. Elements go to each type's
        /// loose constructor, not to deserialize, because those constructors accept boxed numbers
        /// as well as numeric strings.
        /// </summary>
        public static ArenaHistoryDetail createArenaHistoryDetail(IDictionary<string, object> param)
        {
            var model = new ArenaHistoryDetail();
            // Each list is allocated before its loop, so even an empty array leaves a non-null
            // list that serialize and createTable can iterate.
            model.CharacterFormList = new List<CharacterForm>();
            foreach(object data in param["character_form"] as List<object>)
            {
                    // An element that is not a Dictionary<string, object> reaches the constructor
                    // as null.
                    model.CharacterFormList.Add(new CharacterForm(data as Dictionary<string, object>));
            }
            model.EquipmentList = new List<Equipment>();
            foreach(object data in param["equipment"] as List<object>)
            {
                    model.EquipmentList.Add(new Equipment(data as Dictionary<string, object>));
            }
            model.PlayerModelList = new List<PlayerModel>();
            foreach(object data in param["player_model"] as List<object>)
            {
                    model.PlayerModelList.Add(new PlayerModel(data as Dictionary<string, object>));
            }
            model.PartyList = new List<Party>();
            foreach(object data in param["party"] as List<object>)
            {
                    // Party's constructor also indexes its own 'character' key and expects a
                    // List<object> there, so every party element needs that nested array as well.
                    model.PartyList.Add(new Party(data as Dictionary<string, object>));
            }
            model.CharacterList = new List<Character>();
            foreach(object data in param["character"] as List<object>)
            {
                    // Here Character means ArenaHistoryDetail.Character, whose constructor
                    // requires a 'form' array. It is not Party.Character, which has only a
                    // position and a form id.
                    model.CharacterList.Add(new Character(data as Dictionary<string, object>));
            }
            model.SkillList = new List<Skill>();
            foreach(object data in param["skill"] as List<object>)
            {
                    model.SkillList.Add(new Skill(data as Dictionary<string, object>));
            }
            model.PlayerList = new List<Player>();
            foreach(object data in param["player"] as List<object>)
            {
                    model.PlayerList.Add(new Player(data as Dictionary<string, object>));
            }
            return model;
        }


        /// <summary>
        /// The seven lists are plain settable properties with no default value. An instance made
        /// with new leaves them null, and serialize or createTable would then throw at their first
        /// foreach. Build through createArenaHistoryDetail or deserialize, or assign every list,
        /// before encoding.
        /// </summary>
        public List<CharacterForm> CharacterFormList { get; set; }
        public List<Equipment> EquipmentList { get; set; }
        public List<PlayerModel> PlayerModelList { get; set; }
        public List<Party> PartyList { get; set; }
        public List<Character> CharacterList { get; set; }
        public List<Skill> SkillList { get; set; }
        public List<Player> PlayerList { get; set; }
        /// <summary>
        /// Declares the stored layout as seven TEXT columns, named exactly like the keys serialize
        /// writes and deserialize reads, in the same order. Each column holds one JSON array as
        /// text. Adding a list means adding its column here and its key in serialize, deserialize,
        /// createTable and createArenaHistoryDetail.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var list = new List<Schema>();
            list.Add(new Schema("TEXT", "character_form"));
            list.Add(new Schema("TEXT", "equipment"));
            list.Add(new Schema("TEXT", "player_model"));
            list.Add(new Schema("TEXT", "party"));
            list.Add(new Schema("TEXT", "character"));
            list.Add(new Schema("TEXT", "skill"));
            list.Add(new Schema("TEXT", "player"));
            base.setSchema(list);
        }

        /// <summary>
        /// Turns each list into a list of string-valued dictionaries through the element
        /// createTable and encodes it with MiniJSON.Json.Serialize. The seven named columns then go
        /// to base.serialize. For example, one Skill with Id 5 and Level 3 becomes the skill column
        /// text [{"id":"5",...,"level":"3",...}], with the numbers quoted because createTable
        /// writes them with ToString.
        /// </summary>
        public override List<Column> serialize()
        {
            var characterForms = new List<object>();
            foreach(var d in CharacterFormList)
            {
                characterForms.Add(d.createTable());
            }
            var equipments = new List<object>();
            foreach(var d in EquipmentList)
            {
                equipments.Add(d.createTable());
            }
            var playerModels = new List<object>();
            foreach(var d in PlayerModelList)
            {
                playerModels.Add(d.createTable());
            }
            var parties = new List<object>();
            foreach(var d in PartyList)
            {
                parties.Add(d.createTable());
            }
            var characters = new List<object>();
            foreach(var d in CharacterList)
            {
                characters.Add(d.createTable());
            }
            var skills = new List<object>();
            foreach(var d in SkillList)
            {
                skills.Add(d.createTable());
            }
            var players = new List<object>();
            foreach(var d in PlayerList)
            {
                players.Add(d.createTable());
            }
            // Column names must match setSchema and the keys deserialize reads. Each list built
            // above becomes exactly one JSON text.
            var columns = new List<Column>();
            columns.Add(new Column("character_form", MiniJSON.Json.Serialize(characterForms)));
            columns.Add(new Column("equipment", MiniJSON.Json.Serialize(equipments)));
            columns.Add(new Column("player_model", MiniJSON.Json.Serialize(playerModels)));
            columns.Add(new Column("party", MiniJSON.Json.Serialize(parties)));
            columns.Add(new Column("character", MiniJSON.Json.Serialize(characters)));
            columns.Add(new Column("skill", MiniJSON.Json.Serialize(skills)));
            columns.Add(new Column("player", MiniJSON.Json.Serialize(players)));
            return base.serialize(columns);
        }
        /// <summary>
        /// Restores a record from the stored columns. base.deserialize sees the same table first,
        /// and then each list column is read here as a string, decoded by MiniJSON and rebuilt
        /// through the element deserialize methods. A non-string value fails the (string) cast. A
        /// missing key reads as null from the Hashtable, and a null or non-array decode leaves 'as'
        /// with null, so the foreach throws. Each list is replaced, never appended to.
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
        {
            base.deserialize(param);
            CharacterFormList = new List<CharacterForm>();
            // The element dictionaries come from text that createTable wrote, so their values are
            // strings. CharacterForm.deserialize relies on that when it casts and parses each one.
            foreach(var data in MiniJSON.Json.Deserialize((string)param["character_form"]) as List<object>)
            {
                    var d = new CharacterForm();
                    d.deserialize(data as Dictionary<string, object>);
                    CharacterFormList.Add(d);
            }            EquipmentList = new List<Equipment>();
            foreach(var data in MiniJSON.Json.Deserialize((string)param["equipment"]) as List<object>)
            {
                    var d = new Equipment();
                    d.deserialize(data as Dictionary<string, object>);
                    EquipmentList.Add(d);
            }            PlayerModelList = new List<PlayerModel>();
            foreach(var data in MiniJSON.Json.Deserialize((string)param["player_model"]) as List<object>)
            {
                    var d = new PlayerModel();
                    d.deserialize(data as Dictionary<string, object>);
                    PlayerModelList.Add(d);
            }            PartyList = new List<Party>();
            // Party entries carry their slot list as a nested JSON string, which Party.deserialize
            // decodes a second time.
            foreach(var data in MiniJSON.Json.Deserialize((string)param["party"]) as List<object>)
            {
                    var d = new Party();
                    d.deserialize(data as Dictionary<string, object>);
                    PartyList.Add(d);
            }            CharacterList = new List<Character>();
            // Each Character likewise decodes its own 'form' JSON string inside its deserialize.
            foreach(var data in MiniJSON.Json.Deserialize((string)param["character"]) as List<object>)
            {
                    var d = new Character();
                    d.deserialize(data as Dictionary<string, object>);
                    CharacterList.Add(d);
            }            SkillList = new List<Skill>();
            foreach(var data in MiniJSON.Json.Deserialize((string)param["skill"]) as List<object>)
            {
                    var d = new Skill();
                    d.deserialize(data as Dictionary<string, object>);
                    SkillList.Add(d);
            }            PlayerList = new List<Player>();
            foreach(var data in MiniJSON.Json.Deserialize((string)param["player"]) as List<object>)
            {
                    var d = new Player();
                    d.deserialize(data as Dictionary<string, object>);
                    PlayerList.Add(d);
            }        }

        /// <summary>
        /// Builds the same seven JSON texts as serialize but returns them in a dictionary keyed by
        /// column name instead of handing Column objects to the base class. The two methods encode
        /// identically, so a change to one list's encoding must be made in both. Dictionary.Add
        /// throws on a repeated key, and each key here is added once.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var table = new Dictionary<string, object>();
            var characterForms = new List<object>();
            foreach(var d in CharacterFormList)
            {
                characterForms.Add(d.createTable());
            }
            var equipments = new List<object>();
            foreach(var d in EquipmentList)
            {
                equipments.Add(d.createTable());
            }
            var playerModels = new List<object>();
            foreach(var d in PlayerModelList)
            {
                playerModels.Add(d.createTable());
            }
            var parties = new List<object>();
            foreach(var d in PartyList)
            {
                parties.Add(d.createTable());
            }
            var characters = new List<object>();
            foreach(var d in CharacterList)
            {
                characters.Add(d.createTable());
            }
            var skills = new List<object>();
            foreach(var d in SkillList)
            {
                skills.Add(d.createTable());
            }
            var players = new List<object>();
            foreach(var d in PlayerList)
            {
                players.Add(d.createTable());
            }
            // The values are JSON strings, not lists, so this table has the shape deserialize
            // reads, not the shape createArenaHistoryDetail reads.
            table.Add("character_form", MiniJSON.Json.Serialize(characterForms));
            table.Add("equipment", MiniJSON.Json.Serialize(equipments));
            table.Add("player_model", MiniJSON.Json.Serialize(playerModels));
            table.Add("party", MiniJSON.Json.Serialize(parties));
            table.Add("character", MiniJSON.Json.Serialize(characters));
            table.Add("skill", MiniJSON.Json.Serialize(skills));
            table.Add("player", MiniJSON.Json.Serialize(players));
            return table;
        }

        /// <summary>
        /// One character form entry with stats, equipment slot ids and two text fields. Like every
        /// nested type here it has three paths: the dictionary constructor for raw data,
        /// deserialize for the all-string stored form, and createTable to produce that form.
        /// </summary>
        public class CharacterForm
        {
            public CharacterForm()
            {
            }
            /// <summary>
            /// Reads through TryGetValue and Convert, so a value may be a boxed number or a numeric
            /// string. Convert.ToInt64 rounds a double to the nearest integer, with halves going to
            /// even, so 2.5 gives 2. If the lookup yields null, Convert.ToInt64 gives 0 and
            /// Convert.ToString gives an empty string.
            /// </summary>
            public CharacterForm(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(data.TryGetValue("id"));
                this.UserCharacterId = Convert.ToInt64(data.TryGetValue("user_character_id"));
                this.CharacterFormId = Convert.ToInt64(data.TryGetValue("character_form_id"));
                this.Level = Convert.ToInt64(data.TryGetValue("level"));
                this.MaxLevel = Convert.ToInt64(data.TryGetValue("max_level"));
                this.LimitBreakCount = Convert.ToInt64(data.TryGetValue("limit_break_count"));
                this.OldLimitBreakCount = Convert.ToInt64(data.TryGetValue("old_limit_break_count"));
                this.Exp = Convert.ToInt64(data.TryGetValue("exp"));
                this.Hp = Convert.ToInt64(data.TryGetValue("hp"));
                this.Atk = Convert.ToInt64(data.TryGetValue("atk"));
                this.Def = Convert.ToInt64(data.TryGetValue("def"));
                this.Mdef = Convert.ToInt64(data.TryGetValue("mdef"));
                this.Speed = Convert.ToInt64(data.TryGetValue("speed"));
                this.WeaponId = Convert.ToInt64(data.TryGetValue("weapon_id"));
                this.TopArmorId = Convert.ToInt64(data.TryGetValue("top_armor_id"));
                this.BottomArmorId = Convert.ToInt64(data.TryGetValue("bottom_armor_id"));
                this.HeadArmorId = Convert.ToInt64(data.TryGetValue("head_armor_id"));
                this.BackArmorId = Convert.ToInt64(data.TryGetValue("back_armor_id"));
                // DisplayPattern and InsertDate are kept as text. The date is not parsed.
                this.DisplayPattern = Convert.ToString(data.TryGetValue("display_pattern"));
                this.KeepFlg = Convert.ToInt64(data.TryGetValue("keep_flg"));
                this.InsertDate = Convert.ToString(data.TryGetValue("insert_date"));
            }
            public long Id { get; set; }
            public long UserCharacterId { get; set; }
            public long CharacterFormId { get; set; }
            public long Level { get; set; }
            public long MaxLevel { get; set; }
            public long LimitBreakCount { get; set; }
            public long OldLimitBreakCount { get; set; }
            public long Exp { get; set; }
            public long Hp { get; set; }
            public long Atk { get; set; }
            public long Def { get; set; }
            public long Mdef { get; set; }
            public long Speed { get; set; }
            public long WeaponId { get; set; }
            public long TopArmorId { get; set; }
            public long BottomArmorId { get; set; }
            public long HeadArmorId { get; set; }
            public long BackArmorId { get; set; }
            public string DisplayPattern { get; set; }
            public long KeepFlg { get; set; }
            public string InsertDate { get; set; }

            /// <summary>
            /// Strict inverse of createTable. Every key must exist and hold a string, and each
            /// numeric one must parse as a whole number, or the cast or long.Parse throws. For
            /// example, "120" gives Atk 120, while a boxed 120 from a raw payload fails the
            /// (string) cast; raw data therefore has to go through the constructor.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.Id = long.Parse((string)param["id"]);
                this.UserCharacterId = long.Parse((string)param["user_character_id"]);
                this.CharacterFormId = long.Parse((string)param["character_form_id"]);
                this.Level = long.Parse((string)param["level"]);
                this.MaxLevel = long.Parse((string)param["max_level"]);
                this.LimitBreakCount = long.Parse((string)param["limit_break_count"]);
                this.OldLimitBreakCount = long.Parse((string)param["old_limit_break_count"]);
                this.Exp = long.Parse((string)param["exp"]);
                this.Hp = long.Parse((string)param["hp"]);
                this.Atk = long.Parse((string)param["atk"]);
                this.Def = long.Parse((string)param["def"]);
                this.Mdef = long.Parse((string)param["mdef"]);
                this.Speed = long.Parse((string)param["speed"]);
                this.WeaponId = long.Parse((string)param["weapon_id"]);
                this.TopArmorId = long.Parse((string)param["top_armor_id"]);
                this.BottomArmorId = long.Parse((string)param["bottom_armor_id"]);
                this.HeadArmorId = long.Parse((string)param["head_armor_id"]);
                this.BackArmorId = long.Parse((string)param["back_armor_id"]);
                // The two text fields are cast without parsing, so a stored null comes back as
                // null rather than as an empty string.
                this.DisplayPattern = (string)param["display_pattern"];
                this.KeepFlg = long.Parse((string)param["keep_flg"]);
                this.InsertDate = (string)param["insert_date"];

            }
            /// <summary>
            /// Writes every number with ToString so the whole entry is strings, the form
            /// deserialize expects. A Level of 45 becomes "45". The text fields are stored as they
            /// are, including null.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var d = new Dictionary<string, object>();
                d.Add("id", Id.ToString());
                d.Add("user_character_id", UserCharacterId.ToString());
                d.Add("character_form_id", CharacterFormId.ToString());
                d.Add("level", Level.ToString());
                d.Add("max_level", MaxLevel.ToString());
                d.Add("limit_break_count", LimitBreakCount.ToString());
                d.Add("old_limit_break_count", OldLimitBreakCount.ToString());
                d.Add("exp", Exp.ToString());
                d.Add("hp", Hp.ToString());
                d.Add("atk", Atk.ToString());
                d.Add("def", Def.ToString());
                d.Add("mdef", Mdef.ToString());
                d.Add("speed", Speed.ToString());
                d.Add("weapon_id", WeaponId.ToString());
                d.Add("top_armor_id", TopArmorId.ToString());
                d.Add("bottom_armor_id", BottomArmorId.ToString());
                d.Add("head_armor_id", HeadArmorId.ToString());
                d.Add("back_armor_id", BackArmorId.ToString());
                d.Add("display_pattern", DisplayPattern);
                d.Add("keep_flg", KeepFlg.ToString());
                d.Add("insert_date", InsertDate);
                return d;
            }
        }

        /// <summary>
        /// Equipment entry with stats, fitting values and an option level. It uses the same
        /// three-path layout as CharacterForm, with FirstFittingDate and InsertDate kept as text.
        /// </summary>
        public class Equipment
        {
            public Equipment()
            {
            }
            /// <summary>
            /// Uses the same loose Convert-based reading as CharacterForm. The 14 keys read here
            /// are the same 14 that deserialize and createTable use.
            /// </summary>
            public Equipment(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(data.TryGetValue("id"));
                this.EquipmentId = Convert.ToInt64(data.TryGetValue("equipment_id"));
                this.Exp = Convert.ToInt64(data.TryGetValue("exp"));
                this.Level = Convert.ToInt64(data.TryGetValue("level"));
                this.Hp = Convert.ToInt64(data.TryGetValue("hp"));
                this.Atk = Convert.ToInt64(data.TryGetValue("atk"));
                this.Def = Convert.ToInt64(data.TryGetValue("def"));
                this.Mdef = Convert.ToInt64(data.TryGetValue("mdef"));
                this.Speed = Convert.ToInt64(data.TryGetValue("speed"));
                this.FirstFittingDate = Convert.ToString(data.TryGetValue("first_fitting_date"));
                this.FittingFlg = Convert.ToInt64(data.TryGetValue("fitting_flg"));
                this.KeepFlg = Convert.ToInt64(data.TryGetValue("keep_flg"));
                this.OptionLevel = Convert.ToInt64(data.TryGetValue("option_level"));
                this.InsertDate = Convert.ToString(data.TryGetValue("insert_date"));
            }
            public long Id { get; set; }
            public long EquipmentId { get; set; }
            public long Exp { get; set; }
            public long Level { get; set; }
            public long Hp { get; set; }
            public long Atk { get; set; }
            public long Def { get; set; }
            public long Mdef { get; set; }
            public long Speed { get; set; }
            public string FirstFittingDate { get; set; }
            public long FittingFlg { get; set; }
            public long KeepFlg { get; set; }
            public long OptionLevel { get; set; }
            public string InsertDate { get; set; }

            /// <summary>
            /// Expects all 14 keys as strings. The twelve numeric ones go through long.Parse, and
            /// the two date fields are copied as text.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.Id = long.Parse((string)param["id"]);
                this.EquipmentId = long.Parse((string)param["equipment_id"]);
                this.Exp = long.Parse((string)param["exp"]);
                this.Level = long.Parse((string)param["level"]);
                this.Hp = long.Parse((string)param["hp"]);
                this.Atk = long.Parse((string)param["atk"]);
                this.Def = long.Parse((string)param["def"]);
                this.Mdef = long.Parse((string)param["mdef"]);
                this.Speed = long.Parse((string)param["speed"]);
                this.FirstFittingDate = (string)param["first_fitting_date"];
                this.FittingFlg = long.Parse((string)param["fitting_flg"]);
                this.KeepFlg = long.Parse((string)param["keep_flg"]);
                this.OptionLevel = long.Parse((string)param["option_level"]);
                this.InsertDate = (string)param["insert_date"];

            }
            /// <summary>
            /// Key names match the constructor, so the raw entry and the stored entry share field
            /// names even though their value types differ.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var d = new Dictionary<string, object>();
                d.Add("id", Id.ToString());
                d.Add("equipment_id", EquipmentId.ToString());
                d.Add("exp", Exp.ToString());
                d.Add("level", Level.ToString());
                d.Add("hp", Hp.ToString());
                d.Add("atk", Atk.ToString());
                d.Add("def", Def.ToString());
                d.Add("mdef", Mdef.ToString());
                d.Add("speed", Speed.ToString());
                d.Add("first_fitting_date", FirstFittingDate);
                d.Add("fitting_flg", FittingFlg.ToString());
                d.Add("keep_flg", KeepFlg.ToString());
                d.Add("option_level", OptionLevel.ToString());
                d.Add("insert_date", InsertDate);
                return d;
            }
        }

        /// <summary>
        /// Holds 17 numeric fields plus the text field DisplayPattern. It uses the same
        /// constructor, deserialize and createTable pattern as the other entry types.
        /// </summary>
        public class PlayerModel
        {
            public PlayerModel()
            {
            }
            public PlayerModel(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(data.TryGetValue("id"));
                this.BaseType = Convert.ToInt64(data.TryGetValue("base_type"));
                this.CharacterFormId = Convert.ToInt64(data.TryGetValue("character_form_id"));
                this.BodySize = Convert.ToInt64(data.TryGetValue("body_size"));
                this.BustSize = Convert.ToInt64(data.TryGetValue("bust_size"));
                this.HairColor = Convert.ToInt64(data.TryGetValue("hair_color"));
                this.SkinColor = Convert.ToInt64(data.TryGetValue("skin_color"));
                this.EyeColor = Convert.ToInt64(data.TryGetValue("eye_color"));
                this.PatternColor = Convert.ToInt64(data.TryGetValue("pattern_color"));
                this.HairModelId = Convert.ToInt64(data.TryGetValue("hair_model_id"));
                this.FaceModelId = Convert.ToInt64(data.TryGetValue("face_model_id"));
                this.PatternTextureId = Convert.ToInt64(data.TryGetValue("pattern_texture_id"));
                this.WeaponId = Convert.ToInt64(data.TryGetValue("weapon_id"));
                this.TopArmorId = Convert.ToInt64(data.TryGetValue("top_armor_id"));
                this.BottomArmorId = Convert.ToInt64(data.TryGetValue("bottom_armor_id"));
                this.HeadArmorId = Convert.ToInt64(data.TryGetValue("head_armor_id"));
                this.BackArmorId = Convert.ToInt64(data.TryGetValue("back_armor_id"));
                this.DisplayPattern = Convert.ToString(data.TryGetValue("display_pattern"));
            }
            public long Id { get; set; }
            public long BaseType { get; set; }
            public long CharacterFormId { get; set; }
            public long BodySize { get; set; }
            public long BustSize { get; set; }
            public long HairColor { get; set; }
            public long SkinColor { get; set; }
            public long EyeColor { get; set; }
            public long PatternColor { get; set; }
            public long HairModelId { get; set; }
            public long FaceModelId { get; set; }
            public long PatternTextureId { get; set; }
            public long WeaponId { get; set; }
            public long TopArmorId { get; set; }
            public long BottomArmorId { get; set; }
            public long HeadArmorId { get; set; }
            public long BackArmorId { get; set; }
            public string DisplayPattern { get; set; }

            /// <summary>
            /// Requires all 18 keys as strings. The 17 numeric ones are parsed as long, and
            /// DisplayPattern is kept as it is.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.Id = long.Parse((string)param["id"]);
                this.BaseType = long.Parse((string)param["base_type"]);
                this.CharacterFormId = long.Parse((string)param["character_form_id"]);
                this.BodySize = long.Parse((string)param["body_size"]);
                this.BustSize = long.Parse((string)param["bust_size"]);
                this.HairColor = long.Parse((string)param["hair_color"]);
                this.SkinColor = long.Parse((string)param["skin_color"]);
                this.EyeColor = long.Parse((string)param["eye_color"]);
                this.PatternColor = long.Parse((string)param["pattern_color"]);
                this.HairModelId = long.Parse((string)param["hair_model_id"]);
                this.FaceModelId = long.Parse((string)param["face_model_id"]);
                this.PatternTextureId = long.Parse((string)param["pattern_texture_id"]);
                this.WeaponId = long.Parse((string)param["weapon_id"]);
                this.TopArmorId = long.Parse((string)param["top_armor_id"]);
                this.BottomArmorId = long.Parse((string)param["bottom_armor_id"]);
                this.HeadArmorId = long.Parse((string)param["head_armor_id"]);
                this.BackArmorId = long.Parse((string)param["back_armor_id"]);
                this.DisplayPattern = (string)param["display_pattern"];

            }
            /// <summary>
            /// Writes the same 18 keys the constructor reads, with the numbers as decimal strings.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var d = new Dictionary<string, object>();
                d.Add("id", Id.ToString());
                d.Add("base_type", BaseType.ToString());
                d.Add("character_form_id", CharacterFormId.ToString());
                d.Add("body_size", BodySize.ToString());
                d.Add("bust_size", BustSize.ToString());
                d.Add("hair_color", HairColor.ToString());
                d.Add("skin_color", SkinColor.ToString());
                d.Add("eye_color", EyeColor.ToString());
                d.Add("pattern_color", PatternColor.ToString());
                d.Add("hair_model_id", HairModelId.ToString());
                d.Add("face_model_id", FaceModelId.ToString());
                d.Add("pattern_texture_id", PatternTextureId.ToString());
                d.Add("weapon_id", WeaponId.ToString());
                d.Add("top_armor_id", TopArmorId.ToString());
                d.Add("bottom_armor_id", BottomArmorId.ToString());
                d.Add("head_armor_id", HeadArmorId.ToString());
                d.Add("back_armor_id", BackArmorId.ToString());
                d.Add("display_pattern", DisplayPattern);
                return d;
            }
        }

        /// <summary>
        /// A party with an id, a leader value and a list of slot entries. Inside this class the
        /// name Character resolves to the nested Party.Character below. CharacterList therefore
        /// holds position and form-id pairs, not the outer Character type with its forms.
        /// </summary>
        public class Party
        {
            public Party()
            {
            }
            /// <summary>
            /// Raw path. 'character' is read with the indexer rather than TryGetValue and must be a
            /// List&lt;object&gt; of dictionaries, so the key has to be present even for a party
            /// with no slots.
            /// </summary>
            public Party(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(data.TryGetValue("id"));
                this.Leader = Convert.ToInt64(data.TryGetValue("leader"));
                CharacterList = new List<Character>();
                foreach(object d1 in data["character"] as List<object>)
                {
                        CharacterList.Add(new Character(d1 as Dictionary<string, object>));
                }
            }
            public long Id { get; set; }
            public long Leader { get; set; }
            public List<Character> CharacterList { get; set; }

            /// <summary>
            /// Stored path. 'character' is the JSON string that createTable produced, and it is
            /// decoded here with MiniJSON before each slot is parsed. Passing the raw payload's
            /// array instead fails the (string) cast.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.Id = long.Parse((string)param["id"]);
                this.Leader = long.Parse((string)param["leader"]);
                CharacterList = new List<Character>();
                foreach(var d1 in MiniJSON.Json.Deserialize((string)param["character"]) as List<object>)
                {
                        var data = new Character();
                        data.deserialize(d1 as Dictionary<string, object>);
                        CharacterList.Add(data);
                }
            }
            /// <summary>
            /// Nests the slot list as its own JSON string inside the party dictionary, and that
            /// string is escaped again when the outer list is serialized. One slot at position 1
            /// with form 7 becomes "[{\"position\":\"1\",\"user_character_form_id\":\"7\"}]".
            /// deserialize removes one layer per level, so both sides must keep the same nesting.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var d = new Dictionary<string, object>();
                var list = new List<object>();
                foreach(var d1 in CharacterList)
                {
                    list.Add(d1.createTable());
                }
                d.Add("id", Id.ToString());
                d.Add("leader", Leader.ToString());
                d.Add("character", MiniJSON.Json.Serialize(list));
                return d;
            }
            /// <summary>
            /// One party slot, holding a position and the user character form it refers to. Its
            /// property names are lower camel case, but the stored keys use the same snake_case as
            /// everywhere else.
            /// </summary>
            public class Character
            {
                public Character()
                {
                }
                public Character(IDictionary<string, object> data)
                {
                    this.position = Convert.ToInt64(data.TryGetValue("position"));
                    this.userCharacterFormId = Convert.ToInt64(data.TryGetValue("user_character_form_id"));
                }
                public long position { get; set; }
                public long userCharacterFormId { get; set; }

                /// <summary>
                /// Both keys must be decimal strings, as createTable writes them.
                /// </summary>
                public void deserialize(IDictionary<string, object> param)
                {
                    this.position = long.Parse((string)param["position"]);
                    this.userCharacterFormId = long.Parse((string)param["user_character_form_id"]);

                }
                public Dictionary<string, object> createTable()
                {
                    var d = new Dictionary<string, object>();
                    d.Add("position", position.ToString());
                    d.Add("user_character_form_id", userCharacterFormId.ToString());
                    return d;
                }
            }
        }

        /// <summary>
        /// Top-level Character with five numeric fields and a list of nested Form entries. It is a
        /// different type from Party.Character, although the two share a short name.
        /// </summary>
        public class Character
        {
            public Character()
            {
            }
            /// <summary>
            /// Raw path. Like Party, it indexes 'form' directly and expects a List&lt;object&gt;,
            /// so every character element needs that key even when the list is empty.
            /// </summary>
            public Character(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(data.TryGetValue("id"));
                this.CharacterId = Convert.ToInt64(data.TryGetValue("character_id"));
                this.FriendlyLevel = Convert.ToInt64(data.TryGetValue("friendly_level"));
                this.FriendlyExp = Convert.ToInt64(data.TryGetValue("friendly_exp"));
                this.UserFittingId = Convert.ToInt64(data.TryGetValue("user_fitting_id"));
                FormList = new List<Form>();
                foreach(object d1 in data["form"] as List<object>)
                {
                        FormList.Add(new Form(d1 as Dictionary<string, object>));
                }
            }
            public long Id { get; set; }
            public long CharacterId { get; set; }
            public long FriendlyLevel { get; set; }
            public long FriendlyExp { get; set; }
            public long UserFittingId { get; set; }
            public List<Form> FormList { get; set; }

            /// <summary>
            /// Stored path. 'form' holds a JSON string written by createTable and is decoded before
            /// each Form is parsed.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.Id = long.Parse((string)param["id"]);
                this.CharacterId = long.Parse((string)param["character_id"]);
                this.FriendlyLevel = long.Parse((string)param["friendly_level"]);
                this.FriendlyExp = long.Parse((string)param["friendly_exp"]);
                this.UserFittingId = long.Parse((string)param["user_fitting_id"]);
                FormList = new List<Form>();
                foreach(var d1 in MiniJSON.Json.Deserialize((string)param["form"]) as List<object>)
                {
                        var data = new Form();
                        data.deserialize(d1 as Dictionary<string, object>);
                        FormList.Add(data);
                }
            }
            /// <summary>
            /// Encodes the forms first, then adds them as one JSON string under 'form' next to the
            /// five numbers written as strings.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var d = new Dictionary<string, object>();
                var list = new List<object>();
                foreach(var d1 in FormList)
                {
                    list.Add(d1.createTable());
                }
                d.Add("id", Id.ToString());
                d.Add("character_id", CharacterId.ToString());
                d.Add("friendly_level", FriendlyLevel.ToString());
                d.Add("friendly_exp", FriendlyExp.ToString());
                d.Add("user_fitting_id", UserFittingId.ToString());
                d.Add("form", MiniJSON.Json.Serialize(list));
                return d;
            }
            /// <summary>
            /// A form owned by a character. It has the same stat and slot fields as CharacterForm
            /// except user_character_id, display_pattern and keep_flg, and it uses lower camel case
            /// property names. The two classes are separate, so a field added to one is not added
            /// to the other.
            /// </summary>
            public class Form
            {
                public Form()
                {
                }
                /// <summary>
                /// Same loose reading as the other raw constructors. 18 keys are read, 17 of them
                /// numeric, and insertDate is kept as text.
                /// </summary>
                public Form(IDictionary<string, object> data)
                {
                    this.id = Convert.ToInt64(data.TryGetValue("id"));
                    this.characterFormId = Convert.ToInt64(data.TryGetValue("character_form_id"));
                    this.level = Convert.ToInt64(data.TryGetValue("level"));
                    this.maxLevel = Convert.ToInt64(data.TryGetValue("max_level"));
                    this.limitBreakCount = Convert.ToInt64(data.TryGetValue("limit_break_count"));
                    this.oldLimitBreakCount = Convert.ToInt64(data.TryGetValue("old_limit_break_count"));
                    this.exp = Convert.ToInt64(data.TryGetValue("exp"));
                    this.hp = Convert.ToInt64(data.TryGetValue("hp"));
                    this.atk = Convert.ToInt64(data.TryGetValue("atk"));
                    this.def = Convert.ToInt64(data.TryGetValue("def"));
                    this.mdef = Convert.ToInt64(data.TryGetValue("mdef"));
                    this.speed = Convert.ToInt64(data.TryGetValue("speed"));
                    this.weaponId = Convert.ToInt64(data.TryGetValue("weapon_id"));
                    this.topArmorId = Convert.ToInt64(data.TryGetValue("top_armor_id"));
                    this.bottomArmorId = Convert.ToInt64(data.TryGetValue("bottom_armor_id"));
                    this.headArmorId = Convert.ToInt64(data.TryGetValue("head_armor_id"));
                    this.backArmorId = Convert.ToInt64(data.TryGetValue("back_armor_id"));
                    this.insertDate = Convert.ToString(data.TryGetValue("insert_date"));
                }
                public long id { get; set; }
                public long characterFormId { get; set; }
                public long level { get; set; }
                public long maxLevel { get; set; }
                public long limitBreakCount { get; set; }
                public long oldLimitBreakCount { get; set; }
                public long exp { get; set; }
                public long hp { get; set; }
                public long atk { get; set; }
                public long def { get; set; }
                public long mdef { get; set; }
                public long speed { get; set; }
                public long weaponId { get; set; }
                public long topArmorId { get; set; }
                public long bottomArmorId { get; set; }
                public long headArmorId { get; set; }
                public long backArmorId { get; set; }
                public string insertDate { get; set; }

                /// <summary>
                /// Needs all 18 keys as strings. insertDate is the only one that is not parsed.
                /// </summary>
                public void deserialize(IDictionary<string, object> param)
                {
                    this.id = long.Parse((string)param["id"]);
                    this.characterFormId = long.Parse((string)param["character_form_id"]);
                    this.level = long.Parse((string)param["level"]);
                    this.maxLevel = long.Parse((string)param["max_level"]);
                    this.limitBreakCount = long.Parse((string)param["limit_break_count"]);
                    this.oldLimitBreakCount = long.Parse((string)param["old_limit_break_count"]);
                    this.exp = long.Parse((string)param["exp"]);
                    this.hp = long.Parse((string)param["hp"]);
                    this.atk = long.Parse((string)param["atk"]);
                    this.def = long.Parse((string)param["def"]);
                    this.mdef = long.Parse((string)param["mdef"]);
                    this.speed = long.Parse((string)param["speed"]);
                    this.weaponId = long.Parse((string)param["weapon_id"]);
                    this.topArmorId = long.Parse((string)param["top_armor_id"]);
                    this.bottomArmorId = long.Parse((string)param["bottom_armor_id"]);
                    this.headArmorId = long.Parse((string)param["head_armor_id"]);
                    this.backArmorId = long.Parse((string)param["back_armor_id"]);
                    this.insertDate = (string)param["insert_date"];

                }
                /// <summary>
                /// Writes the 18 keys with the numbers as decimal strings, the form deserialize
                /// parses back.
                /// </summary>
                public Dictionary<string, object> createTable()
                {
                    var d = new Dictionary<string, object>();
                    d.Add("id", id.ToString());
                    d.Add("character_form_id", characterFormId.ToString());
                    d.Add("level", level.ToString());
                    d.Add("max_level", maxLevel.ToString());
                    d.Add("limit_break_count", limitBreakCount.ToString());
                    d.Add("old_limit_break_count", oldLimitBreakCount.ToString());
                    d.Add("exp", exp.ToString());
                    d.Add("hp", hp.ToString());
                    d.Add("atk", atk.ToString());
                    d.Add("def", def.ToString());
                    d.Add("mdef", mdef.ToString());
                    d.Add("speed", speed.ToString());
                    d.Add("weapon_id", weaponId.ToString());
                    d.Add("top_armor_id", topArmorId.ToString());
                    d.Add("bottom_armor_id", bottomArmorId.ToString());
                    d.Add("head_armor_id", headArmorId.ToString());
                    d.Add("back_armor_id", backArmorId.ToString());
                    d.Add("insert_date", insertDate);
                    return d;
                }
            }
        }

        /// <summary>
        /// A skill entry with nine numeric fields. The fields whose names end in Flg stay raw long
        /// values and are not converted to bool.
        /// </summary>
        public class Skill
        {
            public Skill()
            {
            }
            public Skill(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(data.TryGetValue("id"));
                this.SkillId = Convert.ToInt64(data.TryGetValue("skill_id"));
                this.UserCharacterId = Convert.ToInt64(data.TryGetValue("user_character_id"));
                this.UserCharacterFormId = Convert.ToInt64(data.TryGetValue("user_character_form_id"));
                this.UseFlg = Convert.ToInt64(data.TryGetValue("use_flg"));
                this.SkillCategory = Convert.ToInt64(data.TryGetValue("skill_category"));
                this.LeaderSkillFlg = Convert.ToInt64(data.TryGetValue("leader_skill_flg"));
                this.Level = Convert.ToInt64(data.TryGetValue("level"));
                this.Exp = Convert.ToInt64(data.TryGetValue("exp"));
            }
            public long Id { get; set; }
            public long SkillId { get; set; }
            public long UserCharacterId { get; set; }
            public long UserCharacterFormId { get; set; }
            public long UseFlg { get; set; }
            public long SkillCategory { get; set; }
            public long LeaderSkillFlg { get; set; }
            public long Level { get; set; }
            public long Exp { get; set; }

            /// <summary>
            /// All nine keys must be decimal strings.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.Id = long.Parse((string)param["id"]);
                this.SkillId = long.Parse((string)param["skill_id"]);
                this.UserCharacterId = long.Parse((string)param["user_character_id"]);
                this.UserCharacterFormId = long.Parse((string)param["user_character_form_id"]);
                this.UseFlg = long.Parse((string)param["use_flg"]);
                this.SkillCategory = long.Parse((string)param["skill_category"]);
                this.LeaderSkillFlg = long.Parse((string)param["leader_skill_flg"]);
                this.Level = long.Parse((string)param["level"]);
                this.Exp = long.Parse((string)param["exp"]);

            }
            public Dictionary<string, object> createTable()
            {
                var d = new Dictionary<string, object>();
                d.Add("id", Id.ToString());
                d.Add("skill_id", SkillId.ToString());
                d.Add("user_character_id", UserCharacterId.ToString());
                d.Add("user_character_form_id", UserCharacterFormId.ToString());
                d.Add("use_flg", UseFlg.ToString());
                d.Add("skill_category", SkillCategory.ToString());
                d.Add("leader_skill_flg", LeaderSkillFlg.ToString());
                d.Add("level", Level.ToString());
                d.Add("exp", Exp.ToString());
                return d;
            }
        }

        /// <summary>
        /// Holds 15 numeric fields and DisplayPattern, and has no id field of its own. Its
        /// constructor, deserialize and createTable all use the same 16 keys.
        /// </summary>
        public class Player
        {
            public Player()
            {
            }
            public Player(IDictionary<string, object> data)
            {
                this.Gender = Convert.ToInt64(data.TryGetValue("gender"));
                this.FaceId = Convert.ToInt64(data.TryGetValue("face_id"));
                this.HairId = Convert.ToInt64(data.TryGetValue("hair_id"));
                this.HairColorId = Convert.ToInt64(data.TryGetValue("hair_color_id"));
                this.EyeColorId = Convert.ToInt64(data.TryGetValue("eye_color_id"));
                this.Rarity = Convert.ToInt64(data.TryGetValue("rarity"));
                this.Cost = Convert.ToInt64(data.TryGetValue("cost"));
                this.JobId = Convert.ToInt64(data.TryGetValue("job_id"));
                this.UserFittingId = Convert.ToInt64(data.TryGetValue("user_fitting_id"));
                this.WeaponId = Convert.ToInt64(data.TryGetValue("weapon_id"));
                this.TopArmorId = Convert.ToInt64(data.TryGetValue("top_armor_id"));
                this.BottomArmorId = Convert.ToInt64(data.TryGetValue("bottom_armor_id"));
                this.HeadArmorId = Convert.ToInt64(data.TryGetValue("head_armor_id"));
                this.BackArmorId = Convert.ToInt64(data.TryGetValue("back_armor_id"));
                this.DisplayPattern = Convert.ToString(data.TryGetValue("display_pattern"));
                this.UserPlayerCharacterModelId = Convert.ToInt64(data.TryGetValue("user_player_character_model_id"));
            }
            public long Gender { get; set; }
            public long FaceId { get; set; }
            public long HairId { get; set; }
            public long HairColorId { get; set; }
            public long EyeColorId { get; set; }
            public long Rarity { get; set; }
            public long Cost { get; set; }
            public long JobId { get; set; }
            public long UserFittingId { get; set; }
            public long WeaponId { get; set; }
            public long TopArmorId { get; set; }
            public long BottomArmorId { get; set; }
            public long HeadArmorId { get; set; }
            public long BackArmorId { get; set; }
            public string DisplayPattern { get; set; }
            public long UserPlayerCharacterModelId { get; set; }

            /// <summary>
            /// The 15 numeric keys must be decimal strings. display_pattern is copied as it is.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.Gender = long.Parse((string)param["gender"]);
                this.FaceId = long.Parse((string)param["face_id"]);
                this.HairId = long.Parse((string)param["hair_id"]);
                this.HairColorId = long.Parse((string)param["hair_color_id"]);
                this.EyeColorId = long.Parse((string)param["eye_color_id"]);
                this.Rarity = long.Parse((string)param["rarity"]);
                this.Cost = long.Parse((string)param["cost"]);
                this.JobId = long.Parse((string)param["job_id"]);
                this.UserFittingId = long.Parse((string)param["user_fitting_id"]);
                this.WeaponId = long.Parse((string)param["weapon_id"]);
                this.TopArmorId = long.Parse((string)param["top_armor_id"]);
                this.BottomArmorId = long.Parse((string)param["bottom_armor_id"]);
                this.HeadArmorId = long.Parse((string)param["head_armor_id"]);
                this.BackArmorId = long.Parse((string)param["back_armor_id"]);
                this.DisplayPattern = (string)param["display_pattern"];
                this.UserPlayerCharacterModelId = long.Parse((string)param["user_player_character_model_id"]);

            }
            public Dictionary<string, object> createTable()
            {
                var d = new Dictionary<string, object>();
                d.Add("gender", Gender.ToString());
                d.Add("face_id", FaceId.ToString());
                d.Add("hair_id", HairId.ToString());
                d.Add("hair_color_id", HairColorId.ToString());
                d.Add("eye_color_id", EyeColorId.ToString());
                d.Add("rarity", Rarity.ToString());
                d.Add("cost", Cost.ToString());
                d.Add("job_id", JobId.ToString());
                d.Add("user_fitting_id", UserFittingId.ToString());
                d.Add("weapon_id", WeaponId.ToString());
                d.Add("top_armor_id", TopArmorId.ToString());
                d.Add("bottom_armor_id", BottomArmorId.ToString());
                d.Add("head_armor_id", HeadArmorId.ToString());
                d.Add("back_armor_id", BackArmorId.ToString());
                d.Add("display_pattern", DisplayPattern);
                d.Add("user_player_character_model_id", UserPlayerCharacterModelId.ToString());
                return d;
            }
        }







        /// <summary>
        /// Holds the table name as a compile-time constant so it can be used without an instance.
        /// It must stay equal to the TableName property at the top of the class.
        /// </summary>
        public static class Constants
        {

            public const string TableName = "arenaHistoryDetail";
        }
    }

}
