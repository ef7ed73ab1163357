/*
 * Converts rows of the character_max_level table to and from an object with eight string
 * properties. Each row ties a character to an added maximum level, a limit break count and an
 * awake id. createCharacterMaxLevel builds an instance from an IDictionary by converting each
 * value to a string. deserialize fills one from a Hashtable after base processing. serialize gives
 * Column objects to the base class, and createTable returns a plain dictionary. setSchema declares
 * the same eight TEXT columns with id as the key.
 */
namespace Model.Master
{
    using System.Collections.Generic;
    using ModelsUtil;
    using UnityLibs;

    /// <summary>
    /// One max-level row. AddMaxLevel and LimitBreakCount are numeric in meaning but held as
    /// strings. Summing "5" and "5" with + gives "55", so parse them first.
    /// </summary>
    public class CharacterMaxLevel : ModelBaseForMaster
    {
        /// <summary>
        /// Empty constructor. Properties are assigned afterwards by the factory or by deserialize.
        /// </summary>
        public CharacterMaxLevel()
        {
        }

        /// <summary>
        /// Returns the const name from Constants, the same for every instance.
        /// </summary>
        public override string TableName { get { return Constants.TableName; } }

        #region プロパティ

        /// <summary>
        /// Primary key column, as declared in setSchema.
        /// </summary>
        public string Id { get; set; }

		/// <summary>
		/// キャラクターID
		/// </summary>
        public string CharacterId { get; set; }

		/// <summary>
		/// 追加するレベル
		/// </summary>
        public string AddMaxLevel { get; set; }

		/// <summary>
		/// どこからこのレベルが加算するかの指定
		/// </summary>
        public string LimitBreakCount { get; set; }

		/// <summary>
		/// いつ追加？
		/// </summary>
        public string CharacterAwakeId { get; set; }

		/// <summary>
		/// 削除フラグ
		/// </summary>
        public string DeleteFlg { get; set; }

        /// <summary>
        /// Insert and update timestamps are plain strings, with no parsing here.
        /// </summary>
        public string InsertDate { get; set; }

        public string UpdateDate { get; set; }
        #endregion

        #region テーブルカラム
        /// <summary>
        /// Holds the table name as a const for use without an instance.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "character_max_level";
        }

        #endregion

        #region インスタンス化
        /// <summary>
        /// Looks up each column with ModelsHelper.TryGetValue and converts it via Convert.ToString.
        /// An add_max_level of 10 becomes "10", and a null lookup result becomes an empty string
        /// instead of null.
        /// </summary>
        public static CharacterMaxLevel createCharacterMaxLevel(IDictionary<string, object> param)
        {
            CharacterMaxLevel model = new CharacterMaxLevel();
            model.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.CharacterId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "character_id"));
            // Numbers that arrive boxed are turned into their text form here. deserialize does not
            // perform this conversion.
            model.AddMaxLevel = System.Convert.ToString(ModelsHelper.TryGetValue(param, "add_max_level"));
            model.LimitBreakCount = System.Convert.ToString(ModelsHelper.TryGetValue(param, "limit_break_count"));
            model.CharacterAwakeId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "character_awake_id"));
            model.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }
		#endregion

        /// <summary>
        /// Declares eight TEXT columns, keyed on id, in the order serialize uses.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var schemas = new List<Schema>();
            schemas.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            schemas.Add(new Schema("TEXT", "character_id"));
            schemas.Add(new Schema("TEXT", "add_max_level"));
            schemas.Add(new Schema("TEXT", "limit_break_count"));
            schemas.Add(new Schema("TEXT", "character_awake_id"));
            schemas.Add(new Schema("TEXT", "delete_flg"));
            schemas.Add(new Schema("TEXT", "insert_date"));
            schemas.Add(new Schema("TEXT", "update_date"));
            base.setSchema(schemas);
        }

        /// <summary>
        /// Wraps every property in a Column with ConditionType.None and ConjuctionType.None, in
        /// schema order, and returns base.serialize's result.
        /// </summary>
        public override List<Column> serialize()
        {
            var columns = new List<Column>();
            columns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("character_id", CharacterId, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("add_max_level", AddMaxLevel, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("limit_break_count", LimitBreakCount, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("character_awake_id", CharacterAwakeId, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
            return base.serialize(columns);
        }

        /// <summary>
        /// Assigns each column by a direct string cast. A missing key yields null, and a
        /// limit_break_count stored as a boxed int throws InvalidCastException.
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
        {
            base.deserialize(param);
            Id = (string) param["id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            CharacterId = (string) param["character_id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            AddMaxLevel = (string) param["add_max_level"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            LimitBreakCount = (string) param["limit_break_count"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            CharacterAwakeId = (string) param["character_awake_id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            DeleteFlg = (string) param["delete_flg"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            InsertDate = (string) param["insert_date"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            UpdateDate = (string) param["update_date"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
        }

        /// <summary>
        /// Creates a new dictionary of the eight columns. The keys are distinct literals, so Add
        /// cannot hit a duplicate, and null property values are stored as null.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var table = new Dictionary<string, object>();
            table.Add("id", Id);
            table.Add("character_id", CharacterId);
            table.Add("add_max_level", AddMaxLevel);
            table.Add("limit_break_count", LimitBreakCount);
            table.Add("character_awake_id", CharacterAwakeId);
            table.Add("delete_flg", DeleteFlg);
            table.Add("insert_date", InsertDate);
            table.Add("update_date", UpdateDate);
            return table;
        }
    }
}
