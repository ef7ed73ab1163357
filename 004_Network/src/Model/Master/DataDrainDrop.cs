/*
 * Maps one row of the data_drain_drop master table to an object whose thirteen columns are all
 * held as strings, and maps it back again. A row can come in two ways. createDataDrainDrop reads
 * each value out of a generic dictionary and turns it into text. deserialize first hands the
 * Hashtable to the base class and then casts each entry to string, so a non-string value there
 * throws InvalidCastException and a missing key leaves the property null. setSchema declares every
 * column as TEXT with id as primary key. serialize and createTable write the properties back out
 * under the same column names, and those names must stay identical in all five places.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    /// <summary>
    /// <para>data_drain_drop</para>
    /// <para>data_drain_dropのModelクラスです。</para>
    /// </summary>
    public class DataDrainDrop : ModelBaseForMaster
    {
        /// <summary>
        /// Gives the table name as a compile-time constant, so code can refer to the table without
        /// creating an instance. It has to stay equal to the string returned by the TableName
        /// property.
        /// </summary>
        public static class Constants
        {
            /// <summary>
            /// A const value is copied into every caller when that caller compiles, so assemblies
            /// that use it must be rebuilt after it changes.
            /// </summary>
            public const string TableName = "data_drain_drop";
        } // end class

        /// <summary>
        /// Every property starts as null; createDataDrainDrop or deserialize is what assigns them.
        /// </summary>
        public DataDrainDrop()
        {
        } // end DataDrainDrop

        /// <summary>
        /// <para>DBのテーブル名をセットアップする</para>
        /// </summary>
        public override string TableName
        {
            // The base class works against this table through this override. The literal is
            // repeated here rather than read from Constants.TableName, so both must be changed
            // together.
            get
            {
                return "data_drain_drop";
            }
        } // end TableName

        #region プロパティ
        /// <summary>
        /// <para>ID</para>
        /// </summary>
        public string Id
        { get; set; }
        /// <summary>
        /// <para>データドレインID</para>
        /// </summary>
        public string DataDrainId
        { get; set; }
        /// <summary>
        /// <para>カテゴリ(1:item 2:model 3:player 4:banner 5:equipment)</para>
        /// </summary>
        public string Category
        { get; set; }
        /// <summary>
        /// <para>タイプ(1:ID 2:定数 3:計算)</para>
        /// </summary>
        public string Type
        { get; set; }
        /// <summary>
        /// <para>オブジェクトID</para>
        /// </summary>
        public string ObjectId
        { get; set; }
        /// <summary>
        /// <para>オブジェクト個数</para>
        /// </summary>
        public string Count
        { get; set; }
        /// <summary>
        /// <para>エンチャントタイプ</para>
        /// </summary>
        public string EnchantType
        { get; set; }
        /// <summary>
        /// <para>エンチャントバリュータイプ(1:固定値 2:ランダム)</para>
        /// </summary>
        public string EnchantValueType
        { get; set; }
        /// <summary>
        /// <para>エンチャントバリュー(固定値基準値)</para>
        /// </summary>
        public string EnchantValue
        { get; set; }
        /// <summary>
        /// <para>出現可能ウェイト</para>
        /// </summary>
        public string Weight
        { get; set; }
        /// <summary>
        /// <para>削除フラグ(0:有効 1:削除)</para>
        /// </summary>
        public string DeleteFlg
        { get; set; }
        /// <summary>
        /// <para>挿入日</para>
        /// </summary>
        public string InsertDate
        { get; set; }
        /// <summary>
        /// <para>更新日</para>
        /// </summary>
        public string UpdateDate
        { get; set; }
        #endregion

        /// <summary>
        /// Builds an instance from a loosely typed dictionary. Each snake_case column key is looked
        /// up through ModelsHelper.TryGetValue and the result is turned into text with
        /// Convert.ToString. Numeric input therefore arrives in its string form: a weight of 25
        /// becomes "25", and callers must parse it back before doing arithmetic.
        /// </summary>
        public static DataDrainDrop createDataDrainDrop(IDictionary<string,object> param)
        {
            // Nothing is read from an existing instance; the result carries only what is found in
            // param.
            DataDrainDrop ret = new DataDrainDrop();

            // Convert.ToString formats a boxed number with the current culture, so a fractional
            // value could come out with a comma as the decimal separator in some locales; whole
            // numbers are not affected.
            ret.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            ret.DataDrainId = Convert.ToString(ModelsHelper.TryGetValue(param, "data_drain_id"));
            // Category is kept as the raw code text, so comparisons elsewhere have to be made
            // against strings such as "1", not against integers.
            ret.Category = Convert.ToString(ModelsHelper.TryGetValue(param, "category"));
            ret.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
            ret.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
            ret.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
            ret.EnchantType = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_type"));
            ret.EnchantValueType = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_value_type"));
            ret.EnchantValue = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_value"));
            // Weight also stays text, so any sum or comparison of weights needs parsing first.
            ret.Weight = Convert.ToString(ModelsHelper.TryGetValue(param, "weight"));
            // delete_flg is copied as it is; nothing here drops rows flagged as deleted, so
            // filtering is up to the caller.
            ret.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            ret.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            ret.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

            return ret;

        } // createDataDrainDrop

        /// <summary>
        /// <para>スキーマを設定する</para>
        /// <para>テーブルのカラム名・型等をセットアップする</para>
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            // Builds the column definitions in the same order as the properties. Every column is
            // declared TEXT, so numbers and dates are stored as text as well, and only id carries
            // Primary_Key.
            List<Schema> schemaList = new List<Schema>();

            // id
            schemaList.Add(new Schema("TEXT", "id", new Schema.Attribute[] { Schema.Attribute.Primary_Key }));
            // data_drain_id
            schemaList.Add(new Schema("TEXT", "data_drain_id", new Schema.Attribute[] { }));
            // category
            schemaList.Add(new Schema("TEXT", "category", new Schema.Attribute[] { }));
            // type
            schemaList.Add(new Schema("TEXT", "type", new Schema.Attribute[] { }));
            // object_id
            schemaList.Add(new Schema("TEXT", "object_id", new Schema.Attribute[] { }));
            // count
            schemaList.Add(new Schema("TEXT", "count", new Schema.Attribute[] { }));
            // enchant_type
            schemaList.Add(new Schema("TEXT", "enchant_type", new Schema.Attribute[] { }));
            // enchant_value_type
            schemaList.Add(new Schema("TEXT", "enchant_value_type", new Schema.Attribute[] { }));
            // enchant_value
            schemaList.Add(new Schema("TEXT", "enchant_value", new Schema.Attribute[] { }));
            // weight
            schemaList.Add(new Schema("TEXT", "weight", new Schema.Attribute[] { }));
            // delete_flg
            schemaList.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[] { }));
            // insert_date
            schemaList.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[] { }));
            // update_date
            schemaList.Add(new Schema("TEXT", "update_date", new Schema.Attribute[] { }));

            // スーパークラスの関数をコールする( List<Schema> => Dictonary<ColumnName,Schema> )
            base.setSchema(schemaList);

        } // end setSchema

        /// <summary>
        /// <para>recordStoreのデータをModelインスタンスに詰める</para>
        /// </summary>
        public override List<Column> serialize()
        {
            // Collects one Column per property with ConditionType.None and ConjuctionType.None, so
            // the list carries plain column/value pairs. Properties that are null are passed
            // through as null values.
            List<Column> dbColumns = new List<Column>();

            // ID
            dbColumns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
            // データドレインID
            dbColumns.Add(new Column("data_drain_id", DataDrainId, Column.ConditionType.None, Column.ConjuctionType.None));
            // カテゴリ(1:item 2:model 3:player 4:banner 5:equipment)
            dbColumns.Add(new Column("category", Category, Column.ConditionType.None, Column.ConjuctionType.None));
            // タイプ(1:ID 2:定数 3:計算)
            dbColumns.Add(new Column("type", Type, Column.ConditionType.None, Column.ConjuctionType.None));
            // オブジェクトID
            dbColumns.Add(new Column("object_id", ObjectId, Column.ConditionType.None, Column.ConjuctionType.None));
            // オブジェクト個数
            dbColumns.Add(new Column("count", Count, Column.ConditionType.None, Column.ConjuctionType.None));
            // エンチャントタイプ
            dbColumns.Add(new Column("enchant_type", EnchantType, Column.ConditionType.None, Column.ConjuctionType.None));
            // エンチャントバリュータイプ(1:固定値 2:ランダム)
            dbColumns.Add(new Column("enchant_value_type", EnchantValueType, Column.ConditionType.None, Column.ConjuctionType.None));
            // エンチャントバリュー(固定値基準値)
            dbColumns.Add(new Column("enchant_value", EnchantValue, Column.ConditionType.None, Column.ConjuctionType.None));
            // 出現可能ウェイト
            dbColumns.Add(new Column("weight", Weight, Column.ConditionType.None, Column.ConjuctionType.None));
            // 削除フラグ(0:有効 1:削除)
            dbColumns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
            // 挿入日
            dbColumns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
            // 更新日
            dbColumns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));

            // The base class receives the assembled list, and its result is what the caller gets.
            // A column added to setSchema also has to be added to this list.
            return base.serialize(dbColumns);
        } // end serialize

        /// <summary>
        /// <para>ModelインスタンスにDBから取得して来たHashtableを詰める</para>
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
        {
            // スーパークラスの関数をコールする
            base.deserialize(param);

            // ID
            Id = (string)param["id"];
            // データドレインID
            DataDrainId = (string)param["data_drain_id"];
            // カテゴリ(1:item 2:model 3:player 4:banner 5:equipment)
            Category = (string)param["category"];
            // タイプ(1:ID 2:定数 3:計算)
            Type = (string)param["type"];
            // オブジェクトID
            ObjectId = (string)param["object_id"];
            // オブジェクト個数
            Count = (string)param["count"];
            // エンチャントタイプ
            EnchantType = (string)param["enchant_type"];
            // エンチャントバリュータイプ(1:固定値 2:ランダム)
            EnchantValueType = (string)param["enchant_value_type"];
            // エンチャントバリュー(固定値基準値)
            EnchantValue = (string)param["enchant_value"];
            // 出現可能ウェイト
            Weight = (string)param["weight"];
            // 削除フラグ(0:有効 1:削除)
            DeleteFlg = (string)param["delete_flg"];
            // 挿入日
            InsertDate = (string)param["insert_date"];
            // 更新日
            UpdateDate = (string)param["update_date"];

        } // end deserialize

        /// <summary>
        /// <para>テーブル作成用のDictonaryを取得する</para>
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            // Produces a map from column name to value covering all thirteen columns.
            // Dictionary.Add throws ArgumentException on a repeated key, so a column listed twice
            // by mistake fails at run time rather than silently overwriting the first entry.
            Dictionary<string, object> ret = new Dictionary<string, object>();

            // ID
            ret.Add("id", Id);
            // データドレインID
            ret.Add("data_drain_id", DataDrainId);
            // カテゴリ(1:item 2:model 3:player 4:banner 5:equipment)
            ret.Add("category", Category);
            // タイプ(1:ID 2:定数 3:計算)
            ret.Add("type", Type);
            // オブジェクトID
            ret.Add("object_id", ObjectId);
            // オブジェクト個数
            ret.Add("count", Count);
            // エンチャントタイプ
            ret.Add("enchant_type", EnchantType);
            // エンチャントバリュータイプ(1:固定値 2:ランダム)
            ret.Add("enchant_value_type", EnchantValueType);
            // エンチャントバリュー(固定値基準値)
            ret.Add("enchant_value", EnchantValue);
            // 出現可能ウェイト
            ret.Add("weight", Weight);
            // 削除フラグ(0:有効 1:削除)
            ret.Add("delete_flg", DeleteFlg);
            // 挿入日
            ret.Add("insert_date", InsertDate);
            // 更新日
            ret.Add("update_date", UpdateDate);

            // Values may be null where properties were never set; the map does not fill in
            // defaults.
            return ret;

        } // end createTable

    } // end class

} // end Model.Master
