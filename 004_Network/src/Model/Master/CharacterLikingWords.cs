/*
 * Converts rows of the character_liking_words table, each holding a line of text and a voice id,
 * to and from an object with six string properties. createCharacterLikingWords builds an instance
 * from an IDictionary, turning each value into a string. deserialize fills one from a Hashtable
 * after base processing. serialize and createTable return the values as Column objects or a plain
 * dictionary. setSchema declares the same six names as TEXT, with id as the primary key.
 */
namespace Model.Master
{
    using System.Collections.Generic;
    using ModelsUtil;
    using UnityLibs;

    /// <summary>
    /// One words row. VoiceId is a string even when the source sends a number.
    /// </summary>
    public class CharacterLikingWords : ModelBaseForMaster
    {
        /// <summary>
        /// Empty constructor. Values are set afterwards by the factory or by deserialize.
        /// </summary>
        public CharacterLikingWords()
        {
        }

        /// <summary>
        /// Reports the const table name from Constants, identical for every instance.
        /// </summary>
        public override string TableName { get { return Constants.TableName; } }

        #region プロパティ

        /// <summary>
        /// Key column, flagged as the primary key in setSchema.
        /// </summary>
        public string Id { get; set; }

		/// <summary>
		/// 台詞
		/// </summary>
        public string Words { get; set; }

		/// <summary>
		/// ボイスID
		/// </summary>
        public string VoiceId { get; set; }

		/// <summary>
		/// 削除フラグ
		/// </summary>
        public string DeleteFlg { get; set; }

        /// <summary>
        /// Timestamps are kept as text, and no date parsing is done.
        /// </summary>
        public string InsertDate { get; set; }

        public string UpdateDate { get; set; }
        #endregion

        #region テーブルカラム
        /// <summary>
        /// Nested holder for the table name const, usable without an instance.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "character_liking_words";
        }

        #endregion

        #region インスタンス化
        /// <summary>
        /// Reads each column via ModelsHelper.TryGetValue and Convert.ToString. A voice_id of 42
        /// becomes "42", and a null lookup result becomes an empty string.
        /// </summary>
        public static CharacterLikingWords createCharacterLikingWords(IDictionary<string, object> param)
        {
            CharacterLikingWords model = new CharacterLikingWords();
            model.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.Words = System.Convert.ToString(ModelsHelper.TryGetValue(param, "words"));
            model.VoiceId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "voice_id"));
            model.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }
		#endregion

        /// <summary>
        /// Lists the six TEXT columns in serialize order, with id as the primary key.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var schemas = new List<Schema>();
            schemas.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            schemas.Add(new Schema("TEXT", "words"));
            schemas.Add(new Schema("TEXT", "voice_id"));
            schemas.Add(new Schema("TEXT", "delete_flg"));
            schemas.Add(new Schema("TEXT", "insert_date"));
            schemas.Add(new Schema("TEXT", "update_date"));
            base.setSchema(schemas);
        }

        /// <summary>
        /// Packs the six properties into Column objects with no condition or conjunction, and
        /// passes the list to base.serialize.
        /// </summary>
        public override List<Column> serialize()
        {
            var columns = new List<Column>();
            columns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("words", Words, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("voice_id", VoiceId, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
            return base.serialize(columns);
        }

        /// <summary>
        /// Uses direct string casts. A missing key gives null, and a numeric voice_id stored as a
        /// boxed int throws InvalidCastException rather than being converted.
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
        {
            base.deserialize(param);
            Id = (string) param["id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            Words = (string) param["words"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            VoiceId = (string) param["voice_id"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            DeleteFlg = (string) param["delete_flg"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            InsertDate = (string) param["insert_date"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
            UpdateDate = (string) param["update_date"];//カラムを変更するのはおススメしません。通信cmdを変えず、APIListCreaterを編集するようにしましょう
        }

        /// <summary>
        /// Returns a new dictionary with one entry per column. The six keys are distinct, so Add
        /// cannot throw, and null values are kept.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var table = new Dictionary<string, object>();
            table.Add("id", Id);
            table.Add("words", Words);
            table.Add("voice_id", VoiceId);
            table.Add("delete_flg", DeleteFlg);
            table.Add("insert_date", InsertDate);
            table.Add("update_date", UpdateDate);
            return table;
        }
    }
}
