/*
 * Represents one consumption condition attached to a drain_tree node, holding its eight columns as
 * strings, and converts it between the forms the master-data layer uses. createDrainTreeCondition
 * copies values out of a generic dictionary with Convert.ToString. deserialize instead passes the
 * Hashtable to the base class and then casts each entry to string, so a missing key gives null and
 * a non-string value throws. setSchema declares every column as TEXT with id as primary key, and
 * serialize and createTable write the same column names back out. The drain_tree_id link is stored
 * as text and is never resolved here.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    /// <summary>
    /// <para>drain_tree_condition</para>
    /// <para>drain_tree_conditionのModelクラスです。</para>
    /// </summary>
    public class DrainTreeCondition : ModelBaseForMaster
    {
        /// <summary>
        /// Table name that can be used without an instance; keep it equal to the literal in the
        /// TableName override.
        /// </summary>
        public static class Constants
        {
            /// <summary>
            /// A const is copied into callers when they compile, so assemblies that use it need
            /// rebuilding after a change.
            /// </summary>
            public const string TableName = "drain_tree_condition";
        } // end class

        /// <summary>
        /// All properties stay null until one of the two loading paths fills them.
        /// </summary>
        public DrainTreeCondition()
        {
        } // end DrainTreeCondition

        /// <summary>
        /// <para>DBのテーブル名をセットアップする</para>
        /// </summary>
        public override string TableName
        {
            // Supplies the table name to the base class. It repeats the constant's literal instead
            // of referring to it.
            get
            {
                return "drain_tree_condition";
            }
        } // end TableName

        #region プロパティ
        /// <summary>
        /// <para>ID</para>
        /// </summary>
        public string Id
        { get; set; }
        /// <summary>
        /// <para>drain_tree.id</para>
        /// </summary>
        public string DrainTreeId
        { get; set; }
        /// <summary>
        /// <para>タイプ(1:足りた観測球を全て消費 2:足りない観測球を全て消費 3:確率でどっちかが消費)</para>
        /// </summary>
        public string Type
        { get; set; }
        /// <summary>
        /// <para>消費する観測球のオブジェクトID</para>
        /// </summary>
        public string ObjectId
        { get; set; }
        /// <summary>
        /// <para>消費する観測球のオブジェクト個数</para>
        /// </summary>
        public string Count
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
        /// Reads the eight keys from a loosely typed dictionary and stores their text form. A count
        /// of 5 becomes "5", so code that adds up required amounts must parse Count first.
        /// </summary>
        public static DrainTreeCondition createDrainTreeCondition(IDictionary<string,object> param)
        {
            DrainTreeCondition ret = new DrainTreeCondition();

            ret.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            // Several conditions can share one drain_tree_id, because it is not a key. The link is
            // only copied, and nothing here checks that the node exists.
            ret.DrainTreeId = Convert.ToString(ModelsHelper.TryGetValue(param, "drain_tree_id"));
            // Type is kept as the raw code text, so choosing the consumption rule means comparing
            // it against strings or parsing it.
            ret.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
            ret.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
            ret.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
            // Rows flagged as deleted are loaded like any other; filtering them out is left to
            // callers.
            ret.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            ret.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            ret.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

            return ret;

        } // createDrainTreeCondition

        /// <summary>
        /// <para>スキーマを設定する</para>
        /// <para>テーブルのカラム名・型等をセットアップする</para>
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            // Only id is a primary key, so many condition rows may point at the same
            // drain_tree_id. All eight columns are TEXT.
            List<Schema> schemaList = new List<Schema>();

            // id
            schemaList.Add(new Schema("TEXT", "id", new Schema.Attribute[] { Schema.Attribute.Primary_Key }));
            // drain_tree_id
            schemaList.Add(new Schema("TEXT", "drain_tree_id", new Schema.Attribute[] { }));
            // type
            schemaList.Add(new Schema("TEXT", "type", new Schema.Attribute[] { }));
            // object_id
            schemaList.Add(new Schema("TEXT", "object_id", new Schema.Attribute[] { }));
            // count
            schemaList.Add(new Schema("TEXT", "count", new Schema.Attribute[] { }));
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
            // Builds plain name/value columns with no condition or conjunction; the names must
            // mirror setSchema.
            List<Column> dbColumns = new List<Column>();

            // ID
            dbColumns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
            // drain_tree.id
            dbColumns.Add(new Column("drain_tree_id", DrainTreeId, Column.ConditionType.None, Column.ConjuctionType.None));
            // タイプ(1:足りた観測球を全て消費 2:足りない観測球を全て消費 3:確率でどっちかが消費)
            dbColumns.Add(new Column("type", Type, Column.ConditionType.None, Column.ConjuctionType.None));
            // 消費する観測球のオブジェクトID
            dbColumns.Add(new Column("object_id", ObjectId, Column.ConditionType.None, Column.ConjuctionType.None));
            // 消費する観測球のオブジェクト個数
            dbColumns.Add(new Column("count", Count, Column.ConditionType.None, Column.ConjuctionType.None));
            // 削除フラグ(0:有効 1:削除)
            dbColumns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
            // 挿入日
            dbColumns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
            // 更新日
            dbColumns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));

            // The result of the base serialize goes back to the caller unchanged.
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
            // drain_tree.id
            DrainTreeId = (string)param["drain_tree_id"];
            // タイプ(1:足りた観測球を全て消費 2:足りない観測球を全て消費 3:確率でどっちかが消費)
            Type = (string)param["type"];
            // 消費する観測球のオブジェクトID
            ObjectId = (string)param["object_id"];
            // 消費する観測球のオブジェクト個数
            Count = (string)param["count"];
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
            // Dictionary.Add rejects a repeated key with ArgumentException, so each of the eight
            // columns must appear exactly once.
            Dictionary<string, object> ret = new Dictionary<string, object>();

            // ID
            ret.Add("id", Id);
            // drain_tree.id
            ret.Add("drain_tree_id", DrainTreeId);
            // タイプ(1:足りた観測球を全て消費 2:足りない観測球を全て消費 3:確率でどっちかが消費)
            ret.Add("type", Type);
            // 消費する観測球のオブジェクトID
            ret.Add("object_id", ObjectId);
            // 消費する観測球のオブジェクト個数
            ret.Add("count", Count);
            // 削除フラグ(0:有効 1:削除)
            ret.Add("delete_flg", DeleteFlg);
            // 挿入日
            ret.Add("insert_date", InsertDate);
            // 更新日
            ret.Add("update_date", UpdateDate);

            // Null properties stay in the map as null entries.
            return ret;

        } // end createTable

    } // end class

} // end Model.Master
