/*
 * Holds one node row of the drain_tree master table as twenty string properties and converts it
 * between dictionary, Hashtable, schema and column-list forms. createDrainTree reads each column
 * from a generic dictionary through ModelsHelper.TryGetValue and Convert.ToString. deserialize
 * first hands the Hashtable to the base class, then casts each value to string: a non-string value
 * throws, and an absent key gives null. setSchema registers all columns as TEXT with id as primary
 * key, while serialize and createTable emit the same names in the same order. The links between
 * nodes (parent id, prerequisite list, key list) are stored as plain text and are never resolved
 * or validated in this class.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    /// <summary>
    /// <para>drain_tree</para>
    /// <para>drain_treeのModelクラスです。</para>
    /// </summary>
    public class DrainTree : ModelBaseForMaster
    {
        /// <summary>
        /// Lets callers name the table without an instance. It must match the literal returned by
        /// the TableName override.
        /// </summary>
        public static class Constants
        {
            /// <summary>
            /// Because this is a const, its value is copied into referencing assemblies when they
            /// compile, so changing it requires rebuilding them.
            /// </summary>
            public const string TableName = "drain_tree";
        } // end class

        /// <summary>
        /// A new node has every property null until createDrainTree or deserialize assigns them.
        /// </summary>
        public DrainTree()
        {
        } // end DrainTree

        /// <summary>
        /// <para>DBのテーブル名をセットアップする</para>
        /// </summary>
        public override string TableName
        {
            // The base class reads this override to address the drain_tree table. It repeats the
            // literal from Constants.TableName instead of referring to it.
            get
            {
                return "drain_tree";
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
        /// <para>表示順</para>
        /// </summary>
        public string SequenceNo
        { get; set; }
        /// <summary>
        /// <para>ノードタイプ(1:宝箱 2:解放 3:パラメータ強化 4:スキル強化)</para>
        /// </summary>
        public string NodeType
        { get; set; }
        /// <summary>
        /// <para>開放に必要なdrain_point</para>
        /// </summary>
        public string OpenDrainPoint
        { get; set; }
        /// <summary>
        /// <para>解放/強化前に解除していなければならないdrain_tree.idリスト</para>
        /// </summary>
        public string PrevDrainTreeList
        { get; set; }
        /// <summary>
        /// <para>親drain_ree.id</para>
        /// </summary>
        public string ParentDrainTreeId
        { get; set; }
        /// <summary>
        /// <para>親のdrain_tree.idとの縦方向の相対位置</para>
        /// </summary>
        public string RelativePositionV
        { get; set; }
        /// <summary>
        /// <para>親のdrain_tree.idとの横方向の相対位置</para>
        /// </summary>
        public string RelativePositionH
        { get; set; }
        /// <summary>
        /// <para>移動に必要な正規化距離</para>
        /// </summary>
        public string Distance
        { get; set; }
        /// <summary>
        /// <para>ツリー展開のキーリスト</para>
        /// </summary>
        public string DrainTreeKeyList
        { get; set; }
        /// <summary>
        /// <para>表示ドレイン深さ</para>
        /// </summary>
        public string DisplayLevel
        { get; set; }
        /// <summary>
        /// <para>ドレイン解除時に強化されるデータドレインのID</para>
        /// </summary>
        public string BuildDataDrainId
        { get; set; }
        /// <summary>
        /// <para>ドレイン解除時に強化されるデータドレインの値</para>
        /// </summary>
        public string BuildDataDrainValue
        { get; set; }
        /// <summary>
        /// <para>パラメータ強化の対象パラメータ</para>
        /// </summary>
        public string ParameterType
        { get; set; }
        /// <summary>
        /// <para>プレイヤーシートの表示値</para>
        /// </summary>
        public string ParameterValue
        { get; set; }
        /// <summary>
        /// <para>スキルのID</para>
        /// </summary>
        public string SkillId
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
        /// Factory used when the row arrives as an IDictionary. Each of the twenty snake_case keys
        /// is looked up and converted to text, in the same order as the schema. For example, an
        /// open_drain_point given as the integer 300 ends up as OpenDrainPoint "300", so code
        /// comparing against it has to parse it first.
        /// </summary>
        public static DrainTree createDrainTree(IDictionary<string,object> param)
        {
            DrainTree ret = new DrainTree();

            // Id is also the primary key in setSchema, so two dictionaries carrying the same id
            // describe the same stored row.
            ret.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            ret.DataDrainId = Convert.ToString(ModelsHelper.TryGetValue(param, "data_drain_id"));
            // SequenceNo is text, so sorting nodes by it directly compares strings: "10" would
            // come before "2" unless the values are parsed first.
            ret.SequenceNo = Convert.ToString(ModelsHelper.TryGetValue(param, "sequence_no"));
            // NodeType is kept as the raw code text, so branching on the kind of node must compare
            // against strings such as "3" or parse the value.
            ret.NodeType = Convert.ToString(ModelsHelper.TryGetValue(param, "node_type"));
            ret.OpenDrainPoint = Convert.ToString(ModelsHelper.TryGetValue(param, "open_drain_point"));
            // The prerequisite ids stay one unsplit string. This class never parses the list, so
            // its separator and whether the ids exist are left to whoever reads it.
            ret.PrevDrainTreeList = Convert.ToString(ModelsHelper.TryGetValue(param, "prev_drain_tree_list"));
            // The parent link is stored exactly as given. No lookup checks that the referenced row
            // exists or that the parent links do not form a loop.
            ret.ParentDrainTreeId = Convert.ToString(ModelsHelper.TryGetValue(param, "parent_drain_tree_id"));
            // The vertical and horizontal offsets are relative to the parent node, so a node's
            // absolute position can only be worked out once its parent's position is known.
            ret.RelativePositionV = Convert.ToString(ModelsHelper.TryGetValue(param, "relative_position_v"));
            ret.RelativePositionH = Convert.ToString(ModelsHelper.TryGetValue(param, "relative_position_h"));
            // Distance may be fractional. Convert.ToString formats a boxed double with the current
            // culture, so 1.5 can become "1,5" where the decimal separator is a comma, and any
            // later parse must use the same culture.
            ret.Distance = Convert.ToString(ModelsHelper.TryGetValue(param, "distance"));
            // Like the prerequisite list, the key list is a single string that this class never
            // splits.
            ret.DrainTreeKeyList = Convert.ToString(ModelsHelper.TryGetValue(param, "drain_tree_key_list"));
            ret.DisplayLevel = Convert.ToString(ModelsHelper.TryGetValue(param, "display_level"));
            // BuildDataDrainId and BuildDataDrainValue are read one after the other, each on its
            // own; nothing here checks that both are present together.
            ret.BuildDataDrainId = Convert.ToString(ModelsHelper.TryGetValue(param, "build_data_drain_id"));
            ret.BuildDataDrainValue = Convert.ToString(ModelsHelper.TryGetValue(param, "build_data_drain_value"));
            // ParameterType, ParameterValue and SkillId are read for every node, whatever its
            // NodeType. Which of them matter for a given kind of node is not enforced by this
            // class.
            ret.ParameterType = Convert.ToString(ModelsHelper.TryGetValue(param, "parameter_type"));
            ret.ParameterValue = Convert.ToString(ModelsHelper.TryGetValue(param, "parameter_value"));
            ret.SkillId = Convert.ToString(ModelsHelper.TryGetValue(param, "skill_id"));
            // The delete flag is copied, not acted on, so rows marked as deleted are still built.
            ret.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            ret.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            ret.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

            return ret;

        } // createDrainTree

        /// <summary>
        /// <para>スキーマを設定する</para>
        /// <para>テーブルのカラム名・型等をセットアップする</para>
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            // Declares the twenty columns in property order, every one as TEXT and only id as
            // Primary_Key. Numeric fields such as distance, the offsets and the point cost are
            // therefore stored as text as well.
            List<Schema> schemaList = new List<Schema>();

            // id
            schemaList.Add(new Schema("TEXT", "id", new Schema.Attribute[] { Schema.Attribute.Primary_Key }));
            // data_drain_id
            schemaList.Add(new Schema("TEXT", "data_drain_id", new Schema.Attribute[] { }));
            // sequence_no
            schemaList.Add(new Schema("TEXT", "sequence_no", new Schema.Attribute[] { }));
            // node_type
            schemaList.Add(new Schema("TEXT", "node_type", new Schema.Attribute[] { }));
            // open_drain_point
            schemaList.Add(new Schema("TEXT", "open_drain_point", new Schema.Attribute[] { }));
            // prev_drain_tree_list
            schemaList.Add(new Schema("TEXT", "prev_drain_tree_list", new Schema.Attribute[] { }));
            // parent_drain_tree_id
            schemaList.Add(new Schema("TEXT", "parent_drain_tree_id", new Schema.Attribute[] { }));
            // relative_position_v
            schemaList.Add(new Schema("TEXT", "relative_position_v", new Schema.Attribute[] { }));
            // relative_position_h
            schemaList.Add(new Schema("TEXT", "relative_position_h", new Schema.Attribute[] { }));
            // distance
            schemaList.Add(new Schema("TEXT", "distance", new Schema.Attribute[] { }));
            // drain_tree_key_list
            schemaList.Add(new Schema("TEXT", "drain_tree_key_list", new Schema.Attribute[] { }));
            // display_level
            schemaList.Add(new Schema("TEXT", "display_level", new Schema.Attribute[] { }));
            // build_data_drain_id
            schemaList.Add(new Schema("TEXT", "build_data_drain_id", new Schema.Attribute[] { }));
            // build_data_drain_value
            schemaList.Add(new Schema("TEXT", "build_data_drain_value", new Schema.Attribute[] { }));
            // parameter_type
            schemaList.Add(new Schema("TEXT", "parameter_type", new Schema.Attribute[] { }));
            // parameter_value
            schemaList.Add(new Schema("TEXT", "parameter_value", new Schema.Attribute[] { }));
            // skill_id
            schemaList.Add(new Schema("TEXT", "skill_id", new Schema.Attribute[] { }));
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
            // Emits one Column per property with no condition and no conjunction, giving a plain
            // name/value list. The names here must match setSchema exactly, since both describe
            // the same table.
            List<Column> dbColumns = new List<Column>();

            // ID
            dbColumns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
            // データドレインID
            dbColumns.Add(new Column("data_drain_id", DataDrainId, Column.ConditionType.None, Column.ConjuctionType.None));
            // 表示順
            dbColumns.Add(new Column("sequence_no", SequenceNo, Column.ConditionType.None, Column.ConjuctionType.None));
            // ノードタイプ(1:宝箱 2:解放 3:パラメータ強化 4:スキル強化)
            dbColumns.Add(new Column("node_type", NodeType, Column.ConditionType.None, Column.ConjuctionType.None));
            // 開放に必要なdrain_point
            dbColumns.Add(new Column("open_drain_point", OpenDrainPoint, Column.ConditionType.None, Column.ConjuctionType.None));
            // 解放/強化前に解除していなければならないdrain_tree.idリスト
            dbColumns.Add(new Column("prev_drain_tree_list", PrevDrainTreeList, Column.ConditionType.None, Column.ConjuctionType.None));
            // 親drain_ree.id
            dbColumns.Add(new Column("parent_drain_tree_id", ParentDrainTreeId, Column.ConditionType.None, Column.ConjuctionType.None));
            // 親のdrain_tree.idとの縦方向の相対位置
            dbColumns.Add(new Column("relative_position_v", RelativePositionV, Column.ConditionType.None, Column.ConjuctionType.None));
            // 親のdrain_tree.idとの横方向の相対位置
            dbColumns.Add(new Column("relative_position_h", RelativePositionH, Column.ConditionType.None, Column.ConjuctionType.None));
            // 移動に必要な正規化距離
            dbColumns.Add(new Column("distance", Distance, Column.ConditionType.None, Column.ConjuctionType.None));
            // ツリー展開のキーリスト
            dbColumns.Add(new Column("drain_tree_key_list", DrainTreeKeyList, Column.ConditionType.None, Column.ConjuctionType.None));
            // 表示ドレイン深さ
            dbColumns.Add(new Column("display_level", DisplayLevel, Column.ConditionType.None, Column.ConjuctionType.None));
            // ドレイン解除時に強化されるデータドレインのID
            dbColumns.Add(new Column("build_data_drain_id", BuildDataDrainId, Column.ConditionType.None, Column.ConjuctionType.None));
            // ドレイン解除時に強化されるデータドレインの値
            dbColumns.Add(new Column("build_data_drain_value", BuildDataDrainValue, Column.ConditionType.None, Column.ConjuctionType.None));
            // パラメータ強化の対象パラメータ
            dbColumns.Add(new Column("parameter_type", ParameterType, Column.ConditionType.None, Column.ConjuctionType.None));
            // プレイヤーシートの表示値
            dbColumns.Add(new Column("parameter_value", ParameterValue, Column.ConditionType.None, Column.ConjuctionType.None));
            // スキルのID
            dbColumns.Add(new Column("skill_id", SkillId, Column.ConditionType.None, Column.ConjuctionType.None));
            // 削除フラグ(0:有効 1:削除)
            dbColumns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
            // 挿入日
            dbColumns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
            // 更新日
            dbColumns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));

            // Returns whatever the base serialize makes of the list. Adding a property means
            // adding it here and also in setSchema, deserialize, createDrainTree and createTable.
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
            // 表示順
            SequenceNo = (string)param["sequence_no"];
            // ノードタイプ(1:宝箱 2:解放 3:パラメータ強化 4:スキル強化)
            NodeType = (string)param["node_type"];
            // 開放に必要なdrain_point
            OpenDrainPoint = (string)param["open_drain_point"];
            // 解放/強化前に解除していなければならないdrain_tree.idリスト
            PrevDrainTreeList = (string)param["prev_drain_tree_list"];
            // 親drain_ree.id
            ParentDrainTreeId = (string)param["parent_drain_tree_id"];
            // 親のdrain_tree.idとの縦方向の相対位置
            RelativePositionV = (string)param["relative_position_v"];
            // 親のdrain_tree.idとの横方向の相対位置
            RelativePositionH = (string)param["relative_position_h"];
            // 移動に必要な正規化距離
            Distance = (string)param["distance"];
            // ツリー展開のキーリスト
            DrainTreeKeyList = (string)param["drain_tree_key_list"];
            // 表示ドレイン深さ
            DisplayLevel = (string)param["display_level"];
            // ドレイン解除時に強化されるデータドレインのID
            BuildDataDrainId = (string)param["build_data_drain_id"];
            // ドレイン解除時に強化されるデータドレインの値
            BuildDataDrainValue = (string)param["build_data_drain_value"];
            // パラメータ強化の対象パラメータ
            ParameterType = (string)param["parameter_type"];
            // プレイヤーシートの表示値
            ParameterValue = (string)param["parameter_value"];
            // スキルのID
            SkillId = (string)param["skill_id"];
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
            // Builds the twenty-entry name/value map. Dictionary.Add throws on a repeated key, so
            // a duplicated column line fails at once.
            Dictionary<string, object> ret = new Dictionary<string, object>();

            // ID
            ret.Add("id", Id);
            // データドレインID
            ret.Add("data_drain_id", DataDrainId);
            // 表示順
            ret.Add("sequence_no", SequenceNo);
            // ノードタイプ(1:宝箱 2:解放 3:パラメータ強化 4:スキル強化)
            ret.Add("node_type", NodeType);
            // 開放に必要なdrain_point
            ret.Add("open_drain_point", OpenDrainPoint);
            // 解放/強化前に解除していなければならないdrain_tree.idリスト
            ret.Add("prev_drain_tree_list", PrevDrainTreeList);
            // 親drain_ree.id
            ret.Add("parent_drain_tree_id", ParentDrainTreeId);
            // 親のdrain_tree.idとの縦方向の相対位置
            ret.Add("relative_position_v", RelativePositionV);
            // 親のdrain_tree.idとの横方向の相対位置
            ret.Add("relative_position_h", RelativePositionH);
            // 移動に必要な正規化距離
            ret.Add("distance", Distance);
            // ツリー展開のキーリスト
            ret.Add("drain_tree_key_list", DrainTreeKeyList);
            // 表示ドレイン深さ
            ret.Add("display_level", DisplayLevel);
            // ドレイン解除時に強化されるデータドレインのID
            ret.Add("build_data_drain_id", BuildDataDrainId);
            // ドレイン解除時に強化されるデータドレインの値
            ret.Add("build_data_drain_value", BuildDataDrainValue);
            // パラメータ強化の対象パラメータ
            ret.Add("parameter_type", ParameterType);
            // プレイヤーシートの表示値
            ret.Add("parameter_value", ParameterValue);
            // スキルのID
            ret.Add("skill_id", SkillId);
            // 削除フラグ(0:有効 1:削除)
            ret.Add("delete_flg", DeleteFlg);
            // 挿入日
            ret.Add("insert_date", InsertDate);
            // 更新日
            ret.Add("update_date", UpdateDate);

            // Properties that were never set go into the map as null values rather than being left
            // out.
            return ret;

        } // end createTable

    } // end class

} // end Model.Master
