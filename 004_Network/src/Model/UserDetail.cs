/*
 * Converts one user's detail record between three forms: a parsed JSON dictionary from the server,
 * a row of TEXT columns for ModelBase, and a Hashtable row read back from storage.
 * createUserDetail and the nested dictionary constructors build objects from the server form,
 * where nested lists are real arrays and values may be numbers or strings. serialize and
 * createTable go the other way. They write every number with ToString and turn each nested list
 * into a JSON array string by calling each element's createTable and passing the result to
 * Json.Serialize. deserialize reverses that with long.Parse and Json.Deserialize. For a row to
 * round-trip, the column names in setSchema, serialize, createTable and deserialize must stay
 * identical.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using ModelsUtil;
using UnityLibs;

namespace Model
{
    /// <summary>
    /// Holds a user's profile values plus eleven typed lists. createUserDetail and deserialize both
    /// replace every list with a new one instead of appending, so calling deserialize twice on one
    /// instance leaves only the second row's data. serialize and createTable both iterate all
    /// eleven lists, so each list must be non-null before either is called.
    /// </summary>
    public class UserDetail : ModelBase
    {
        /// <summary>
        /// Leaves every list property null. Fill the instance through createUserDetail or
        /// deserialize, or assign every list, before calling serialize or createTable.
        /// </summary>
        public UserDetail()
        {
        }

        /// <summary>
        /// Table name given to ModelBase. Constants.TableName returns the same text for code that
        /// has no instance.
        /// </summary>
        public override string TableName { get { return "userDetail"; } }

        /// <summary>
        /// UserId and Relation are longs in memory but TEXT in the row. They are written with
        /// ToString and read with long.Parse, so the stored text must be a plain integer such as
        /// "1001".
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// FriendId is a string, unlike UserId, so it moves to and from its column with no numeric
        /// conversion.
        /// </summary>
        public string FriendId { get; set; }
        public string Name { get; set; }
        public string Introduction { get; set; }
        public long Relation { get; set; }
        /// <summary>
        /// Each list below maps to one TEXT column with the matching snake_case name, which holds a
        /// JSON array. An empty list is written as [] and reads back as an empty list.
        /// </summary>
        public List<Parameter> ParameterList { get; set; }
        public List<Player> PlayerList { get; set; }
        public List<PlayerForm> PlayerFormList { get; set; }
        public List<PlayerModel> PlayerModelList { get; set; }
        public List<MaxValue> MaxValueList { get; set; }
        public List<Equipment> EquipmentList { get; set; }
        public List<DrainTree> DrainTreeList { get; set; }
        public List<Character> CharacterList { get; set; }
        public List<Skill> SkillList { get; set; }
        public List<Party> PartyList { get; set; }
        public List<ArenaScore> ArenaScoreList { get; set; }

        /// <summary>
        /// Builds an instance from a server dictionary in which every nested list is an actual
        /// array of objects, not a JSON string. Scalar values pass through ModelsHelper.TryGetValue
        /// and Convert, so a null result becomes 0 for the long fields. The eleven list keys are
        /// read with the dictionary indexer instead. Each must therefore be present and hold a
        /// List&lt;object&gt;, or the lookup or the foreach throws, and the whole build fails with
        /// it.
        /// </summary>
        public static UserDetail createUserDetail(IDictionary<string, object> param)
        {
            var UserDetail = new UserDetail();

            // Convert.ToInt64 accepts a long, a double or a numeric string. A JSON 42 stays 42,
            // the text "42" parses to 42, a null from the helper gives 0, and text such as "4x"
            // throws FormatException.
            UserDetail.UserId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_id"));
            // Convert.ToString keeps the id as text even if the JSON held it as a number, so 123
            // becomes "123".
            UserDetail.FriendId = Convert.ToString(ModelsHelper.TryGetValue(param, "friend_id"));
            UserDetail.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
            UserDetail.Introduction = Convert.ToString(ModelsHelper.TryGetValue(param, "introduction"));
            UserDetail.Relation = Convert.ToInt64(ModelsHelper.TryGetValue(param, "relation"));
            UserDetail.ParameterList = new List<Parameter>();
            // The indexer is used here rather than TryGetValue. A missing "parameter" key throws,
            // and a value that is not a List<object> makes the as-cast null so the foreach throws.
            // An empty array just leaves ParameterList empty.
            foreach (var data in (param["parameter"] as List<object>))
            {
                // Each element is cast to Dictionary<string, object> and handed to the Parameter
                // constructor, which converts its values the same way as the scalars above.
                UserDetail.ParameterList.Add(new Parameter(data as Dictionary<string, object>));
            }
            UserDetail.PlayerList = new List<Player>();
            foreach (var data in (param["player"] as List<object>))
            {
                UserDetail.PlayerList.Add(new Player(data as Dictionary<string, object>));
            }
            UserDetail.PlayerFormList = new List<PlayerForm>();
            foreach (var data in (param["player_form"] as List<object>))
            {
                UserDetail.PlayerFormList.Add(new PlayerForm(data as Dictionary<string, object>));
            }
            UserDetail.PlayerModelList = new List<PlayerModel>();
            foreach (var data in (param["player_model"] as List<object>))
            {
                UserDetail.PlayerModelList.Add(new PlayerModel(data as Dictionary<string, object>));
            }
            UserDetail.MaxValueList = new List<MaxValue>();
            foreach (var data in (param["max_value"] as List<object>))
            {
                UserDetail.MaxValueList.Add(new MaxValue(data as Dictionary<string, object>));
            }
            UserDetail.EquipmentList = new List<Equipment>();
            foreach (var data in (param["equipment"] as List<object>))
            {
                UserDetail.EquipmentList.Add(new Equipment(data as Dictionary<string, object>));
            }
            UserDetail.DrainTreeList = new List<DrainTree>();
            foreach (var data in (param["drain_tree"] as List<object>))
            {
                UserDetail.DrainTreeList.Add(new DrainTree(data as Dictionary<string, object>));
            }
            UserDetail.CharacterList = new List<Character>();
            // Each character element carries its own "form" array, which the Character constructor
            // walks in turn, so this step builds two levels of objects per entry.
            foreach (var data in (param["character"] as List<object>))
            {
                UserDetail.CharacterList.Add(new Character(data as Dictionary<string, object>));
            }
            UserDetail.SkillList = new List<Skill>();
            foreach (var data in (param["skill"] as List<object>))
            {
                UserDetail.SkillList.Add(new Skill(data as Dictionary<string, object>));
            }
            UserDetail.PartyList = new List<Party>();
            // Each party element carries a nested "character" array. Because of the nested class
            // name inside Party, those entries become Party.Character objects, not
            // UserDetail.Character.
            foreach (var data in (param["party"] as List<object>))
            {
                UserDetail.PartyList.Add(new Party(data as Dictionary<string, object>));
            }
            UserDetail.ArenaScoreList = new List<ArenaScore>();
            foreach (var data in (param["arena_score"] as List<object>))
            {
                UserDetail.ArenaScoreList.Add(new ArenaScore(data as Dictionary<string, object>));
            }

            return UserDetail;
        }

        /// <summary>
        /// Declares all sixteen columns as TEXT, numbers included, in the order serialize emits
        /// them. Adding a property means adding its column here and in serialize, createTable and
        /// deserialize, with the same name in each.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var ParameterSchemaList = new List<Schema>();
            ParameterSchemaList.Add(new Schema("TEXT", "user_id"));
            ParameterSchemaList.Add(new Schema("TEXT", "friend_id"));
            ParameterSchemaList.Add(new Schema("TEXT", "name"));
            ParameterSchemaList.Add(new Schema("TEXT", "introduction"));
            ParameterSchemaList.Add(new Schema("TEXT", "relation"));
            // The list columns are TEXT as well because serialize stores each whole list as one
            // JSON array string, not as separate child rows.
            ParameterSchemaList.Add(new Schema("TEXT", "parameter"));
            ParameterSchemaList.Add(new Schema("TEXT", "player"));
            ParameterSchemaList.Add(new Schema("TEXT", "player_form"));
            ParameterSchemaList.Add(new Schema("TEXT", "player_model"));
            ParameterSchemaList.Add(new Schema("TEXT", "max_value"));
            ParameterSchemaList.Add(new Schema("TEXT", "equipment"));
            ParameterSchemaList.Add(new Schema("TEXT", "drain_tree"));
            ParameterSchemaList.Add(new Schema("TEXT", "character"));
            ParameterSchemaList.Add(new Schema("TEXT", "skill"));
            ParameterSchemaList.Add(new Schema("TEXT", "party"));
            ParameterSchemaList.Add(new Schema("TEXT", "arena_score"));

            base.setSchema(ParameterSchemaList);
        }

        /// <summary>
        /// Builds the Column list that ModelBase stores. Each list is first turned element by
        /// element into dictionaries through createTable, then written as one JSON string. For
        /// example, a PartyList holding one party with one member produces a "party" column whose
        /// JSON holds that party's id and leader as strings. Its "character" entry is itself a JSON
        /// string rather than an array.
        /// </summary>
        public override List<Column> serialize()
        {
            // Every element's createTable returns a dictionary whose values are already strings,
            // so Json.Serialize writes one JSON object per element with quoted values.
            var parameterJson = new List<Object>();
            foreach (Parameter param in this.ParameterList)
            {
                parameterJson.Add(param.createTable());
            }
            var playerJson = new List<Object>();
            foreach (Player param in this.PlayerList)
            {
                playerJson.Add(param.createTable());
            }
            var playerFormJson = new List<Object>();
            foreach (PlayerForm param in this.PlayerFormList)
            {
                playerFormJson.Add(param.createTable());
            }
            var playerModelJson = new List<Object>();
            foreach (PlayerModel param in this.PlayerModelList)
            {
                playerModelJson.Add(param.createTable());
            }
            var maxValueJson = new List<Object>();
            foreach (MaxValue param in this.MaxValueList)
            {
                maxValueJson.Add(param.createTable());
            }
            var equipmentJson = new List<Object>();
            foreach (Equipment param in this.EquipmentList)
            {
                equipmentJson.Add(param.createTable());
            }
            var drainTreeJson = new List<Object>();
            foreach (DrainTree param in this.DrainTreeList)
            {
                drainTreeJson.Add(param.createTable());
            }
            var characterJson = new List<Object>();
            foreach (Character param in this.CharacterList)
            {
                characterJson.Add(param.createTable());
            }
            var skillJson = new List<Object>();
            foreach (Skill param in this.SkillList)
            {
                skillJson.Add(param.createTable());
            }
            var partyJson = new List<Object>();
            foreach (Party param in this.PartyList)
            {
                partyJson.Add(param.createTable());
            }
            var arenaScoreJson = new List<Object>();
            foreach (ArenaScore param in this.ArenaScoreList)
            {
                arenaScoreJson.Add(param.createTable());
            }

            // Column names and their order here match setSchema one for one. Every column, scalar
            // or list, is built with the None value of both Column enums.
            List<Column> ColumnList = new List<Column>();
            // Numbers become decimal text here; UserId 1001 is stored as "1001", the form
            // deserialize's long.Parse expects.
            ColumnList.Add(new Column("user_id", this.UserId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            // String properties are passed as they are, so a null FriendId, Name or Introduction
            // reaches the Column constructor as null.
            ColumnList.Add(new Column("friend_id", this.FriendId, Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("name", this.Name, Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("introduction", this.Introduction, Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("relation", this.Relation.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            // Json.Serialize turns the list of dictionaries into a single string such as
            // [{"rank":"3",...}]. An empty ParameterList gives [].
            ColumnList.Add(new Column("parameter", Json.Serialize(parameterJson), Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("player", Json.Serialize(playerJson), Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("player_form", Json.Serialize(playerFormJson), Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("player_model", Json.Serialize(playerModelJson), Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("max_value", Json.Serialize(maxValueJson), Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("equipment", Json.Serialize(equipmentJson), Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("drain_tree", Json.Serialize(drainTreeJson), Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("character", Json.Serialize(characterJson), Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("skill", Json.Serialize(skillJson), Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("party", Json.Serialize(partyJson), Column.ConditionType.None, Column.ConjuctionType.None));
            ColumnList.Add(new Column("arena_score", Json.Serialize(arenaScoreJson), Column.ConditionType.None, Column.ConjuctionType.None));

            return base.serialize(ColumnList);
        }

        /// <summary>
        /// Rebuilds the instance from a stored row. Scalar columns are cast to string, and the
        /// numeric ones are parsed with long.Parse. Each list column is parsed with
        /// Json.Deserialize, and every element is fed to a new child object's deserialize. The
        /// child deserialize methods cast each value to string. This path therefore reads only data
        /// shaped like createTable's output, where all values are strings; a row whose nested JSON
        /// held bare numbers would fail the cast.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            // ModelBase receives the row before any of this class's properties are read from it.
            base.deserialize(param);

            // A Hashtable returns null for a missing key, so a missing or null user_id makes
            // long.Parse throw ArgumentNullException. Text such as "12a" throws FormatException,
            // while "1001" gives 1001.
            this.UserId = long.Parse((string)param["user_id"]);
            // String columns are cast straight through, so a missing key leaves the property null
            // instead of failing. A non-string value throws InvalidCastException.
            this.FriendId = (string)param["friend_id"];
            this.Name = (string)param["name"];
            this.Introduction = (string)param["introduction"];
            this.Relation = long.Parse((string)param["relation"]);
            // Each list property gets a new list rather than being cleared, so any reference to
            // the old list taken earlier keeps its old elements.
            this.ParameterList = new List<Parameter>();
            // The column text must parse to a JSON array. "[]" yields an empty list, while text
            // that parses to anything else makes the as-cast null and the foreach throw.
            foreach (var data in (Json.Deserialize((string)param["parameter"]) as List<object>))
            {
                var parameterModel = new Parameter();
                // Children are built with the empty constructor and filled by deserialize, whose
                // direct string casts match what createTable stored. The dictionary constructor is
                // the path used for server data.
                parameterModel.deserialize(data as Dictionary<string, object>);
                this.ParameterList.Add(parameterModel);
            }
            this.PlayerList = new List<Player>();
            foreach (var data in (Json.Deserialize((string)param["player"]) as List<object>))
            {
                var playerModel = new Player();
                playerModel.deserialize(data as Dictionary<string, object>);
                this.PlayerList.Add(playerModel);
            }
            this.PlayerFormList = new List<PlayerForm>();
            foreach (var data in (Json.Deserialize((string)param["player_form"]) as List<object>))
            {
                var playerFormModel = new PlayerForm();
                playerFormModel.deserialize(data as Dictionary<string, object>);
                this.PlayerFormList.Add(playerFormModel);
            }
            this.PlayerModelList = new List<PlayerModel>();
            foreach (var data in (Json.Deserialize((string)param["player_model"]) as List<object>))
            {
                var playerModelModel = new PlayerModel();
                playerModelModel.deserialize(data as Dictionary<string, object>);
                this.PlayerModelList.Add(playerModelModel);
            }
            this.MaxValueList = new List<MaxValue>();
            foreach (var data in (Json.Deserialize((string)param["max_value"]) as List<object>))
            {
                var maxValueModel = new MaxValue();
                maxValueModel.deserialize(data as Dictionary<string, object>);
                this.MaxValueList.Add(maxValueModel);
            }
            this.EquipmentList = new List<Equipment>();
            foreach (var data in (Json.Deserialize((string)param["equipment"]) as List<object>))
            {
                var equipmentModel = new Equipment();
                equipmentModel.deserialize(data as Dictionary<string, object>);
                this.EquipmentList.Add(equipmentModel);
            }
            this.DrainTreeList = new List<DrainTree>();
            foreach (var data in (Json.Deserialize((string)param["drain_tree"]) as List<object>))
            {
                var drainTreeModel = new DrainTree();
                drainTreeModel.deserialize(data as Dictionary<string, object>);
                this.DrainTreeList.Add(drainTreeModel);
            }
            this.CharacterList = new List<Character>();
            foreach (var data in (Json.Deserialize((string)param["character"]) as List<object>))
            {
                // Character.deserialize expects its own "form" value to be a further JSON string,
                // which it parses again. Form data therefore sits one string level deeper than
                // this column.
                var characterModel = new Character();
                characterModel.deserialize(data as Dictionary<string, object>);
                this.CharacterList.Add(characterModel);
            }
            this.SkillList = new List<Skill>();
            foreach (var data in (Json.Deserialize((string)param["skill"]) as List<object>))
            {
                var skillModel = new Skill();
                skillModel.deserialize(data as Dictionary<string, object>);
                this.SkillList.Add(skillModel);
            }
            this.PartyList = new List<Party>();
            foreach (var data in (Json.Deserialize((string)param["party"]) as List<object>))
            {
                // Party.deserialize parses its "character" string the same way and fills its list
                // with Party.Character members.
                var partyModel = new Party();
                partyModel.deserialize(data as Dictionary<string, object>);
                this.PartyList.Add(partyModel);
            }
            this.ArenaScoreList = new List<ArenaScore>();
            foreach (var data in (Json.Deserialize((string)param["arena_score"]) as List<object>))
            {
                var arenaScoreModel = new ArenaScore();
                arenaScoreModel.deserialize(data as Dictionary<string, object>);
                this.ArenaScoreList.Add(arenaScoreModel);
            }
        }

        /// <summary>
        /// Produces the same keys and value formats as serialize, but as a plain dictionary instead
        /// of Column objects: scalars as strings and each list as a JSON array string.
        /// Dictionary.Add throws on a repeated key, so every key must be distinct; the sixteen here
        /// are. Like serialize, it requires every list property to be non-null.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var table = new Dictionary<string, object>();
            var parameterJson = new List<Object>();
            foreach (Parameter param in this.ParameterList)
            {
                parameterJson.Add(param.createTable());
            }
            var playerJson = new List<Object>();
            foreach (Player param in this.PlayerList)
            {
                playerJson.Add(param.createTable());
            }
            var playerFormJson = new List<Object>();
            foreach (PlayerForm param in this.PlayerFormList)
            {
                playerFormJson.Add(param.createTable());
            }
            var playerModelJson = new List<Object>();
            foreach (PlayerModel param in this.PlayerModelList)
            {
                playerModelJson.Add(param.createTable());
            }
            var maxValueJson = new List<Object>();
            foreach (MaxValue param in this.MaxValueList)
            {
                maxValueJson.Add(param.createTable());
            }
            var equipmentJson = new List<Object>();
            foreach (Equipment param in this.EquipmentList)
            {
                equipmentJson.Add(param.createTable());
            }
            var drainTreeJson = new List<Object>();
            foreach (DrainTree param in this.DrainTreeList)
            {
                drainTreeJson.Add(param.createTable());
            }
            var characterJson = new List<Object>();
            foreach (Character param in this.CharacterList)
            {
                characterJson.Add(param.createTable());
            }
            var skillJson = new List<Object>();
            foreach (Skill param in this.SkillList)
            {
                skillJson.Add(param.createTable());
            }
            var partyJson = new List<Object>();
            foreach (Party param in this.PartyList)
            {
                partyJson.Add(param.createTable());
            }
            var arenaScoreJson = new List<Object>();
            foreach (ArenaScore param in this.ArenaScoreList)
            {
                arenaScoreJson.Add(param.createTable());
            }

            // The keys are the same column names that setSchema, serialize and deserialize use, so
            // all four must be renamed together.
            table.Add("user_id", this.UserId.ToString());
            table.Add("friend_id", this.FriendId);
            table.Add("name", this.Name);
            table.Add("introduction", this.Introduction);
            table.Add("relation", this.Relation.ToString());
            // Each list goes in as a JSON string, not a nested list. A caller that serializes this
            // dictionary again therefore gets the lists as escaped strings inside the outer JSON.
            table.Add("parameter", Json.Serialize(parameterJson));
            table.Add("player", Json.Serialize(playerJson));
            table.Add("player_form", Json.Serialize(playerFormJson));
            table.Add("player_model", Json.Serialize(playerModelJson));
            table.Add("max_value", Json.Serialize(maxValueJson));
            table.Add("equipment", Json.Serialize(equipmentJson));
            table.Add("drain_tree", Json.Serialize(drainTreeJson));
            table.Add("character", Json.Serialize(characterJson));
            table.Add("skill", Json.Serialize(skillJson));
            table.Add("party", Json.Serialize(partyJson));
            table.Add("arena_score", Json.Serialize(arenaScoreJson));

            return table;
        }

        #region 複合キー内モデル

        /// <summary>
        /// One element of ParameterList: eleven longs and two date strings. Like every nested model
        /// in this file, it has two construction paths. The dictionary constructor handles server
        /// data, and the empty constructor followed by deserialize handles stored data, with
        /// createTable as the inverse of deserialize.
        /// </summary>
        public class Parameter
        {
            public Parameter()
            {
            }

            /// <summary>
            /// Server-data path. Each value goes through TryGetValue and Convert, so numbers and
            /// numeric strings are both accepted, and a null from the helper becomes 0.
            /// </summary>
            public Parameter(IDictionary<string, object> data)
            {
                this.Rank = Convert.ToInt64(ModelsHelper.TryGetValue(data, "rank"));
                this.Exp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "exp"));
                this.Wp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "wp"));
                // The update date stays a string. Nothing here parses or validates it, so whatever
                // format the source sends is stored and written back unchanged.
                this.WpUpdateDate = Convert.ToString(ModelsHelper.TryGetValue(data, "wp_update_date"));
                this.Dp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "dp"));
                this.DpUpdateDate = Convert.ToString(ModelsHelper.TryGetValue(data, "dp_update_date"));
                this.PartyCost = Convert.ToInt64(ModelsHelper.TryGetValue(data, "party_cost"));
                this.EquipmentCost = Convert.ToInt64(ModelsHelper.TryGetValue(data, "equipment_cost"));
                this.FriendCount = Convert.ToInt64(ModelsHelper.TryGetValue(data, "friend_count"));
                this.FriendApplyCount = Convert.ToInt64(ModelsHelper.TryGetValue(data, "friend_apply_count"));
                this.FavoriteCharacterId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "favorite_character_id"));
                this.TitleId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "title_id"));
                this.UserPartyId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "user_party_id"));
            }

            public long Rank { get; set; }

            public long Exp { get; set; }

            public long Wp { get; set; }

            public string WpUpdateDate { get; set; }

            public long Dp { get; set; }

            public string DpUpdateDate { get; set; }

            public long PartyCost { get; set; }

            public long EquipmentCost { get; set; }

            public long FriendCount { get; set; }

            public long FriendApplyCount { get; set; }

            public long FavoriteCharacterId { get; set; }

            public long TitleId { get; set; }

            public long UserPartyId { get; set; }

            /// <summary>
            /// Stored-data path. Every key must exist, because a Dictionary indexer throws
            /// KeyNotFoundException on a missing key. Every value must be a string, and the numeric
            /// ones must also be parseable integers.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                // For example, "rank":"12" gives Rank 12. A JSON number 12 would arrive as a long
                // instead and fail the string cast.
                this.Rank = long.Parse((string)param["rank"]);
                this.Exp = long.Parse((string)param["exp"]);
                this.Wp = long.Parse((string)param["wp"]);
                this.WpUpdateDate = (string)param["wp_update_date"];
                this.Dp = long.Parse((string)param["dp"]);
                this.DpUpdateDate = (string)param["dp_update_date"];
                this.PartyCost = long.Parse((string)param["party_cost"]);
                this.EquipmentCost = long.Parse((string)param["equipment_cost"]);
                this.FriendCount = long.Parse((string)param["friend_count"]);
                this.FriendApplyCount = long.Parse((string)param["friend_apply_count"]);
                this.FavoriteCharacterId = long.Parse((string)param["favorite_character_id"]);
                this.TitleId = long.Parse((string)param["title_id"]);
                this.UserPartyId = long.Parse((string)param["user_party_id"]);
            }

            /// <summary>
            /// Writes every number with ToString, so the JSON holds strings. For example, Exp 2500
            /// becomes "2500", exactly what deserialize parses back. The two date strings are
            /// copied as they are.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var table = new Dictionary<string, object>();
                table.Add("rank", this.Rank.ToString());
                table.Add("exp", this.Exp.ToString());
                table.Add("wp", this.Wp.ToString());
                table.Add("wp_update_date", this.WpUpdateDate);
                table.Add("dp", this.Dp.ToString());
                table.Add("dp_update_date", this.DpUpdateDate);
                table.Add("party_cost", this.PartyCost.ToString());
                table.Add("equipment_cost", this.EquipmentCost.ToString());
                table.Add("friend_count", this.FriendCount.ToString());
                table.Add("friend_apply_count", this.FriendApplyCount.ToString());
                table.Add("favorite_character_id", this.FavoriteCharacterId.ToString());
                table.Add("title_id", this.TitleId.ToString());
                table.Add("user_party_id", this.UserPartyId.ToString());

                return table;
            }
        }

        /// <summary>
        /// One element of PlayerList: fifteen longs plus DisplayPattern as text. It uses the same
        /// two construction paths as Parameter.
        /// </summary>
        public class Player
        {
            public Player()
            {
            }

            /// <summary>
            /// Values are converted one at a time. A single unconvertible value, such as
            /// non-numeric text, throws FormatException and aborts the whole createUserDetail call.
            /// </summary>
            public Player(IDictionary<string, object> data)
            {
                this.Gender = Convert.ToInt64(ModelsHelper.TryGetValue(data, "gender"));
                this.FaceId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "face_id"));
                this.HairId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "hair_id"));
                this.HairColorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "hair_color_id"));
                this.EyeColorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "eye_color_id"));
                this.Rarity = Convert.ToInt64(ModelsHelper.TryGetValue(data, "rarity"));
                this.Cost = Convert.ToInt64(ModelsHelper.TryGetValue(data, "cost"));
                this.JobId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "job_id"));
                this.UserFittingId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "user_fitting_id"));
                this.WeaponId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "weapon_id"));
                this.TopArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "top_armor_id"));
                this.BottomArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "bottom_armor_id"));
                this.HeadArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "head_armor_id"));
                this.BackArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "back_armor_id"));
                // DisplayPattern is the only text field here, so it goes through Convert.ToString
                // rather than ToInt64 and is never parsed.
                this.DisplayPattern = Convert.ToString(ModelsHelper.TryGetValue(data, "display_pattern"));
                this.UserPlayerCharacterModelId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "user_player_character_model_id"));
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
            /// Keys must match createTable's exactly, including the long
            /// user_player_character_model_id. A mismatch throws KeyNotFoundException instead of
            /// leaving a default.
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

            /// <summary>
            /// Inverse of deserialize: fifteen numbers as decimal strings and DisplayPattern
            /// unchanged.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var table = new Dictionary<string, object>();
                table.Add("gender", this.Gender.ToString());
                table.Add("face_id", this.FaceId.ToString());
                table.Add("hair_id", this.HairId.ToString());
                table.Add("hair_color_id", this.HairColorId.ToString());
                table.Add("eye_color_id", this.EyeColorId.ToString());
                table.Add("rarity", this.Rarity.ToString());
                table.Add("cost", this.Cost.ToString());
                table.Add("job_id", this.JobId.ToString());
                table.Add("user_fitting_id", this.UserFittingId.ToString());
                table.Add("weapon_id", this.WeaponId.ToString());
                table.Add("top_armor_id", this.TopArmorId.ToString());
                table.Add("bottom_armor_id", this.BottomArmorId.ToString());
                table.Add("head_armor_id", this.HeadArmorId.ToString());
                table.Add("back_armor_id", this.BackArmorId.ToString());
                table.Add("display_pattern", this.DisplayPattern);
                table.Add("user_player_character_model_id", this.UserPlayerCharacterModelId.ToString());

                return table;
            }
        }

        /// <summary>
        /// One element of PlayerFormList: fifteen longs and an insert date string. It uses the same
        /// keys as Character.Form, though its properties are PascalCase where Form's are lower
        /// camel case.
        /// </summary>
        public class PlayerForm
        {
            public PlayerForm()
            {
            }

            /// <summary>
            /// Nothing here relates Level to MaxLevel or bounds the stat values. Each is stored as
            /// converted, so a Level above MaxLevel is kept unchanged.
            /// </summary>
            public PlayerForm(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(ModelsHelper.TryGetValue(data, "id"));
                this.CharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "character_form_id"));
                this.Level = Convert.ToInt64(ModelsHelper.TryGetValue(data, "level"));
                this.MaxLevel = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_level"));
                this.Exp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "exp"));
                this.Hp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "hp"));
                this.Atk = Convert.ToInt64(ModelsHelper.TryGetValue(data, "atk"));
                this.Def = Convert.ToInt64(ModelsHelper.TryGetValue(data, "def"));
                this.Mdef = Convert.ToInt64(ModelsHelper.TryGetValue(data, "mdef"));
                this.Speed = Convert.ToInt64(ModelsHelper.TryGetValue(data, "speed"));
                this.WeaponId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "weapon_id"));
                this.TopArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "top_armor_id"));
                this.BottomArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "bottom_armor_id"));
                this.HeadArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "head_armor_id"));
                this.BackArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "back_armor_id"));
                this.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(data, "insert_date"));
            }

            public long Id { get; set; }

            public long CharacterFormId { get; set; }

            public long Level { get; set; }

            public long MaxLevel { get; set; }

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

            public string InsertDate { get; set; }

            /// <summary>
            /// Same rules as the other deserialize methods: every key present and every value a
            /// string, with insert_date copied as text.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.Id = long.Parse((string)param["id"]);
                this.CharacterFormId = long.Parse((string)param["character_form_id"]);
                this.Level = long.Parse((string)param["level"]);
                this.MaxLevel = long.Parse((string)param["max_level"]);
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
                this.InsertDate = (string)param["insert_date"];
            }

            /// <summary>
            /// Writes the sixteen keys back as strings in the format deserialize reads.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var table = new Dictionary<string, object>();
                table.Add("id", this.Id.ToString());
                table.Add("character_form_id", this.CharacterFormId.ToString());
                table.Add("level", this.Level.ToString());
                table.Add("max_level", this.MaxLevel.ToString());
                table.Add("exp", this.Exp.ToString());
                table.Add("hp", this.Hp.ToString());
                table.Add("atk", this.Atk.ToString());
                table.Add("def", this.Def.ToString());
                table.Add("mdef", this.Mdef.ToString());
                table.Add("speed", this.Speed.ToString());
                table.Add("weapon_id", this.WeaponId.ToString());
                table.Add("top_armor_id", this.TopArmorId.ToString());
                table.Add("bottom_armor_id", this.BottomArmorId.ToString());
                table.Add("head_armor_id", this.HeadArmorId.ToString());
                table.Add("back_armor_id", this.BackArmorId.ToString());
                table.Add("insert_date", this.InsertDate);

                return table;
            }
        }

        /// <summary>
        /// One element of PlayerModelList: seventeen longs and DisplayPattern as text, with the
        /// usual two construction paths.
        /// </summary>
        public class PlayerModel
        {
            public PlayerModel()
            {
            }

            public PlayerModel(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(ModelsHelper.TryGetValue(data, "id"));
                this.BaseType = Convert.ToInt64(ModelsHelper.TryGetValue(data, "base_type"));
                this.CharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "character_form_id"));
                this.BodySize = Convert.ToInt64(ModelsHelper.TryGetValue(data, "body_size"));
                this.BustSize = Convert.ToInt64(ModelsHelper.TryGetValue(data, "bust_size"));
                // Here the color values use keys with no _id suffix, such as hair_color, whereas
                // Player uses hair_color_id. The two classes do not share key names for these
                // fields.
                this.HairColor = Convert.ToInt64(ModelsHelper.TryGetValue(data, "hair_color"));
                this.SkinColor = Convert.ToInt64(ModelsHelper.TryGetValue(data, "skin_color"));
                this.EyeColor = Convert.ToInt64(ModelsHelper.TryGetValue(data, "eye_color"));
                this.PatternColor = Convert.ToInt64(ModelsHelper.TryGetValue(data, "pattern_color"));
                this.HairModelId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "hair_model_id"));
                this.FaceModelId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "face_model_id"));
                this.PatternTextureId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "pattern_texture_id"));
                this.WeaponId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "weapon_id"));
                this.TopArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "top_armor_id"));
                this.BottomArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "bottom_armor_id"));
                this.HeadArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "head_armor_id"));
                this.BackArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "back_armor_id"));
                this.DisplayPattern = Convert.ToString(ModelsHelper.TryGetValue(data, "display_pattern"));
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
            /// Reads the eighteen stored keys; each numeric value must be an integer string.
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
            /// Inverse of deserialize, writing the same eighteen keys.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var table = new Dictionary<string, object>();
                table.Add("id", this.Id.ToString());
                table.Add("base_type", this.BaseType.ToString());
                table.Add("character_form_id", this.CharacterFormId.ToString());
                table.Add("body_size", this.BodySize.ToString());
                table.Add("bust_size", this.BustSize.ToString());
                table.Add("hair_color", this.HairColor.ToString());
                table.Add("skin_color", this.SkinColor.ToString());
                table.Add("eye_color", this.EyeColor.ToString());
                table.Add("pattern_color", this.PatternColor.ToString());
                table.Add("hair_model_id", this.HairModelId.ToString());
                table.Add("face_model_id", this.FaceModelId.ToString());
                table.Add("pattern_texture_id", this.PatternTextureId.ToString());
                table.Add("weapon_id", this.WeaponId.ToString());
                table.Add("top_armor_id", this.TopArmorId.ToString());
                table.Add("bottom_armor_id", this.BottomArmorId.ToString());
                table.Add("head_armor_id", this.HeadArmorId.ToString());
                table.Add("back_armor_id", this.BackArmorId.ToString());
                table.Add("display_pattern", this.DisplayPattern);

                return table;
            }
        }

        /// <summary>
        /// One element of MaxValueList: ten long values. No code in this file compares other values
        /// against them; they are only carried through conversion.
        /// </summary>
        public class MaxValue
        {
            public MaxValue()
            {
            }

            /// <summary>
            /// Server-data path; a null value from the helper becomes 0 for any of the ten fields.
            /// </summary>
            public MaxValue(IDictionary<string, object> data)
            {
                this.MaxRank = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_rank"));
                this.MaxWp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_wp"));
                this.MaxDp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_dp"));
                this.MaxItemCount = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_item_count"));
                this.MaxEquipmentCount = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_equipment_count"));
                this.MaxCharacterCount = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_character_count"));
                this.MaxFriendCount = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_friend_count"));
                this.MaxFriendApplyCount = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_friend_apply_count"));
                this.MaxPartyCount = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_party_count"));
                this.MaxPartyMemberCount = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_party_member_count"));
            }

            public long MaxRank { get; set; }

            public long MaxWp { get; set; }

            public long MaxDp { get; set; }

            public long MaxItemCount { get; set; }

            public long MaxEquipmentCount { get; set; }

            public long MaxCharacterCount { get; set; }

            public long MaxFriendCount { get; set; }

            public long MaxFriendApplyCount { get; set; }

            public long MaxPartyCount { get; set; }

            public long MaxPartyMemberCount { get; set; }

            /// <summary>
            /// Stored-data path; all ten keys must exist, each holding an integer string.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.MaxRank = long.Parse((string)param["max_rank"]);
                this.MaxWp = long.Parse((string)param["max_wp"]);
                this.MaxDp = long.Parse((string)param["max_dp"]);
                this.MaxItemCount = long.Parse((string)param["max_item_count"]);
                this.MaxEquipmentCount = long.Parse((string)param["max_equipment_count"]);
                this.MaxCharacterCount = long.Parse((string)param["max_character_count"]);
                this.MaxFriendCount = long.Parse((string)param["max_friend_count"]);
                this.MaxFriendApplyCount = long.Parse((string)param["max_friend_apply_count"]);
                this.MaxPartyCount = long.Parse((string)param["max_party_count"]);
                this.MaxPartyMemberCount = long.Parse((string)param["max_party_member_count"]);
            }

            /// <summary>
            /// Writes the ten values back as decimal strings.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var table = new Dictionary<string, object>();
                table.Add("max_rank", this.MaxRank.ToString());
                table.Add("max_wp", this.MaxWp.ToString());
                table.Add("max_dp", this.MaxDp.ToString());
                table.Add("max_item_count", this.MaxItemCount.ToString());
                table.Add("max_equipment_count", this.MaxEquipmentCount.ToString());
                table.Add("max_character_count", this.MaxCharacterCount.ToString());
                table.Add("max_friend_count", this.MaxFriendCount.ToString());
                table.Add("max_friend_apply_count", this.MaxFriendApplyCount.ToString());
                table.Add("max_party_count", this.MaxPartyCount.ToString());
                table.Add("max_party_member_count", this.MaxPartyMemberCount.ToString());

                return table;
            }
        }

        /// <summary>
        /// One element of EquipmentList: twelve longs and two date strings, FirstFittingDate and
        /// InsertDate.
        /// </summary>
        public class Equipment
        {
            public Equipment()
            {
            }

            /// <summary>
            /// Server-data path with the same Convert rules as the other nested constructors.
            /// </summary>
            public Equipment(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(ModelsHelper.TryGetValue(data, "id"));
                this.EquipmentId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "equipment_id"));
                this.Exp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "exp"));
                this.Level = Convert.ToInt64(ModelsHelper.TryGetValue(data, "level"));
                this.Hp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "hp"));
                this.Atk = Convert.ToInt64(ModelsHelper.TryGetValue(data, "atk"));
                this.Def = Convert.ToInt64(ModelsHelper.TryGetValue(data, "def"));
                this.Mdef = Convert.ToInt64(ModelsHelper.TryGetValue(data, "mdef"));
                this.Speed = Convert.ToInt64(ModelsHelper.TryGetValue(data, "speed"));
                this.OptionLevel = Convert.ToInt64(ModelsHelper.TryGetValue(data, "option_level"));
                this.FirstFittingDate = Convert.ToString(ModelsHelper.TryGetValue(data, "first_fitting_date"));
                // FittingFlg and KeepFlg are longs, not bools, so any integer the source sends is
                // kept. A JSON true converts to 1 through Convert.ToInt64.
                this.FittingFlg = Convert.ToInt64(ModelsHelper.TryGetValue(data, "fitting_flg"));
                this.KeepFlg = Convert.ToInt64(ModelsHelper.TryGetValue(data, "keep_flg"));
                this.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(data, "insert_date"));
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

            public long OptionLevel { get; set; }

            public string FirstFittingDate { get; set; }

            public long FittingFlg { get; set; }

            public long KeepFlg { get; set; }

            public string InsertDate { get; set; }

            /// <summary>
            /// Both date keys are copied as strings, and the other twelve are parsed with
            /// long.Parse.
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
                this.OptionLevel = long.Parse((string)param["option_level"]);
                this.FirstFittingDate = (string)param["first_fitting_date"];
                this.FittingFlg = long.Parse((string)param["fitting_flg"]);
                this.KeepFlg = long.Parse((string)param["keep_flg"]);
                this.InsertDate = (string)param["insert_date"];
            }

            /// <summary>
            /// Writes the fourteen keys; the dates pass through as they are.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var table = new Dictionary<string, object>();
                table.Add("id", this.Id.ToString());
                table.Add("equipment_id", this.EquipmentId.ToString());
                table.Add("exp", this.Exp.ToString());
                table.Add("level", this.Level.ToString());
                table.Add("hp", this.Hp.ToString());
                table.Add("atk", this.Atk.ToString());
                table.Add("def", this.Def.ToString());
                table.Add("mdef", this.Mdef.ToString());
                table.Add("speed", this.Speed.ToString());
                table.Add("option_level", this.OptionLevel.ToString());
                table.Add("first_fitting_date", this.FirstFittingDate);
                table.Add("fitting_flg", this.FittingFlg.ToString());
                table.Add("keep_flg", this.KeepFlg.ToString());
                table.Add("insert_date", this.InsertDate);

                return table;
            }
        }

        /// <summary>
        /// One element of DrainTreeList: five longs and DrainTreeInfo as text.
        /// </summary>
        public class DrainTree
        {
            public DrainTree()
            {
            }

            public DrainTree(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(ModelsHelper.TryGetValue(data, "id"));
                this.DataDrainId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "data_drain_id"));
                this.DrainPoint = Convert.ToInt64(ModelsHelper.TryGetValue(data, "drain_point"));
                this.Level = Convert.ToInt64(ModelsHelper.TryGetValue(data, "level"));
                this.BuildValue = Convert.ToInt64(ModelsHelper.TryGetValue(data, "build_value"));
                // DrainTreeInfo is copied as text. If the source sent an object or array here,
                // Convert.ToString would return that object's type name rather than its content.
                this.DrainTreeInfo = Convert.ToString(ModelsHelper.TryGetValue(data, "drain_tree_info"));
            }

            public long Id { get; set; }

            public long DataDrainId { get; set; }

            public long DrainPoint { get; set; }

            public long Level { get; set; }

            public long BuildValue { get; set; }

            public string DrainTreeInfo { get; set; }

            /// <summary>
            /// All six keys must exist; DrainTreeInfo must be a string or null.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.Id = long.Parse((string)param["id"]);
                this.DataDrainId = long.Parse((string)param["data_drain_id"]);
                this.DrainPoint = long.Parse((string)param["drain_point"]);
                this.Level = long.Parse((string)param["level"]);
                this.BuildValue = long.Parse((string)param["build_value"]);
                this.DrainTreeInfo = (string)param["drain_tree_info"];
            }

            /// <summary>
            /// Writes the six keys back; DrainTreeInfo is copied without change.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var table = new Dictionary<string, object>();
                table.Add("id", this.Id.ToString());
                table.Add("data_drain_id", this.DataDrainId.ToString());
                table.Add("drain_point", this.DrainPoint.ToString());
                table.Add("level", this.Level.ToString());
                table.Add("build_value", this.BuildValue.ToString());
                table.Add("drain_tree_info", this.DrainTreeInfo);

                return table;
            }
        }

        /// <summary>
        /// One element of CharacterList, carrying its own FormList. The two read paths expect that
        /// list in different shapes. The dictionary constructor wants "form" as an array of
        /// objects, while deserialize wants a JSON string containing that array, which is what
        /// createTable writes.
        /// </summary>
        public class Character
        {
            public Character()
            {
            }

            /// <summary>
            /// Server-data path. Scalars are converted leniently, but "form" is read with the
            /// indexer.
            /// </summary>
            public Character(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(ModelsHelper.TryGetValue(data, "id"));
                this.CharacterId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "character_id"));
                this.FriendlyLevel = Convert.ToInt64(ModelsHelper.TryGetValue(data, "friendly_level"));
                this.FriendlyExp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "friendly_exp"));
                this.UserFittingId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "user_fitting_id"));
                this.FormList = new List<Form>();
                // The "form" key must exist and hold a List<object>, or this loop throws. An empty
                // array leaves FormList empty.
                foreach (var element in (data["form"] as List<object>))
                {
                    this.FormList.Add(new Form(element as Dictionary<string, object>));
                }
            }

            public long Id { get; set; }

            public long CharacterId { get; set; }

            public long FriendlyLevel { get; set; }

            public long FriendlyExp { get; set; }

            public long UserFittingId { get; set; }

            /// <summary>
            /// Stays null on an instance made with the empty constructor until deserialize or the
            /// dictionary constructor sets it. createTable iterates it.
            /// </summary>
            public List<Form> FormList { get; set; }

            /// <summary>
            /// Stored-data path. The five scalars are parsed, then the form list is rebuilt from
            /// its string.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.Id = long.Parse((string)param["id"]);
                this.CharacterId = long.Parse((string)param["character_id"]);
                this.FriendlyLevel = long.Parse((string)param["friendly_level"]);
                this.FriendlyExp = long.Parse((string)param["friendly_exp"]);
                this.UserFittingId = long.Parse((string)param["user_fitting_id"]);
                this.FormList = new List<Form>();
                // The value is JSON text and is parsed a second time here. For example,
                // createTable on a character with one form writes "form":"[{...}]", and the outer
                // UserDetail column then escapes that string once more.
                foreach (var data in (Json.Deserialize((string)param["form"]) as List<object>))
                {
                    var formModel = new Form();
                    formModel.deserialize(data as Dictionary<string, object>);
                    this.FormList.Add(formModel);
                }
            }

            /// <summary>
            /// Builds the form array first, then adds the scalars. The form list becomes a JSON
            /// string inside this dictionary rather than a nested list, so it is encoded twice once
            /// the outer list is serialized.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var table = new Dictionary<string, object>();
                var formJson = new List<Object>();
                foreach (Form param in this.FormList)
                {
                    formJson.Add(param.createTable());
                }
                table.Add("id", this.Id.ToString());
                table.Add("character_id", this.CharacterId.ToString());
                table.Add("friendly_level", this.FriendlyLevel.ToString());
                table.Add("friendly_exp", this.FriendlyExp.ToString());
                table.Add("user_fitting_id", this.UserFittingId.ToString());
                // Storing the forms as a string here is what makes deserialize parse "form" with
                // Json.Deserialize, so changing one side requires changing the other.
                table.Add("form", Json.Serialize(formJson));

                return table;
            }

            #region 複合キー内モデル

            /// <summary>
            /// Form record nested under Character. It has the same keys and value types as
            /// PlayerForm, but its property names are lower camel case, so callers write id and
            /// level here where PlayerForm has Id and Level.
            /// </summary>
            public class Form
            {
                public Form()
                {
                }

                /// <summary>
                /// Server-data path; every long field becomes 0 when the helper returns null.
                /// </summary>
                public Form(IDictionary<string, object> data)
                {
                    this.id = Convert.ToInt64(ModelsHelper.TryGetValue(data, "id"));
                    this.characterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "character_form_id"));
                    this.level = Convert.ToInt64(ModelsHelper.TryGetValue(data, "level"));
                    this.maxLevel = Convert.ToInt64(ModelsHelper.TryGetValue(data, "max_level"));
                    this.exp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "exp"));
                    this.hp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "hp"));
                    this.atk = Convert.ToInt64(ModelsHelper.TryGetValue(data, "atk"));
                    this.def = Convert.ToInt64(ModelsHelper.TryGetValue(data, "def"));
                    this.mdef = Convert.ToInt64(ModelsHelper.TryGetValue(data, "mdef"));
                    this.speed = Convert.ToInt64(ModelsHelper.TryGetValue(data, "speed"));
                    this.weaponId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "weapon_id"));
                    this.topArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "top_armor_id"));
                    this.bottomArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "bottom_armor_id"));
                    this.headArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "head_armor_id"));
                    this.backArmorId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "back_armor_id"));
                    this.insertDate = Convert.ToString(ModelsHelper.TryGetValue(data, "insert_date"));
                }

                public long id { get; set; }

                public long characterFormId { get; set; }

                public long level { get; set; }

                public long maxLevel { get; set; }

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
                /// Stored-data path; all sixteen keys must exist, and the fifteen numeric ones must
                /// hold integer strings.
                /// </summary>
                public void deserialize(IDictionary<string, object> param)
                {
                    this.id = long.Parse((string)param["id"]);
                    this.characterFormId = long.Parse((string)param["character_form_id"]);
                    this.level = long.Parse((string)param["level"]);
                    this.maxLevel = long.Parse((string)param["max_level"]);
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
                /// Inverse of deserialize, writing numbers as decimal strings and insertDate
                /// unchanged.
                /// </summary>
                public Dictionary<string, object> createTable()
                {
                    var table = new Dictionary<string, object>();
                    table.Add("id", this.id.ToString());
                    table.Add("character_form_id", this.characterFormId.ToString());
                    table.Add("level", this.level.ToString());
                    table.Add("max_level", this.maxLevel.ToString());
                    table.Add("exp", this.exp.ToString());
                    table.Add("hp", this.hp.ToString());
                    table.Add("atk", this.atk.ToString());
                    table.Add("def", this.def.ToString());
                    table.Add("mdef", this.mdef.ToString());
                    table.Add("speed", this.speed.ToString());
                    table.Add("weapon_id", this.weaponId.ToString());
                    table.Add("top_armor_id", this.topArmorId.ToString());
                    table.Add("bottom_armor_id", this.bottomArmorId.ToString());
                    table.Add("head_armor_id", this.headArmorId.ToString());
                    table.Add("back_armor_id", this.backArmorId.ToString());
                    table.Add("insert_date", this.insertDate);

                    return table;
                }
            }
            #endregion
        }

        /// <summary>
        /// One element of SkillList: nine longs, including the user character and form ids the
        /// skill refers to.
        /// </summary>
        public class Skill
        {
            public Skill()
            {
            }

            /// <summary>
            /// Server-data path with the same Convert rules as the other nested constructors.
            /// </summary>
            public Skill(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(ModelsHelper.TryGetValue(data, "id"));
                this.SkillId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "skill_id"));
                this.UserCharacterId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "user_character_id"));
                this.UserCharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "user_character_form_id"));
                this.UseFlg = Convert.ToInt64(ModelsHelper.TryGetValue(data, "use_flg"));
                this.SkillCategory = Convert.ToInt64(ModelsHelper.TryGetValue(data, "skill_category"));
                this.LeaderSkillFlg = Convert.ToInt64(ModelsHelper.TryGetValue(data, "leader_skill_flg"));
                this.Level = Convert.ToInt64(ModelsHelper.TryGetValue(data, "level"));
                this.Exp = Convert.ToInt64(ModelsHelper.TryGetValue(data, "exp"));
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
            /// Stored-data path; all nine keys must exist as integer strings.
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

            /// <summary>
            /// Writes the nine values back as decimal strings.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var table = new Dictionary<string, object>();
                table.Add("id", this.Id.ToString());
                table.Add("skill_id", this.SkillId.ToString());
                table.Add("user_character_id", this.UserCharacterId.ToString());
                table.Add("user_character_form_id", this.UserCharacterFormId.ToString());
                table.Add("use_flg", this.UseFlg.ToString());
                table.Add("skill_category", this.SkillCategory.ToString());
                table.Add("leader_skill_flg", this.LeaderSkillFlg.ToString());
                table.Add("level", this.Level.ToString());
                table.Add("exp", this.Exp.ToString());

                return table;
            }
        }

        /// <summary>
        /// One element of PartyList: an id, a leader value and a member list. Inside Party, the
        /// name Character resolves to the nested Party.Character, which holds only position and
        /// user_character_form_id. CharacterList here is therefore a different type from
        /// UserDetail.CharacterList.
        /// </summary>
        public class Party
        {
            public Party()
            {
            }

            public Party(IDictionary<string, object> data)
            {
                this.Id = Convert.ToInt64(ModelsHelper.TryGetValue(data, "id"));
                // Leader is kept as a plain long. Nothing here checks it against any member's
                // position or form id.
                this.Leader = Convert.ToInt64(ModelsHelper.TryGetValue(data, "leader"));
                this.CharacterList = new List<Character>();
                // The "character" key must exist and hold a List<object>. Each element becomes a
                // Party.Character.
                foreach (var element in (data["character"] as List<object>))
                {
                    this.CharacterList.Add(new Character(element as Dictionary<string, object>));
                }
            }

            public long Id { get; set; }

            public long Leader { get; set; }

            /// <summary>
            /// Null on an instance made with the empty constructor until deserialize or the
            /// dictionary constructor sets it. createTable iterates it.
            /// </summary>
            public List<Character> CharacterList { get; set; }

            public void deserialize(IDictionary<string, object> param)
            {
                this.Id = long.Parse((string)param["id"]);
                this.Leader = long.Parse((string)param["leader"]);
                this.CharacterList = new List<Character>();
                // "character" is the JSON string that createTable wrote and is parsed again here.
                // Text that is not a JSON array makes the as-cast null and the loop throw.
                foreach (var data in (Json.Deserialize((string)param["character"]) as List<object>))
                {
                    var characterModel = new Character();
                    characterModel.deserialize(data as Dictionary<string, object>);
                    this.CharacterList.Add(characterModel);
                }
            }

            /// <summary>
            /// Members are written as a JSON string inside this dictionary, the same double
            /// encoding Character uses for its forms.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                var table = new Dictionary<string, object>();
                var characterJson = new List<Object>();
                foreach (Character param in this.CharacterList)
                {
                    characterJson.Add(param.createTable());
                }
                table.Add("id", this.Id.ToString());
                table.Add("leader", this.Leader.ToString());
                table.Add("character", Json.Serialize(characterJson));

                return table;
            }

            #region 複合キー内モデル

            /// <summary>
            /// Party member slot: a position and a user character form id, both longs, with lower
            /// camel case names like Character.Form.
            /// </summary>
            public class Character
            {
                public Character()
                {
                }

                public Character(IDictionary<string, object> data)
                {
                    // A server entry {"position": 2, "user_character_form_id": 55} gives position
                    // 2 and userCharacterFormId 55. createTable writes them back as "2" and "55".
                    this.position = Convert.ToInt64(ModelsHelper.TryGetValue(data, "position"));
                    this.userCharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "user_character_form_id"));
                }

                public long position { get; set; }

                public long userCharacterFormId { get; set; }

                /// <summary>
                /// Both keys must exist as integer strings, the form createTable writes.
                /// </summary>
                public void deserialize(IDictionary<string, object> param)
                {
                    this.position = long.Parse((string)param["position"]);
                    this.userCharacterFormId = long.Parse((string)param["user_character_form_id"]);
                }

                public Dictionary<string, object> createTable()
                {
                    var table = new Dictionary<string, object>();
                    table.Add("position", this.position.ToString());
                    table.Add("user_character_form_id", this.userCharacterFormId.ToString());

                    return table;
                }
            }
            #endregion
        }

        /// <summary>
        /// One element of ArenaScoreList: four longs. WinCount and LoseCount are kept separately,
        /// and no total or ratio is derived from them here.
        /// </summary>
        public class ArenaScore
        {
            public ArenaScore()
            {
            }

            /// <summary>
            /// Server-data path; a null value from the helper becomes 0 for any of the four fields.
            /// </summary>
            public ArenaScore(IDictionary<string, object> data)
            {
                this.ArenaPoint = Convert.ToInt64(ModelsHelper.TryGetValue(data, "arena_point"));
                this.ArenaRankId = Convert.ToInt64(ModelsHelper.TryGetValue(data, "arena_rank_id"));
                this.WinCount = Convert.ToInt64(ModelsHelper.TryGetValue(data, "win_count"));
                this.LoseCount = Convert.ToInt64(ModelsHelper.TryGetValue(data, "lose_count"));
            }

            public long ArenaPoint { get; set; }

            public long ArenaRankId { get; set; }

            public long WinCount { get; set; }

            public long LoseCount { get; set; }

            /// <summary>
            /// Stored-data path; all four keys must hold integer strings.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                this.ArenaPoint = long.Parse((string)param["arena_point"]);
                this.ArenaRankId = long.Parse((string)param["arena_rank_id"]);
                this.WinCount = long.Parse((string)param["win_count"]);
                this.LoseCount = long.Parse((string)param["lose_count"]);
            }

            public Dictionary<string, object> createTable()
            {
                var table = new Dictionary<string, object>();
                table.Add("arena_point", this.ArenaPoint.ToString());
                table.Add("arena_rank_id", this.ArenaRankId.ToString());
                table.Add("win_count", this.WinCount.ToString());
                table.Add("lose_count", this.LoseCount.ToString());

                return table;
            }
        }
        #endregion

        /// <summary>
        /// Holds the table name as a constant so code can use it without creating a UserDetail. It
        /// carries the same text as the TableName override.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "userDetail";
        }
    }
}
