/*
 * Holds one row of the quest_wave master table as ten string properties, keyed by id and carrying
 * a quest_scene_id column. The static factory fills an instance from a dictionary using
 * Convert.ToString. deserialize fills an instance from a Hashtable using direct casts, after
 * calling the base class. serialize and createTable write the properties back out under the same
 * ten column names that setSchema declares as TEXT.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    public class QuestWave:ModelBaseForMaster
    {
        public static class Constants
        {
            public const string TableName = "quest_wave";
        }
        public override string TableName { get { return Constants.TableName; } }
        public QuestWave() {}
		public string Id { get; set; }
		public string QuestSceneId { get; set; }
		public string Name { get; set; }
		public string Story { get; set; }
		/// <summary>
		/// BossFlg is text like the rest, so a flag arrives as whatever the source held, for
		/// example "1" after Convert.ToString of the integer 1; compare it as text or parse it
		/// first.
		/// </summary>
		public string BossFlg { get; set; }
		public string DirectionId { get; set; }
		public string BgmId { get; set; }
		public string DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate { get; set; }

        /// <summary>
        /// Null entries become empty strings through Convert.ToString, whereas deserialize leaves
        /// absent columns null, so a null check gives different answers depending on which path
        /// built the object.
        /// </summary>
        public static QuestWave createQuestWave(IDictionary<string, object> param) {
            var model = new QuestWave();
            model.Id = Convert.ToString(param.TryGetValue("id"));
            model.QuestSceneId = Convert.ToString(param.TryGetValue("quest_scene_id"));
            model.Name = Convert.ToString(param.TryGetValue("name"));
            model.Story = Convert.ToString(param.TryGetValue("story"));
            model.BossFlg = Convert.ToString(param.TryGetValue("boss_flg"));
            model.DirectionId = Convert.ToString(param.TryGetValue("direction_id"));
            model.BgmId = Convert.ToString(param.TryGetValue("bgm_id"));
            model.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
            model.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
            model.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
            return model;
        }
        /// <summary>
        /// The column list is rebuilt on every call and passed to the base class; adding a column
        /// means adding it here and in the factory, serialize, deserialize and createTable with the
        /// same spelling.
        /// </summary>
        protected override void setSchema(List<Schema> Param) {
            var schemaList = new List<UnityLibs.Schema>();
            schemaList.Add(new UnityLibs.Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            schemaList.Add(new UnityLibs.Schema("TEXT", "quest_scene_id"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "name"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "story"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "boss_flg"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "direction_id"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "bgm_id"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "delete_flg"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "insert_date"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "update_date"));
            base.setSchema(schemaList);
        }
        public override List<Column> serialize() {
            var Param = new List<UnityLibs.Column>();
            Param.Add(new UnityLibs.Column("id", Id));
            Param.Add(new UnityLibs.Column("quest_scene_id", QuestSceneId));
            Param.Add(new UnityLibs.Column("name", Name));
            Param.Add(new UnityLibs.Column("story", Story));
            Param.Add(new UnityLibs.Column("boss_flg", BossFlg));
            Param.Add(new UnityLibs.Column("direction_id", DirectionId));
            Param.Add(new UnityLibs.Column("bgm_id", BgmId));
            Param.Add(new UnityLibs.Column("delete_flg", DeleteFlg));
            Param.Add(new UnityLibs.Column("insert_date", InsertDate));
            Param.Add(new UnityLibs.Column("update_date", UpdateDate));
            return base.serialize(Param);
        }
        /// <summary>
        /// The base call runs first, then each property is overwritten from the Hashtable; a
        /// non-string value in any column throws InvalidCastException at that line, after the
        /// earlier properties have already been set.
        /// </summary>
        public override void deserialize(Hashtable param) {
            base.deserialize(param);
            Id = (string)param["id"];
            QuestSceneId = (string)param["quest_scene_id"];
            Name = (string)param["name"];
            Story = (string)param["story"];
            BossFlg = (string)param["boss_flg"];
            DirectionId = (string)param["direction_id"];
            BgmId = (string)param["bgm_id"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
		/// <summary>
		/// Produces a fresh dictionary on each call, so adding to or removing from it does not
		/// touch this object's properties.
		/// </summary>
		public Dictionary<string, object> createTable() {
            var dict = new Dictionary<string, object>();
            dict.Add("id", Id);
            dict.Add("quest_scene_id", QuestSceneId);
            dict.Add("name", Name);
            dict.Add("story", Story);
            dict.Add("boss_flg", BossFlg);
            dict.Add("direction_id", DirectionId);
            dict.Add("bgm_id", BgmId);
            dict.Add("delete_flg", DeleteFlg);
            dict.Add("insert_date", InsertDate);
            dict.Add("update_date", UpdateDate);
            return dict;
        }
	}
}
