/*
 * Holds one quest_scene row with all twenty-four columns as strings and moves it between three
 * forms. createQuestScene fills it from a key/value dictionary, serialize emits named columns, and
 * deserialize reads it back from a Hashtable. setSchema describes the same columns as TEXT, with
 * id as primary key. Each method spells out the column names on its own, so adding, dropping or
 * renaming a column means editing the property, the schema entry, the serialize column and both
 * readers together, in the same order.
 */
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    /// <summary>
    /// Master definition of one scene of a quest. Every field is kept as the stored string.
    /// </summary>
    public class QuestScene : ModelBaseForMaster
    {
        /// <summary>
        /// The empty constructor leaves every property null until one of the readers fills it.
        /// </summary>
        public QuestScene()
        {
        }

        /// <summary>
        /// The table name ties these rows to the quest_scene table that setSchema describes.
        /// </summary>
        public override string TableName {
            get {
                return "quest_scene";
            }
        }

        /// <summary>
        /// Id fills the primary key column, so each stored scene needs a distinct value.
        /// </summary>
        public string Id { get;set;}
        public string QuestId { get;set;}
        public string Name { get;set;}
        public string Mode { get;set;}
        /// <summary>
        /// Scene numbers are text, so ordering scenes by this value compares characters: "10" sorts
        /// before "9" unless the values are parsed first.
        /// </summary>
        public string SceneNo { get;set;}
        public string UseWp { get;set;}
        public string ExemptionPattern { get;set;}
        public string ExemptionValue { get;set;}
        public string EnemyLevel { get;set;}
        public string DrainPoint { get;set;}
        public string RuneMaxCount { get;set;}
        public string PrologueOutline { get;set;}
        public string PrologueStory { get;set;}
        public string EpilogueOutline { get;set;}
        public string EpilogueStory { get;set;}
        public string BattleBackgroundId { get;set;}
        /// <summary>
        /// The rank bounds are strings as well, so code that checks a rank against them has to
        /// convert both, for example "5" and "20", to numbers before comparing.
        /// </summary>
        public string DisplayRankMin { get;set;}
        public string DisplayRankMax { get;set;}
        /// <summary>
        /// The three Need columns stay as text exactly as stored, and nothing here checks that the
        /// scene or form they name exists.
        /// </summary>
        public string NeedQuestSceneId { get;set;}
        public string NeedCharacterFormId { get;set;}
        public string NeedCharacterFormLevel { get;set;}
        public string DeleteFlg { get;set;}
        public string InsertDate { get;set;}
        public string UpdateDate { get;set;}

        /// <summary>
        /// A missing key becomes an empty string.
        /// </summary>
        public static QuestScene createQuestScene(IDictionary<string,object> param)
        {
            QuestScene result = new QuestScene();
            // Each key is looked up separately and passed through Convert.ToString, so a numeric
            // value such as 3 under "scene_no" becomes "3".
            result.Id = System.Convert.ToString(param.TryGetValue<string,object>("id"));
            result.QuestId = System.Convert.ToString(param.TryGetValue<string,object>("quest_id"));
            result.Name = System.Convert.ToString(param.TryGetValue<string,object>("name"));
            result.Mode = System.Convert.ToString(param.TryGetValue<string,object>("mode"));
            result.SceneNo = System.Convert.ToString(param.TryGetValue<string,object>("scene_no"));
            result.UseWp = System.Convert.ToString(param.TryGetValue<string,object>("use_wp"));
            result.ExemptionPattern = System.Convert.ToString(param.TryGetValue<string,object>("exemption_pattern"));
            result.ExemptionValue = System.Convert.ToString(param.TryGetValue<string,object>("exemption_value"));
            result.EnemyLevel = System.Convert.ToString(param.TryGetValue<string,object>("enemy_level"));
            result.DrainPoint = System.Convert.ToString(param.TryGetValue<string,object>("drain_point"));
            result.RuneMaxCount = System.Convert.ToString(param.TryGetValue<string,object>("rune_max_count"));
            // The prologue and epilogue fields are copied in full, and nothing here trims them or
            // limits their length.
            result.PrologueOutline = System.Convert.ToString(param.TryGetValue<string,object>("prologue_outline"));
            result.PrologueStory = System.Convert.ToString(param.TryGetValue<string,object>("prologue_story"));
            result.EpilogueOutline = System.Convert.ToString(param.TryGetValue<string,object>("epilogue_outline"));
            result.EpilogueStory = System.Convert.ToString(param.TryGetValue<string,object>("epilogue_story"));
            result.BattleBackgroundId = System.Convert.ToString(param.TryGetValue<string,object>("battle_background_id"));
            result.DisplayRankMin = System.Convert.ToString(param.TryGetValue<string,object>("display_rank_min"));
            result.DisplayRankMax = System.Convert.ToString(param.TryGetValue<string,object>("display_rank_max"));
            result.NeedQuestSceneId = System.Convert.ToString(param.TryGetValue<string,object>("need_quest_scene_id"));
            result.NeedCharacterFormId = System.Convert.ToString(param.TryGetValue<string,object>("need_character_form_id"));
            result.NeedCharacterFormLevel = System.Convert.ToString(param.TryGetValue<string,object>("need_character_form_level"));
            result.DeleteFlg = System.Convert.ToString(param.TryGetValue<string,object>("delete_flg"));
            result.InsertDate = System.Convert.ToString(param.TryGetValue<string,object>("insert_date"));
            // update_date is read last, and any key in the dictionary without a matching line here
            // is ignored.
            result.UpdateDate = System.Convert.ToString(param.TryGetValue<string,object>("update_date"));

            return result;
        }

        /// <summary>
        /// The list below has one entry per property, in the order serialize emits them, and every
        /// entry is TEXT.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> schemaList = new List<Schema>() {
                new Schema("TEXT", "id", new []{Schema.Attribute.Primary_Key}),
                new Schema("TEXT", "quest_id"),
                new Schema("TEXT", "name"),
                new Schema("TEXT", "mode"),
                new Schema("TEXT", "scene_no"),
                new Schema("TEXT", "use_wp"),
                new Schema("TEXT", "exemption_pattern"),
                new Schema("TEXT", "exemption_value"),
                new Schema("TEXT", "enemy_level"),
                new Schema("TEXT", "drain_point"),
                new Schema("TEXT", "rune_max_count"),
                new Schema("TEXT", "prologue_outline"),
                new Schema("TEXT", "prologue_story"),
                new Schema("TEXT", "epilogue_outline"),
                new Schema("TEXT", "epilogue_story"),
                new Schema("TEXT", "battle_background_id"),
                new Schema("TEXT", "display_rank_min"),
                new Schema("TEXT", "display_rank_max"),
                new Schema("TEXT", "need_quest_scene_id"),
                new Schema("TEXT", "need_character_form_id"),
                new Schema("TEXT", "need_character_form_level"),
                new Schema("TEXT", "delete_flg"),
                new Schema("TEXT", "insert_date"),
                new Schema("TEXT", "update_date")
            };

            base.setSchema(schemaList);
        }

        /// <summary>
        /// Each Column pairs a column name with the current property value, and a property that was
        /// never assigned is passed on as null.
        /// </summary>
        public override List<Column> serialize()
        {
            List<Column> columnList = new List<Column>() {
                new Column("id", Id),
                new Column("quest_id", QuestId),
                new Column("name", Name),
                new Column("mode", Mode),
                new Column("scene_no", SceneNo),
                new Column("use_wp", UseWp),
                new Column("exemption_pattern", ExemptionPattern),
                new Column("exemption_value", ExemptionValue),
                new Column("enemy_level", EnemyLevel),
                new Column("drain_point", DrainPoint),
                new Column("rune_max_count", RuneMaxCount),
                new Column("prologue_outline", PrologueOutline),
                new Column("prologue_story", PrologueStory),
                new Column("epilogue_outline", EpilogueOutline),
                new Column("epilogue_story", EpilogueStory),
                new Column("battle_background_id", BattleBackgroundId),
                new Column("display_rank_min", DisplayRankMin),
                new Column("display_rank_max", DisplayRankMax),
                new Column("need_quest_scene_id", NeedQuestSceneId),
                new Column("need_character_form_id", NeedCharacterFormId),
                new Column("need_character_form_level", NeedCharacterFormLevel),
                new Column("delete_flg", DeleteFlg),
                new Column("insert_date", InsertDate),
                new Column("update_date", UpdateDate),
            };

            // Whatever the base serialize returns for this list is passed straight back.
            return base.serialize (columnList);
        }

        public override void deserialize(Hashtable param)
        {
            // The base class reads the Hashtable before any property here is set.
            base.deserialize (param);
            // A Hashtable gives null for a missing key, so an absent column leaves the property
            // null, whereas createQuestScene turns the same gap into an empty string. A non-string
            // value makes the cast throw InvalidCastException.
            this.Id = (string)param ["id"];
            this.QuestId = (string)param ["quest_id"];
            this.Name = (string)param ["name"];
            this.Mode = (string)param ["mode"];
            this.SceneNo = (string)param ["scene_no"];
            this.UseWp = (string)param ["use_wp"];
            this.ExemptionPattern = (string)param ["exemption_pattern"];
            this.ExemptionValue = (string)param ["exemption_value"];
            this.EnemyLevel = (string)param ["enemy_level"];
            this.DrainPoint = (string)param ["drain_point"];
            this.RuneMaxCount = (string)param ["rune_max_count"];
            this.PrologueOutline = (string)param ["prologue_outline"];
            this.PrologueStory = (string)param ["prologue_story"];
            this.EpilogueOutline = (string)param ["epilogue_outline"];
            this.EpilogueStory = (string)param ["epilogue_story"];
            this.BattleBackgroundId = (string)param ["battle_background_id"];
            this.DisplayRankMin = (string)param ["display_rank_min"];
            this.DisplayRankMax = (string)param ["display_rank_max"];
            this.NeedQuestSceneId = (string)param ["need_quest_scene_id"];
            this.NeedCharacterFormId = (string)param ["need_character_form_id"];
            this.NeedCharacterFormLevel = (string)param ["need_character_form_level"];
            this.DeleteFlg = (string)param ["delete_flg"];
            this.InsertDate = (string)param ["insert_date"];
            // If the cast on any earlier key throws, the properties before it are already
            // overwritten and the rest keep their old values.
            this.UpdateDate = (string)param ["update_date"];
        }
    }
}
