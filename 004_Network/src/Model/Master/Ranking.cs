/*
 * Maps one row of the ranking master table onto an object with eleven string properties, keyed by
 * id and linked to an event and an event point. Rows are read in through createRanking from a
 * dictionary or through deserialize from a Hashtable, and written out through serialize or
 * createTable. setSchema lists the same eleven columns as TEXT. The close, gift and display-end
 * dates are kept as raw strings, so any date comparison has to parse them first.
 */
#pragma warning disable 4014
#pragma warning disable 109
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
    public class Ranking : ModelBaseForMaster
    {
        public Ranking ()
        {
        }

        /// <summary>
        /// Returns Constants.TableName, keeping the table name defined in one place.
        /// </summary>
        public override string TableName
        {
            get { return Constants.TableName; }
        }
        /// <summary>
        /// The only primary-key column; EventId and EventPointId are plain TEXT with no link
        /// enforced by this class.
        /// </summary>
        public string Id { set; get; } // primary
        public string Name { set; get; }
        public string EventId { set; get; }
        public string EventPointId { set; get; }
        public string RankingType { set; get; }
        /// <summary>
        /// Stored as text exactly as received; no parsing or ordering check against GiftDate or
        /// DisplayEndDate is done here.
        /// </summary>
        public string RankingCloseDate { set; get; }
        public string GiftDate { set; get; }
        public string DisplayEndDate { set; get; }
        public string DeleteFlg { set; get; }
        public string InsertDate { set; get; }
        public string UpdateDate { set; get; }

        /// <summary>
        /// Fills a new Ranking by looking up each snake_case key and converting it with
        /// Convert.ToString, so a null lookup becomes an empty string and any boxed value becomes
        /// its text form. Warning 109 is disabled above, so the new modifier compiles whether or
        /// not it hides anything.
        /// </summary>
        new public static Ranking createRanking(IDictionary<string, Object> param)
        {
            Ranking model = new Ranking();

            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));

            model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));

            model.EventId = Convert.ToString(ModelsHelper.TryGetValue(param, "event_id"));

            model.EventPointId = Convert.ToString(ModelsHelper.TryGetValue(param, "event_point_id"));

            model.RankingType = Convert.ToString(ModelsHelper.TryGetValue(param, "ranking_type"));
            model.RankingCloseDate = Convert.ToString(ModelsHelper.TryGetValue(param, "ranking_close_date"));
            model.GiftDate = Convert.ToString(ModelsHelper.TryGetValue(param, "gift_date"));
            model.DisplayEndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "display_end_date"));
            model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

            return model;
        }

        /// <summary>
        /// Rebuilds the eleven-entry schema list on each call and passes it to the base; names and
        /// order must match serialize.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> setSchema = new List<Schema>();

            setSchema.Add(new Schema("TEXT",  "id", Schema.Attribute.Primary_Key));
            setSchema.Add(new Schema("TEXT",  "name"));
            setSchema.Add(new Schema("TEXT",  "event_id"));
            setSchema.Add(new Schema("TEXT",  "event_point_id"));
            setSchema.Add(new Schema("TEXT",  "ranking_type"));
            setSchema.Add(new Schema("TEXT",  "ranking_close_date"));
            setSchema.Add(new Schema("TEXT",  "gift_date"));
            setSchema.Add(new Schema("TEXT",  "display_end_date"));
            setSchema.Add(new Schema("TEXT",  "delete_flg"));
            setSchema.Add(new Schema("TEXT",  "insert_date"));
            setSchema.Add(new Schema("TEXT",  "update_date"));

            base.setSchema(setSchema);
        }


        /// <summary>
        /// One Column per property with ConditionType.None, in the same order as setSchema; the
        /// result comes from base.serialize.
        /// </summary>
        public override List<Column> serialize()
        {
            List<Column> serialized = new List<Column>();

            serialized.Add(new Column("id", Id, Column.ConditionType.None));
            serialized.Add(new Column("name", Name, Column.ConditionType.None));
            serialized.Add(new Column("event_id", EventId, Column.ConditionType.None));
            serialized.Add(new Column("event_point_id", EventPointId, Column.ConditionType.None));
            serialized.Add(new Column("ranking_type", RankingType, Column.ConditionType.None));
            serialized.Add(new Column("ranking_close_date", RankingCloseDate, Column.ConditionType.None));
            serialized.Add(new Column("gift_date", GiftDate, Column.ConditionType.None));
            serialized.Add(new Column("display_end_date", DisplayEndDate, Column.ConditionType.None));
            serialized.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None));
            serialized.Add(new Column("insert_date", InsertDate, Column.ConditionType.None));
            serialized.Add(new Column("update_date", UpdateDate, Column.ConditionType.None));

            return base.serialize(serialized);
        }

        /// <summary>
        /// Runs base.deserialize before the property assignments. Missing keys leave properties
        /// null, unlike createRanking, which would give empty strings; a non-string value such as a
        /// boxed number throws at the cast.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id = (string)param["id"];
            Name = (string)param["name"];
            EventId = (string)param["event_id"];
            EventPointId = (string)param["event_point_id"];
            RankingType = (string)param["ranking_type"];
            RankingCloseDate = (string)param["ranking_close_date"];
            GiftDate = (string)param["gift_date"];
            DisplayEndDate = (string)param["display_end_date"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
        /// <summary>
        /// Returns a new dictionary per call with all eleven keys, null values included. Add throws
        /// if a key repeats.
        /// </summary>
        public Dictionary<string, Object> createTable()
        {
            Dictionary<string, Object> table = new Dictionary<string, Object>();

            table.Add("id", Id);
            table.Add("name", Name);
            table.Add("event_id", EventId);
            table.Add("event_point_id", EventPointId);
            table.Add("ranking_type", RankingType);
            table.Add("ranking_close_date", RankingCloseDate);
            table.Add("gift_date", GiftDate);
            table.Add("display_end_date", DisplayEndDate);
            table.Add("delete_flg", DeleteFlg);
            table.Add("insert_date", InsertDate);
            table.Add("update_date", UpdateDate);

            return table;
        }

        /// <summary>
        /// Holds the table name; new hides any Constants class of the same name in the base type.
        /// </summary>
        public new static class Constants
        {
            public const string TableName = "ranking";
        }
    }


}
