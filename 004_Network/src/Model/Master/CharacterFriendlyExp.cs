/*
 * Converts rows of the character_friendly_exp master table, which hold a group number, a level and
 * two experience figures, to and from an object with eight string properties. A row comes in
 * through createCharacterFriendlyExp from an IDictionary, or through deserialize from a Hashtable
 * after the base class has seen it. It goes out through serialize as Column objects for the base
 * class, or through createTable as a plain dictionary. setSchema declares the same eight column
 * names as TEXT, so the names in these five places must stay in step.
 */
namespace Model.Master
{
    using System.Collections.Generic;
    using ModelsUtil;
    using UnityLibs;

    /// <summary>
    /// One master-table row. Every column is kept as a string, so numeric columns such as level and
    /// exp must be parsed before any arithmetic. Compared as strings, "10" sorts before "9".
    /// </summary>
    public class CharacterFriendlyExp : ModelBaseForMaster
    {
        /// <summary>
        /// Empty constructor. The factory calls it and then assigns each property in turn.
        /// </summary>
        public CharacterFriendlyExp()
        {
        }

        /// <summary>
        /// Returns the compile-time constant from Constants, so every instance reports the same
        /// table name.
        /// </summary>
        public override string TableName { get { return Constants.TableName; } }

        #region プロパティ

        /// <summary>
        /// Key column. setSchema marks it with Schema.Attribute.Primary_Key.
        /// </summary>
        public string Id { get; set; }

		/// <summary>
		/// グループナンバー
		/// </summary>
        public string GroupNo { get; set; }

		/// <summary>
		/// レベル
		/// </summary>
        public string Level { get; set; }

		/// <summary>
		/// 次のレベルまで必要経験値
		/// </summary>
        public string Exp { get; set; }

		/// <summary>
		/// トータル必要経験値
		/// </summary>
        public string TotalExp { get; set; }

		/// <summary>
		/// 削除フラグ
		/// </summary>
        public string DeleteFlg { get; set; }

        /// <summary>
        /// Both timestamp columns are carried as plain text, and no date parsing happens in this
        /// class.
        /// </summary>
        public string InsertDate { get; set; }

        public string UpdateDate { get; set; }
        #endregion

        #region テーブルカラム
        /// <summary>
        /// Keeps the table name as a const, so callers can read it without an instance.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "character_friendly_exp";
        }

        #endregion

        #region インスタンス化
        /// <summary>
        /// Looks up each column with ModelsHelper.TryGetValue and passes the result through
        /// Convert.ToString. A numeric level of 12 becomes "12", and a null result from the lookup
        /// becomes an empty string rather than null.
        /// </summary>
        public static CharacterFriendlyExp createCharacterFriendlyExp(IDictionary<string, object> param)
        {
            CharacterFriendlyExp model = new CharacterFriendlyExp();
            model.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.GroupNo = System.Convert.ToString(ModelsHelper.TryGetValue(param, "group_no"));
            model.Level = System.Convert.ToString(ModelsHelper.TryGetValue(param, "level"));
            model.Exp = System.Convert.ToString(ModelsHelper.TryGetValue(param, "exp"));
            model.TotalExp = System.Convert.ToString(ModelsHelper.TryGetValue(param, "total_exp"));
            model.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }
		#endregion

        /// <summary>
        /// Declares all eight columns as TEXT, with id as the primary key, in the same order that
        /// serialize emits them.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var schemas = new List<Schema>();
            schemas.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            schemas.Add(new Schema("TEXT", "group_no"));
            schemas.Add(new Schema("TEXT", "level"));
            schemas.Add(new Schema("TEXT", "exp"));
            schemas.Add(new Schema("TEXT", "total_exp"));
            schemas.Add(new Schema("TEXT", "delete_flg"));
            schemas.Add(new Schema("TEXT", "insert_date"));
            schemas.Add(new Schema("TEXT", "update_date"));
            // Hands the complete list to the base class. A new property needs a matching entry
            // here, in serialize, in deserialize, in the factory and in createTable.
            base.setSchema(schemas);
        }

        /// <summary>
        /// Wraps each property in a Column with no condition and no conjunction, in schema order,
        /// and returns what base.serialize builds from that list.
        /// </summary>
        public override List<Column> serialize()
        {
            var columns = new List<Column>();
            columns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("group_no", GroupNo, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("level", Level, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("exp", Exp, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("total_exp", TotalExp, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
            return base.serialize(columns);
        }

        /// <summary>
        /// Reads each column with a direct string cast. A missing key gives null through the
        /// Hashtable indexer. A value stored as another type, such as a boxed int, throws
        /// InvalidCastException, whereas the factory would convert it.
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
        {
            base.deserialize(param);
            Id = (string) param["id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            GroupNo = (string) param["group_no"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            Level = (string) param["level"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            Exp = (string) param["exp"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            TotalExp = (string) param["total_exp"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            DeleteFlg = (string) param["delete_flg"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            InsertDate = (string) param["insert_date"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            UpdateDate = (string) param["update_date"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
        }

        /// <summary>
        /// Builds a fresh dictionary keyed by the column names. Add cannot throw on a duplicate
        /// here because the eight keys are distinct literals, and null property values are stored
        /// as null.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var table = new Dictionary<string, object>();
            table.Add("id", Id);
            table.Add("group_no", GroupNo);
            table.Add("level", Level);
            table.Add("exp", Exp);
            table.Add("total_exp", TotalExp);
            table.Add("delete_flg", DeleteFlg);
            table.Add("insert_date", InsertDate);
            table.Add("update_date", UpdateDate);
            return table;
        }
    }
}
