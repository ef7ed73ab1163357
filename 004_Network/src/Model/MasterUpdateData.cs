/*
 * Holds a list of table entries, each with a table name, an identifier and a last update time. It
 * moves that list between three shapes: the parsed response dictionary read by
 * createMasterUpdateData, a single database column holding the list as a JSON string (serialize
 * and deserialize), and a dictionary holding the same JSON string (createTable). The nested Table
 * class converts one entry in both directions. It writes every value as a string, so deserialize
 * can cast each one back with (string).
 */
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using System;
using ModelsUtil;

namespace Model
{
    public class MasterUpdateData : ModelBase
    {

        public override string TableName
        {
            get
            {
                return Constants.TableName;
            }
        }

        public List<Table> TableList { get; set; }

        public MasterUpdateData()
        {
        }
        /// <summary>
        /// executeBatchCallapi、executeBatchBattleCallapiの引数として、masterUpdateDataのjsonパラメータdictから、MasterUpdateDataを生成するメソッド
        /// </summary>
        /// <returns>The master update data.</returns>
        /// <param name="param">Parameter.</param>
        public static MasterUpdateData createMasterUpdateData(IDictionary<string, object> param)
        {
            var masterUpdateData = new MasterUpdateData();
            masterUpdateData.TableList = new List<Table> ();
            // The "table_list" key is read with the indexer rather than TryGetValue, so it must be
            // present and hold a List<object>; a missing key or a value of another type makes this
            // loop throw. Missing fields inside each entry still fall back to defaults in the
            // Table constructor.
            foreach (var table in param["table_list"] as List<object>) 
            {
                masterUpdateData.TableList.Add (new Table (table as Dictionary<string, object>));
            };

            return masterUpdateData;
        }

        /// <summary>
        /// The Param argument is ignored. The schema is always one TEXT column, table_list, because
        /// serialize packs the whole list into a single JSON string.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var parameters = new List<Schema>();
            parameters.Add(new Schema("TEXT", "table_list"));
            base.setSchema(parameters);
        }

        /// <summary>
        /// tableListをjson文字列に変換し、カラムのパラメータを作成
        /// </summary>
        /// <returns>The serialize.</returns>
        public override List<UnityLibs.Column> serialize()
        {
            // Each Table first becomes a dictionary of strings so MiniJSON can serialize the list.
            // For example, two tables give a column value that is a JSON array of two objects,
            // each with table_name, identifier and last_update_date.
            var tableList = new List<object> ();
            foreach (var table in this.TableList) 
            {
                tableList.Add (table.createTable ());
            }

            var parameters = new List<UnityLibs.Column>();
            parameters.Add (new Column ("table_list", MiniJSON.Json.Serialize (tableList)));
            return base.serialize (parameters);
        }


        /// <summary>
        /// カラム情報を分解して、tableListのjson文字列からTableのリストを作成する
        /// </summary>
        /// <param name="param">Parameter.</param>
        public override void deserialize(Hashtable param)
        {
            // Expects the column written by serialize: a JSON string whose entries hold only
            // string values, since Table.deserialize casts each one with (string). Any existing
            // TableList is replaced, not appended to.
            base.deserialize(param as Hashtable);
            this.TableList = new List<Table> ();
            foreach (var table in MiniJSON.Json.Deserialize((string)param["table_list"]) as List<object>) 
            {
                var tableModel = new MasterUpdateData.Table ();
                tableModel.deserialize (table as Dictionary<string, object> );
                this.TableList.Add (tableModel);
            }
        }

        /// <summary>
        /// respond_executeBatchCallapi、respondeStartBattleのTableListを作る為のDictionaryを作成するメソッド
        /// </summary>
        /// <returns>The table.</returns>
        public Dictionary<string, object> createTable()
        {
            // Builds the same JSON string as serialize, but returns it in a dictionary under
            // "table_list" instead of in a column list.
            var masterUpdateDataDictionary = new  Dictionary<string, object>();
            var tableList = new List<object> ();
            foreach (var table in this.TableList) 
            {
                tableList.Add (table.createTable ());
            }
            masterUpdateDataDictionary.Add ("table_list", MiniJSON.Json.Serialize (tableList));
            return masterUpdateDataDictionary;
        }
        public static class Constants {
            public const string TableName = "masterUpdateData";
        }
        /// <summary>
        /// One entry of the list. createTable writes LastUpdateDate with the current culture's
        /// DateTime.ToString(), and deserialize reads it back with DateTime.Parse, so a round trip
        /// relies on the same culture on both sides.
        /// </summary>
        public class Table
        {
            public Table ()
            {
            }
            public Table (IDictionary<string, object> data)
            {
                // Missing keys do not throw here: TryGetValue yields null, which Convert turns
                // into an empty string for the text fields and DateTime.MinValue for the date.
                TableName = Convert.ToString (data.TryGetValue ("table_name"));
                Identifier = Convert.ToString(data.TryGetValue ("identifier"));
                LastUpdateDate = Convert.ToDateTime (data.TryGetValue ("last_update_date"));
            }
            /// <summary>
            /// Gets or sets the name of the table.
            /// </summary>
            /// <value>The name of the table.</value>
            public string TableName { get; set; }

            /// <summary>
            /// Gets or sets the identifier.
            /// </summary>
            /// <value>The identifier.</value>
            public string Identifier { get; set; }

            /// <summary>
            /// Gets or sets the last date of the update.
            /// </summary>
            /// <value>The last date of the update.</value>
            public DateTime LastUpdateDate { get; set; }

            /// <summary>
            /// Deserialize the specified param.
            /// </summary>
            /// <param name='param'>
            /// テーブル名、識別子、最終的に更新された日付のdictionary
            /// </param>
            public void deserialize(IDictionary<string, object> param)
            {
                // Unlike the constructor, this requires every key to be present and hold a string;
                // a missing key or a non-string value throws.
                this.TableName = (string)param["table_name"];
                this.Identifier = (string)param["identifier"];
                this.LastUpdateDate = DateTime.Parse((string)param["last_update_date"]);
            }

            /// <returns>テーブル名、識別子、最終的に更新された日付のdictionary</returns>
            public Dictionary<string, object> createTable()
            {
                var MasterUpdateDataTable = new  Dictionary<string, object>();
                MasterUpdateDataTable.Add ("table_name", this.TableName);
                MasterUpdateDataTable.Add ("identifier", this.Identifier);
                MasterUpdateDataTable.Add ("last_update_date", this.LastUpdateDate.ToString());

                return MasterUpdateDataTable;
            }
        }
    }
}
