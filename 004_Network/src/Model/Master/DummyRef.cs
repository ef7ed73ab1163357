/*
 * Defines two master-data records, one for the item_batch_progress table and one for the
 * item_category table, and converts each between in-memory properties and the formats used to read
 * and store it. A record can be built from a string-keyed dictionary through its static factory,
 * or filled from a Hashtable through deserialize. It is written back out either as a plain
 * dictionary by createTable or as a list of named columns handed to the base class by serialize.
 * setSchema describes the same columns as TEXT fields with id as the primary key. All of these
 * paths use the same snake_case column names in the same order, so a column added to one path has
 * to be added to every path.
 */
using System;
using System.Collections.Generic;
using Model.Master;
using ModelsUtil;

/// このファイルは 自動生成されたファイルです。  
namespace Model.Master {
        /// <summary>
        /// One row of item_batch_progress, with every column held as a string. After five leading
        /// columns the row has ten numbered slots, each made of a type, an object id and a count
        /// column (type1/object_id1/count1 through type10/object_id10/count10), followed by gift
        /// box type, status, result, batch start and end dates, and insert and update dates. This
        /// gives 43 columns in all, and each of the six mapping paths below lists them in that
        /// order.
        /// </summary>
        public class ItemBatchProgress : ModelBaseForMaster {

                /// <summary>
                /// Parameterless constructor that sets no property, so every column starts as null.
                /// The static factory relies on it with new() and then assigns each property in
                /// turn.
                /// </summary>
                public ItemBatchProgress() {
                }
                /// <summary>
                /// The table name is also kept in Constants.TableName; the two literals have to
                /// stay identical or code that uses the constant will address a different table
                /// from the one the instance reports.
                /// </summary>
                public override string TableName {
                        get { return "item_batch_progress"; }
                }

                // id
                public string Id
                {
                    // Matches the id column, which setSchema marks as the primary key, so each
                    // stored row needs a distinct Id even though it is declared as a plain string.
                    get; set;
                }
                // csv_file_name
                public string CsvFileName
                {
                    get; set;
                }
                // progress
                public string Progress
                {
                    // Progress and UserCount are held as text like every other column, so callers
                    // that need numbers must parse them and handle null or non-numeric values
                    // themselves.
                    get; set;
                }
                // user_count
                public string UserCount
                {
                    get; set;
                }
                // message_text
                public string MessageText
                {
                    get; set;
                }
                // type1
                public string Type1
                {
                    // Begins the first of the ten type/object id/count triples. Slot n maps to the
                    // columns typen, object_idn and countn in every conversion method, so a new
                    // slot needs matching entries in all six mapping paths.
                    get; set;
                }
                // object_id1
                public string ObjectId1
                {
                    get; set;
                }
                // count1
                public string Count1
                {
                    get; set;
                }
                // type2
                public string Type2
                {
                    get; set;
                }
                // object_id2
                public string ObjectId2
                {
                    get; set;
                }
                // count2
                public string Count2
                {
                    get; set;
                }
                // type3
                public string Type3
                {
                    get; set;
                }
                // object_id3
                public string ObjectId3
                {
                    get; set;
                }
                // count3
                public string Count3
                {
                    get; set;
                }
                // type4
                public string Type4
                {
                    get; set;
                }
                // object_id4
                public string ObjectId4
                {
                    get; set;
                }
                // count4
                public string Count4
                {
                    get; set;
                }
                // type5
                public string Type5
                {
                    get; set;
                }
                // object_id5
                public string ObjectId5
                {
                    get; set;
                }
                // count5
                public string Count5
                {
                    get; set;
                }
                // type6
                public string Type6
                {
                    get; set;
                }
                // object_id6
                public string ObjectId6
                {
                    get; set;
                }
                // count6
                public string Count6
                {
                    get; set;
                }
                // type7
                public string Type7
                {
                    get; set;
                }
                // object_id7
                public string ObjectId7
                {
                    get; set;
                }
                // count7
                public string Count7
                {
                    get; set;
                }
                // type8
                public string Type8
                {
                    get; set;
                }
                // object_id8
                public string ObjectId8
                {
                    get; set;
                }
                // count8
                public string Count8
                {
                    get; set;
                }
                // type9
                public string Type9
                {
                    get; set;
                }
                // object_id9
                public string ObjectId9
                {
                    get; set;
                }
                // count9
                public string Count9
                {
                    get; set;
                }
                // type10
                public string Type10
                {
                    get; set;
                }
                // object_id10
                public string ObjectId10
                {
                    get; set;
                }
                // count10
                public string Count10
                {
                    get; set;
                }
                // gift_box_type
                public string GiftBoxType
                {
                    // GiftBoxType, Status and Result are plain strings here; no value range is
                    // checked anywhere in this class.
                    get; set;
                }
                // status
                public string Status
                {
                    get; set;
                }
                // result
                public string Result
                {
                    get; set;
                }
                // batch_start_date
                public string BatchStartDate
                {
                    // The batch dates and the insert and update dates are kept as text, not
                    // DateTime, so whatever format the source supplies is passed through unchanged
                    // by every conversion below.
                    get; set;
                }
                // batch_end_date
                public string BatchEndDate
                {
                    get; set;
                }
                // insert_date
                public string InsertDate
                {
                    get; set;
                }
                // update_date
                public string UpdateDate
                {
                    get; set;
                }

                /// <summary>
                /// Construct instance ItemBatchProgress
                /// </summary>
                public static ItemBatchProgress createItemBatchProgress(global::System.Collections.Generic.IDictionary<String, object> param)
                {
                        // Builds a new record from a string-keyed dictionary by looking up each
                        // column name and storing the result as text. Every property is assigned
                        // in a single pass, and nothing here checks whether the dictionary held
                        // the key or whether the value was meaningful.
                        global::Model.Master.ItemBatchProgress ret = new global::Model.Master.ItemBatchProgress();
                        // Each value goes through the TryGetValue extension and then
                        // Convert.ToString, so a stored number or other non-string object becomes
                        // its text form rather than failing the way the plain cast in deserialize
                        // would.
                        ret.Id = global::System.Convert.ToString(param.TryGetValue("id"));
                        ret.CsvFileName = global::System.Convert.ToString(param.TryGetValue("csv_file_name"));
                        ret.Progress = global::System.Convert.ToString(param.TryGetValue("progress"));
                        ret.UserCount = global::System.Convert.ToString(param.TryGetValue("user_count"));
                        ret.MessageText = global::System.Convert.ToString(param.TryGetValue("message_text"));
                        ret.Type1 = global::System.Convert.ToString(param.TryGetValue("type1"));
                        ret.ObjectId1 = global::System.Convert.ToString(param.TryGetValue("object_id1"));
                        ret.Count1 = global::System.Convert.ToString(param.TryGetValue("count1"));
                        ret.Type2 = global::System.Convert.ToString(param.TryGetValue("type2"));
                        ret.ObjectId2 = global::System.Convert.ToString(param.TryGetValue("object_id2"));
                        ret.Count2 = global::System.Convert.ToString(param.TryGetValue("count2"));
                        ret.Type3 = global::System.Convert.ToString(param.TryGetValue("type3"));
                        ret.ObjectId3 = global::System.Convert.ToString(param.TryGetValue("object_id3"));
                        ret.Count3 = global::System.Convert.ToString(param.TryGetValue("count3"));
                        ret.Type4 = global::System.Convert.ToString(param.TryGetValue("type4"));
                        ret.ObjectId4 = global::System.Convert.ToString(param.TryGetValue("object_id4"));
                        ret.Count4 = global::System.Convert.ToString(param.TryGetValue("count4"));
                        ret.Type5 = global::System.Convert.ToString(param.TryGetValue("type5"));
                        ret.ObjectId5 = global::System.Convert.ToString(param.TryGetValue("object_id5"));
                        ret.Count5 = global::System.Convert.ToString(param.TryGetValue("count5"));
                        ret.Type6 = global::System.Convert.ToString(param.TryGetValue("type6"));
                        ret.ObjectId6 = global::System.Convert.ToString(param.TryGetValue("object_id6"));
                        ret.Count6 = global::System.Convert.ToString(param.TryGetValue("count6"));
                        ret.Type7 = global::System.Convert.ToString(param.TryGetValue("type7"));
                        ret.ObjectId7 = global::System.Convert.ToString(param.TryGetValue("object_id7"));
                        ret.Count7 = global::System.Convert.ToString(param.TryGetValue("count7"));
                        ret.Type8 = global::System.Convert.ToString(param.TryGetValue("type8"));
                        ret.ObjectId8 = global::System.Convert.ToString(param.TryGetValue("object_id8"));
                        ret.Count8 = global::System.Convert.ToString(param.TryGetValue("count8"));
                        ret.Type9 = global::System.Convert.ToString(param.TryGetValue("type9"));
                        ret.ObjectId9 = global::System.Convert.ToString(param.TryGetValue("object_id9"));
                        ret.Count9 = global::System.Convert.ToString(param.TryGetValue("count9"));
                        ret.Type10 = global::System.Convert.ToString(param.TryGetValue("type10"));
                        ret.ObjectId10 = global::System.Convert.ToString(param.TryGetValue("object_id10"));
                        ret.Count10 = global::System.Convert.ToString(param.TryGetValue("count10"));
                        ret.GiftBoxType = global::System.Convert.ToString(param.TryGetValue("gift_box_type"));
                        ret.Status = global::System.Convert.ToString(param.TryGetValue("status"));
                        ret.Result = global::System.Convert.ToString(param.TryGetValue("result"));
                        ret.BatchStartDate = global::System.Convert.ToString(param.TryGetValue("batch_start_date"));
                        ret.BatchEndDate = global::System.Convert.ToString(param.TryGetValue("batch_end_date"));
                        ret.InsertDate = global::System.Convert.ToString(param.TryGetValue("insert_date"));
                        ret.UpdateDate = global::System.Convert.ToString(param.TryGetValue("update_date"));
                        // The returned record is fresh and independent of the dictionary; later
                        // changes to the dictionary do not affect it.
                        return ret;
                }
                /// <summary>
                /// CreateTable： item_batch_progress
                /// </summary>
				protected override void setSchema(List<global::UnityLibs.Schema> Param)
				{
					// Builds a new schema list describing all 43 columns as TEXT and passes that
					// list to the base class. The order of entries matches the property order used
					// by the factory, deserialize, createTable and serialize.
					var Params = new System.Collections.Generic.List<global::UnityLibs.Schema>();
					// Only id carries the Primary_Key attribute; every other column is declared
					// with the type and name alone.
					Params.Add(new global::UnityLibs.Schema("TEXT", "id", global::UnityLibs.Schema.Attribute.Primary_Key));
					Params.Add(new global::UnityLibs.Schema("TEXT", "csv_file_name"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "progress"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "user_count"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "message_text"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "type1"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "object_id1"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "count1"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "type2"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "object_id2"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "count2"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "type3"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "object_id3"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "count3"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "type4"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "object_id4"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "count4"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "type5"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "object_id5"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "count5"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "type6"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "object_id6"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "count6"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "type7"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "object_id7"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "count7"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "type8"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "object_id8"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "count8"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "type9"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "object_id9"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "count9"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "type10"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "object_id10"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "count10"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "gift_box_type"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "status"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "result"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "batch_start_date"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "batch_end_date"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "insert_date"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "update_date"));
					// The base class receives the finished list; any table creation or bookkeeping
					// it does happens there, after all columns have been added.
					base.setSchema(Params);
				}
                /// <summary>
                /// Fills this existing instance from a Hashtable, overwriting every property. It
                /// calls the base implementation first and then reads each column by name.
                /// </summary>
                public override void deserialize(global::System.Collections.Hashtable param) {
						// Runs before the property assignments so that whatever the base stores
						// from the same table is handled first; the properties below are then set
						// from the same Hashtable.
						base.deserialize(param);
                        // A missing key gives null from the Hashtable indexer, so the property
                        // becomes null. A value that is present but is not a string, such as a
                        // boxed number, makes the (string) cast throw InvalidCastException and
                        // stops the remaining assignments.
                        this.Id = (string) param["id"];
                        this.CsvFileName = (string) param["csv_file_name"];
                        this.Progress = (string) param["progress"];
                        this.UserCount = (string) param["user_count"];
                        this.MessageText = (string) param["message_text"];
                        this.Type1 = (string) param["type1"];
                        this.ObjectId1 = (string) param["object_id1"];
                        this.Count1 = (string) param["count1"];
                        this.Type2 = (string) param["type2"];
                        this.ObjectId2 = (string) param["object_id2"];
                        this.Count2 = (string) param["count2"];
                        this.Type3 = (string) param["type3"];
                        this.ObjectId3 = (string) param["object_id3"];
                        this.Count3 = (string) param["count3"];
                        this.Type4 = (string) param["type4"];
                        this.ObjectId4 = (string) param["object_id4"];
                        this.Count4 = (string) param["count4"];
                        this.Type5 = (string) param["type5"];
                        this.ObjectId5 = (string) param["object_id5"];
                        this.Count5 = (string) param["count5"];
                        this.Type6 = (string) param["type6"];
                        this.ObjectId6 = (string) param["object_id6"];
                        this.Count6 = (string) param["count6"];
                        this.Type7 = (string) param["type7"];
                        this.ObjectId7 = (string) param["object_id7"];
                        this.Count7 = (string) param["count7"];
                        this.Type8 = (string) param["type8"];
                        this.ObjectId8 = (string) param["object_id8"];
                        this.Count8 = (string) param["count8"];
                        this.Type9 = (string) param["type9"];
                        this.ObjectId9 = (string) param["object_id9"];
                        this.Count9 = (string) param["count9"];
                        this.Type10 = (string) param["type10"];
                        this.ObjectId10 = (string) param["object_id10"];
                        this.Count10 = (string) param["count10"];
                        this.GiftBoxType = (string) param["gift_box_type"];
                        this.Status = (string) param["status"];
                        this.Result = (string) param["result"];
                        this.BatchStartDate = (string) param["batch_start_date"];
                        this.BatchEndDate = (string) param["batch_end_date"];
                        this.InsertDate = (string) param["insert_date"];
                        this.UpdateDate = (string) param["update_date"];
                }

                /// <summary>
                /// テーブル情報の作成
                /// </summary>
                public global::System.Collections.Generic.Dictionary<String, object> createTable()
                {
                        // Copies every property into a new Dictionary keyed by column name, giving
                        // the inverse of createItemBatchProgress: feeding this result back into
                        // the factory yields the same values, except that nulls may come back as
                        // text.
                        global::System.Collections.Generic.Dictionary<string, object> ret = new global::System.Collections.Generic.Dictionary<String,object>();
                        
                        // Dictionary.Add throws on a repeated key, so each column name may appear
                        // only once in this method. A null property value is stored as a null
                        // entry rather than skipped.
                        ret.Add("id", this.Id);
                        
                        ret.Add("csv_file_name", this.CsvFileName);
                        
                        ret.Add("progress", this.Progress);
                        
                        ret.Add("user_count", this.UserCount);
                        
                        ret.Add("message_text", this.MessageText);
                        
                        ret.Add("type1", this.Type1);
                        
                        ret.Add("object_id1", this.ObjectId1);
                        
                        ret.Add("count1", this.Count1);
                        
                        ret.Add("type2", this.Type2);
                        
                        ret.Add("object_id2", this.ObjectId2);
                        
                        ret.Add("count2", this.Count2);
                        
                        ret.Add("type3", this.Type3);
                        
                        ret.Add("object_id3", this.ObjectId3);
                        
                        ret.Add("count3", this.Count3);
                        
                        ret.Add("type4", this.Type4);
                        
                        ret.Add("object_id4", this.ObjectId4);
                        
                        ret.Add("count4", this.Count4);
                        
                        ret.Add("type5", this.Type5);
                        
                        ret.Add("object_id5", this.ObjectId5);
                        
                        ret.Add("count5", this.Count5);
                        
                        ret.Add("type6", this.Type6);
                        
                        ret.Add("object_id6", this.ObjectId6);
                        
                        ret.Add("count6", this.Count6);
                        
                        ret.Add("type7", this.Type7);
                        
                        ret.Add("object_id7", this.ObjectId7);
                        
                        ret.Add("count7", this.Count7);
                        
                        ret.Add("type8", this.Type8);
                        
                        ret.Add("object_id8", this.ObjectId8);
                        
                        ret.Add("count8", this.Count8);
                        
                        ret.Add("type9", this.Type9);
                        
                        ret.Add("object_id9", this.ObjectId9);
                        
                        ret.Add("count9", this.Count9);
                        
                        ret.Add("type10", this.Type10);
                        
                        ret.Add("object_id10", this.ObjectId10);
                        
                        ret.Add("count10", this.Count10);
                        
                        ret.Add("gift_box_type", this.GiftBoxType);
                        
                        ret.Add("status", this.Status);
                        
                        ret.Add("result", this.Result);
                        
                        ret.Add("batch_start_date", this.BatchStartDate);
                        
                        ret.Add("batch_end_date", this.BatchEndDate);
                        
                        ret.Add("insert_date", this.InsertDate);
                        
                        ret.Add("update_date", this.UpdateDate);
                        
						// The dictionary always holds exactly the 43 column keys, whatever the
						// property values are.
						return ret;
                }

                /// <summary>
                /// Lets callers refer to the table name without creating an instance; it has to
                /// match the TableName property above.
                /// </summary>
                public static class Constants {
			        /// <summary>
			        /// テーブル名
			        /// </summary>
			        public const string TableName = "item_batch_progress";
                }

                /// <summary>
                /// サーバーマスター（シリアライズ用）
                /// </summary>
                public override global::System.Collections.Generic.List<global::UnityLibs.Column> serialize()
                {
                    // Wraps each property in a Column named after its database column. The list is
                    // passed to the base serialize, and this method returns whatever that
                    // produces.
                    var columns = new global::System.Collections.Generic.List<global::UnityLibs.Column>();
                    columns.Add(new global::UnityLibs.Column("id", this.Id));
                    columns.Add(new global::UnityLibs.Column("csv_file_name", this.CsvFileName));
                    columns.Add(new global::UnityLibs.Column("progress", this.Progress));
                    columns.Add(new global::UnityLibs.Column("user_count", this.UserCount));
                    columns.Add(new global::UnityLibs.Column("message_text", this.MessageText));
                    // The ten type/object id/count triples are emitted slot by slot in numeric
                    // order, keeping the column order the same as in setSchema.
                    columns.Add(new global::UnityLibs.Column("type1", this.Type1));
                    columns.Add(new global::UnityLibs.Column("object_id1", this.ObjectId1));
                    columns.Add(new global::UnityLibs.Column("count1", this.Count1));
                    columns.Add(new global::UnityLibs.Column("type2", this.Type2));
                    columns.Add(new global::UnityLibs.Column("object_id2", this.ObjectId2));
                    columns.Add(new global::UnityLibs.Column("count2", this.Count2));
                    columns.Add(new global::UnityLibs.Column("type3", this.Type3));
                    columns.Add(new global::UnityLibs.Column("object_id3", this.ObjectId3));
                    columns.Add(new global::UnityLibs.Column("count3", this.Count3));
                    columns.Add(new global::UnityLibs.Column("type4", this.Type4));
                    columns.Add(new global::UnityLibs.Column("object_id4", this.ObjectId4));
                    columns.Add(new global::UnityLibs.Column("count4", this.Count4));
                    columns.Add(new global::UnityLibs.Column("type5", this.Type5));
                    columns.Add(new global::UnityLibs.Column("object_id5", this.ObjectId5));
                    columns.Add(new global::UnityLibs.Column("count5", this.Count5));
                    columns.Add(new global::UnityLibs.Column("type6", this.Type6));
                    columns.Add(new global::UnityLibs.Column("object_id6", this.ObjectId6));
                    columns.Add(new global::UnityLibs.Column("count6", this.Count6));
                    columns.Add(new global::UnityLibs.Column("type7", this.Type7));
                    columns.Add(new global::UnityLibs.Column("object_id7", this.ObjectId7));
                    columns.Add(new global::UnityLibs.Column("count7", this.Count7));
                    columns.Add(new global::UnityLibs.Column("type8", this.Type8));
                    columns.Add(new global::UnityLibs.Column("object_id8", this.ObjectId8));
                    columns.Add(new global::UnityLibs.Column("count8", this.Count8));
                    columns.Add(new global::UnityLibs.Column("type9", this.Type9));
                    columns.Add(new global::UnityLibs.Column("object_id9", this.ObjectId9));
                    columns.Add(new global::UnityLibs.Column("count9", this.Count9));
                    columns.Add(new global::UnityLibs.Column("type10", this.Type10));
                    columns.Add(new global::UnityLibs.Column("object_id10", this.ObjectId10));
                    columns.Add(new global::UnityLibs.Column("count10", this.Count10));
                    columns.Add(new global::UnityLibs.Column("gift_box_type", this.GiftBoxType));
                    columns.Add(new global::UnityLibs.Column("status", this.Status));
                    columns.Add(new global::UnityLibs.Column("result", this.Result));
                    columns.Add(new global::UnityLibs.Column("batch_start_date", this.BatchStartDate));
                    columns.Add(new global::UnityLibs.Column("batch_end_date", this.BatchEndDate));
                    columns.Add(new global::UnityLibs.Column("insert_date", this.InsertDate));
                    columns.Add(new global::UnityLibs.Column("update_date", this.UpdateDate));
                    // The result comes from the base class, so any formatting or filtering of the
                    // 43 columns happens there rather than here.
                    return base.serialize( columns );
                }
        }

        /// <summary>
        /// One row of item_category with five text columns: id, name, delete flag and insert and
        /// update dates. It follows the same pattern as ItemBatchProgress, using a factory, schema,
        /// deserialize, createTable, a Constants class and serialize, each listing the five columns
        /// in the same order.
        /// </summary>
        public class ItemCategory : ModelBaseForMaster {

                /// <summary>
                /// Parameterless constructor used by createItemCategory; all five properties start
                /// as null until assigned.
                /// </summary>
                public ItemCategory() {
                }
                public override string TableName {
                        // Has to stay equal to Constants.TableName below, because both name the
                        // same table.
                        get { return "item_category"; }
                }

                // id
                public string Id
                {
                    // Stored in the id column, which is the primary key in setSchema, so each
                    // category row needs its own Id.
                    get; set;
                }
                // name
                public string Name
                {
                    get; set;
                }
                // delete_flg
                public string DeleteFlg
                {
                    // DeleteFlg is a string like every other column, so any check on it compares
                    // text; this class does not interpret it.
                    get; set;
                }
                // insert_date
                public string InsertDate
                {
                    get; set;
                }
                // update_date
                public string UpdateDate
                {
                    get; set;
                }

                /// <summary>
                /// Construct instance ItemCategory
                /// </summary>
                public static ItemCategory createItemCategory(global::System.Collections.Generic.IDictionary<String, object> param)
                {
                        // Builds a category from a string-keyed dictionary with the same per-key
                        // lookup and Convert.ToString conversion used for ItemBatchProgress,
                        // assigning each of the five properties once.
                        global::Model.Master.ItemCategory ret = new global::Model.Master.ItemCategory();
                        // Non-string values such as numbers are turned into text here, whereas
                        // deserialize would throw on them because it uses a direct cast.
                        ret.Id = global::System.Convert.ToString(param.TryGetValue("id"));
                        ret.Name = global::System.Convert.ToString(param.TryGetValue("name"));
                        ret.DeleteFlg = global::System.Convert.ToString(param.TryGetValue("delete_flg"));
                        ret.InsertDate = global::System.Convert.ToString(param.TryGetValue("insert_date"));
                        ret.UpdateDate = global::System.Convert.ToString(param.TryGetValue("update_date"));
                        return ret;
                }
                /// <summary>
                /// CreateTable： item_category
                /// </summary>
				protected override void setSchema(List<global::UnityLibs.Schema> Param)
				{
					// Declares the five columns as TEXT, with id as the primary key, and passes
					// the list to the base class. Adding a column means extending this list as
					// well as the factory, deserialize, createTable and serialize.
					var Params = new System.Collections.Generic.List<global::UnityLibs.Schema>();
					Params.Add(new global::UnityLibs.Schema("TEXT", "id", global::UnityLibs.Schema.Attribute.Primary_Key));
					Params.Add(new global::UnityLibs.Schema("TEXT", "name"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "delete_flg"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "insert_date"));
					Params.Add(new global::UnityLibs.Schema("TEXT", "update_date"));
					// Hands the completed schema to the base implementation once every column
					// entry has been added.
					base.setSchema(Params);
				}
                /// <summary>
                /// Fills this instance from a Hashtable after letting the base class process it.
                /// Missing keys leave properties null, and a present but non-string value throws at
                /// its cast.
                /// </summary>
                public override void deserialize(global::System.Collections.Hashtable param) {
						base.deserialize(param);
                        // Assignments run in column order, so a cast failure on a later column
                        // leaves the earlier properties already overwritten.
                        this.Id = (string) param["id"];
                        this.Name = (string) param["name"];
                        this.DeleteFlg = (string) param["delete_flg"];
                        this.InsertDate = (string) param["insert_date"];
                        this.UpdateDate = (string) param["update_date"];
                }

                /// <summary>
                /// テーブル情報の作成
                /// </summary>
                public global::System.Collections.Generic.Dictionary<String, object> createTable()
                {
                        // Returns a new dictionary holding exactly the five column names with the
                        // current property values, null values included. It is the reverse of
                        // createItemCategory.
                        global::System.Collections.Generic.Dictionary<string, object> ret = new global::System.Collections.Generic.Dictionary<String,object>();
                        
                        // Each key is added once with Add, which would throw if the same column
                        // name were listed twice.
                        ret.Add("id", this.Id);
                        
                        ret.Add("name", this.Name);
                        
                        ret.Add("delete_flg", this.DeleteFlg);
                        
                        ret.Add("insert_date", this.InsertDate);
                        
                        ret.Add("update_date", this.UpdateDate);
                        
						// The caller owns the returned dictionary; changing it does not change
						// this record.
						return ret;
                }

                /// <summary>
                /// Table name available without an instance, duplicating the TableName property
                /// literal.
                /// </summary>
                public static class Constants {
			        /// <summary>
			        /// テーブル名
			        /// </summary>
			        public const string TableName = "item_category";
                }

                /// <summary>
                /// サーバーマスター（シリアライズ用）
                /// </summary>
                public override global::System.Collections.Generic.List<global::UnityLibs.Column> serialize()
                {
                    // Collects the five properties as named columns in schema order before handing
                    // them to the base serializer.
                    var columns = new global::System.Collections.Generic.List<global::UnityLibs.Column>();
                    columns.Add(new global::UnityLibs.Column("id", this.Id));
                    columns.Add(new global::UnityLibs.Column("name", this.Name));
                    columns.Add(new global::UnityLibs.Column("delete_flg", this.DeleteFlg));
                    columns.Add(new global::UnityLibs.Column("insert_date", this.InsertDate));
                    columns.Add(new global::UnityLibs.Column("update_date", this.UpdateDate));
                    // Returns what the base serialize produces from this column list; the list
                    // itself is built fresh on every call.
                    return base.serialize( columns );
                }
        }
}
