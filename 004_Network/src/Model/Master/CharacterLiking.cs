/*
 * Converts rows of the character_liking table to and from an object with ten string properties.
 * Each row ties a character to an item or item category, with a rate, a liking type and a words
 * list. createCharacterLiking builds an instance from an IDictionary by converting every value to
 * a string. deserialize fills one from a Hashtable after base processing. serialize hands Column
 * objects to the base class, and createTable returns a plain dictionary. setSchema declares the
 * same ten names as TEXT columns, keyed on id, so all five column lists must match.
 */
namespace Model.Master
{
    using System.Collections.Generic;
    using ModelsUtil;
    using UnityLibs;

    /// <summary>
    /// One liking row. Rate and LikingType are numeric in meaning but stored as strings, so callers
    /// parse them. For example, int.Parse("-999") gives -999 and LikingType "1" must be compared as
    /// the string "1".
    /// </summary>
    public class CharacterLiking : ModelBaseForMaster
    {
        /// <summary>
        /// Empty constructor. Properties are filled afterwards by the factory or by deserialize.
        /// </summary>
        public CharacterLiking()
        {
        }

        /// <summary>
        /// Returns the const name from Constants, which is the same for every instance.
        /// </summary>
        public override string TableName { get { return Constants.TableName; } }

        #region プロパティ

        /// <summary>
        /// Primary key column, marked as such in setSchema.
        /// </summary>
        public string Id { get; set; }

		/// <summary>
		/// CharacterId
		/// </summary>
        public string CharacterId { get; set; }

		/// <summary>
		/// アイテムマスターID
		/// </summary>
        public string ItemId { get; set; }

		/// <summary>
		/// 好き嫌い基準アイテムカテゴリ
		/// </summary>
        public string ItemCategoryId { get; set; }

		/// <summary>
		/// 好き嫌い度合い。正で好き、負で嫌い。
		/// -------------------------------------
		/// 10000 で絶対好き。（コノ味じゃないならいらない的な。）
		/// 9999 以下は指定したアイテムIDを好きか嫌いかで。999% / -999% 等
		/// ＊＊基準アイテムは一種類のみ＊＊
		/// </summary>
        public string Rate { get; set; }

		/// <summary>
		/// 0 noraml
		/// 1 love
		/// 2 many
		/// </summary>
        public string LikingType { get; set; }

		/// <summary>
		/// ワードリスト
		/// </summary>
        public string WordsList { get; set; }

		/// <summary>
		/// 削除フラグ
		/// </summary>
        public string DeleteFlg { get; set; }

        /// <summary>
        /// Creation and update timestamps stay as text, and this class does no date handling.
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// Set from update_date in both the factory and deserialize.
        /// </summary>
        public string UpdateDate { get; set; }
        #endregion

        #region テーブルカラム
        /// <summary>
        /// The table name is a const here, so it can be used without creating a model.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "character_liking";
        }

        #endregion

        #region インスタンス化
        /// <summary>
        /// Fetches every column through ModelsHelper.TryGetValue and converts it with
        /// Convert.ToString. A rate of 10000 arriving as a number becomes "10000", and a null
        /// lookup result becomes an empty string.
        /// </summary>
        public static CharacterLiking createCharacterLiking(IDictionary<string, object> param)
        {
            CharacterLiking model = new CharacterLiking();
            model.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.CharacterId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "character_id"));
            model.ItemId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "item_id"));
            model.ItemCategoryId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "item_category_id"));
            // If the source holds a negative number such as -500, it becomes the string "-500".
            // The sign survives because Convert.ToString keeps it.
            model.Rate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "rate"));
            model.LikingType = System.Convert.ToString(ModelsHelper.TryGetValue(param, "liking_type"));
            // The words list is copied as one string, and no splitting into separate entries
            // happens here.
            model.WordsList = System.Convert.ToString(ModelsHelper.TryGetValue(param, "words_list"));
            model.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }
		#endregion

        /// <summary>
        /// Declares ten TEXT columns, with id as the primary key, in the same order serialize emits
        /// them.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var schemas = new List<Schema>();
            schemas.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            schemas.Add(new Schema("TEXT", "character_id"));
            schemas.Add(new Schema("TEXT", "item_id"));
            schemas.Add(new Schema("TEXT", "item_category_id"));
            schemas.Add(new Schema("TEXT", "rate"));
            schemas.Add(new Schema("TEXT", "liking_type"));
            schemas.Add(new Schema("TEXT", "words_list"));
            schemas.Add(new Schema("TEXT", "delete_flg"));
            schemas.Add(new Schema("TEXT", "insert_date"));
            schemas.Add(new Schema("TEXT", "update_date"));
            // The base class receives the full list. Adding or renaming a column here requires the
            // same change in the factory, serialize, deserialize and createTable.
            base.setSchema(schemas);
        }

        /// <summary>
        /// Wraps each of the ten properties in a Column with no condition and no conjunction,
        /// keeping schema order, and returns base.serialize's output for that list.
        /// </summary>
        public override List<Column> serialize()
        {
            var columns = new List<Column>();
            columns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("character_id", CharacterId, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("item_id", ItemId, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("item_category_id", ItemCategoryId, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("rate", Rate, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("liking_type", LikingType, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("words_list", WordsList, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
            return base.serialize(columns);
        }

        /// <summary>
        /// Fills each property with a direct string cast. A missing key yields null. A rate or
        /// liking_type held as a boxed number throws InvalidCastException, because, unlike the
        /// factory, no conversion happens here.
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
        {
            base.deserialize(param);
            Id = (string) param["id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            CharacterId = (string) param["character_id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            ItemId = (string) param["item_id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            ItemCategoryId = (string) param["item_category_id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            Rate = (string) param["rate"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            LikingType = (string) param["liking_type"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            WordsList = (string) param["words_list"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            DeleteFlg = (string) param["delete_flg"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            InsertDate = (string) param["insert_date"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            UpdateDate = (string) param["update_date"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
        }

        /// <summary>
        /// Builds a new dictionary of the ten columns. Because the keys are distinct literals, Add
        /// does not throw, and unset properties appear as null values.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var table = new Dictionary<string, object>();
            table.Add("id", Id);
            table.Add("character_id", CharacterId);
            table.Add("item_id", ItemId);
            table.Add("item_category_id", ItemCategoryId);
            table.Add("rate", Rate);
            table.Add("liking_type", LikingType);
            table.Add("words_list", WordsList);
            table.Add("delete_flg", DeleteFlg);
            table.Add("insert_date", InsertDate);
            table.Add("update_date", UpdateDate);
            return table;
        }
    }
}
