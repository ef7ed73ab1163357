/*
 * Converts rows of the character_friendly_quest table, which link a character id and a quest id to
 * a friendly level, to and from an object with seven string properties.
 * createCharacterFriendlyQuest fills the object from an IDictionary, converting each value to a
 * string. deserialize fills it from a Hashtable after base processing. serialize and createTable
 * turn the properties back into Column objects or a plain dictionary. setSchema lists the same
 * seven names as TEXT columns with id as the key.
 */
namespace Model.Master
{
    using System.Collections.Generic;
    using ModelsUtil;
    using UnityLibs;

    /// <summary>
    /// A single quest-link row. The ids and the level are strings, so matching a character means
    /// comparing text such as "101", not numbers.
    /// </summary>
    public class CharacterFriendlyQuest : ModelBaseForMaster
    {
        /// <summary>
        /// Empty constructor. All values are assigned afterwards, by the factory or by deserialize.
        /// </summary>
        public CharacterFriendlyQuest()
        {
        }

        /// <summary>
        /// Returns the table name from the nested Constants class. The value is fixed at compile
        /// time.
        /// </summary>
        public override string TableName { get { return Constants.TableName; } }

        #region プロパティ

        /// <summary>
        /// Primary key of the row, as declared in setSchema.
        /// </summary>
        public string Id { get; set; }

		/// <summary>
		/// character_Id
		/// </summary>
        public string CharacterId { get; set; }

		/// <summary>
		/// quest_id
		/// </summary>
        public string QuestId { get; set; }

		/// <summary>
		/// 友好レベル
		/// </summary>
        public string FriendlyLevel { get; set; }

		/// <summary>
		/// 削除フラグ
		/// </summary>
        public string DeleteFlg { get; set; }

        /// <summary>
        /// Timestamps are held as plain strings, with no date parsing.
        /// </summary>
        public string InsertDate { get; set; }

        public string UpdateDate { get; set; }
        #endregion

        #region テーブルカラム
        /// <summary>
        /// The table name lives here as a const so it is reachable without an instance.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "character_friendly_quest";
        }

        #endregion

        #region インスタンス化
        /// <summary>
        /// Looks up each column through ModelsHelper.TryGetValue and then Convert.ToString. A
        /// friendly_level stored as the integer 3 becomes "3", and a null lookup result becomes an
        /// empty string.
        /// </summary>
        public static CharacterFriendlyQuest createCharacterFriendlyQuest(IDictionary<string, object> param)
        {
            CharacterFriendlyQuest model = new CharacterFriendlyQuest();
            model.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.CharacterId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "character_id"));
            model.QuestId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "quest_id"));
            model.FriendlyLevel = System.Convert.ToString(ModelsHelper.TryGetValue(param, "friendly_level"));
            model.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }
		#endregion

        /// <summary>
        /// Declares the seven TEXT columns in the same order serialize uses, with id as the primary
        /// key.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var schemas = new List<Schema>();
            schemas.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            schemas.Add(new Schema("TEXT", "character_id"));
            schemas.Add(new Schema("TEXT", "quest_id"));
            schemas.Add(new Schema("TEXT", "friendly_level"));
            schemas.Add(new Schema("TEXT", "delete_flg"));
            schemas.Add(new Schema("TEXT", "insert_date"));
            schemas.Add(new Schema("TEXT", "update_date"));
            // Passes the finished list to the base class. A column added to this list also needs
            // entries in the factory, serialize, deserialize and createTable.
            base.setSchema(schemas);
        }

        /// <summary>
        /// Turns each property into a Column with ConditionType.None and ConjuctionType.None, then
        /// lets base.serialize produce the result.
        /// </summary>
        public override List<Column> serialize()
        {
            var columns = new List<Column>();
            columns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("character_id", CharacterId, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("quest_id", QuestId, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("friendly_level", FriendlyLevel, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
            return base.serialize(columns);
        }

        /// <summary>
        /// Assigns each column by casting straight to string. An absent key yields null, and a
        /// non-string value such as a boxed int throws InvalidCastException instead of being
        /// converted as in the factory.
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
        {
            base.deserialize(param);
            Id = (string) param["id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            CharacterId = (string) param["character_id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            QuestId = (string) param["quest_id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            FriendlyLevel = (string) param["friendly_level"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            DeleteFlg = (string) param["delete_flg"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            InsertDate = (string) param["insert_date"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            UpdateDate = (string) param["update_date"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
        }

        /// <summary>
        /// Returns a new dictionary with one entry per column. The seven keys are distinct
        /// literals, so Add never meets a duplicate, and null values pass through as null.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var table = new Dictionary<string, object>();
            table.Add("id", Id);
            table.Add("character_id", CharacterId);
            table.Add("quest_id", QuestId);
            table.Add("friendly_level", FriendlyLevel);
            table.Add("delete_flg", DeleteFlg);
            table.Add("insert_date", InsertDate);
            table.Add("update_date", UpdateDate);
            return table;
        }
    }
}
