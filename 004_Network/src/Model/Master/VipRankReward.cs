/*
 * Converts one row of the vip_rank_reward master table between a loose dictionary, the schema
 * given to the base class, a Column list, a Hashtable and back to a dictionary. Every column is
 * held as a string, so counts, flags and dates must be parsed by callers. The same ten column
 * names appear, in the same order, in the factory, setSchema, serialize, deserialize and
 * createTable, so a column added or renamed must be changed in all five together.
 */
using System;
using System.Collections.Generic;
using Model.Master;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
    public class VipRankReward : ModelBaseForMaster
    {
        public VipRankReward()
        {}

        /// <summary>
        /// Returns the shared constant, so the instance property and Constants.TableName always
        /// give the same table name.
        /// </summary>
        public override string TableName { get { return Constants.TableName; } }
        public static class Constants
        {
            public const string TableName = "vip_rank_reward";
        }

        public string Id { get; set; }// id
        public string VipRank { get; set; }// vip_rank
        public string Type { get; set; }// type
        public string ObjectId { get; set; }// object_id
        public string GiftBoxCaption { get; set; }// gift_box_caption
        public string MessageId { get; set; }// message_id
        public string Count { get; set; }// count
        public string DeleteFlg { get; set; }// delete_flg
        public string InsertDate { get; set; }// insert_date
        public string UpdateDate { get; set; }// update_date

    
        /// <summary>
        /// Builds a row from keyed data such as parsed server data, reading each column by its
        /// snake_case name. Convert.ToString turns non-string values into text, so a numeric count
        /// of 5 becomes "5".
        /// </summary>
        public static VipRankReward createVipRankReward(IDictionary<string, object> param)
        {
            var ret = new VipRankReward();
            ret.Id = Convert.ToString(param.TryGetValue("id"));
            ret.VipRank = Convert.ToString(param.TryGetValue("vip_rank"));
            ret.Type = Convert.ToString(param.TryGetValue("type"));
            ret.ObjectId = Convert.ToString(param.TryGetValue("object_id"));
            ret.GiftBoxCaption = Convert.ToString(param.TryGetValue("gift_box_caption"));
            ret.MessageId = Convert.ToString(param.TryGetValue("message_id"));
            ret.Count = Convert.ToString(param.TryGetValue("count"));
            ret.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
            ret.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
            ret.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
            return ret;
        }

        /// <summary>
        /// Registers ten TEXT columns with id as the primary key, which matches the string-only
        /// properties.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            {
                var list = new List<Schema>();
                list.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
                list.Add(new Schema("TEXT", "vip_rank"));
                list.Add(new Schema("TEXT", "type"));
                list.Add(new Schema("TEXT", "object_id"));
                list.Add(new Schema("TEXT", "gift_box_caption"));
                list.Add(new Schema("TEXT", "message_id"));
                list.Add(new Schema("TEXT", "count"));
                list.Add(new Schema("TEXT", "delete_flg"));
                list.Add(new Schema("TEXT", "insert_date"));
                list.Add(new Schema("TEXT", "update_date"));
                base.setSchema( list );

            }
        }

        /// <summary>
        /// Pairs each column name with its property value in schema order and lets the base class
        /// produce the final column list.
        /// </summary>
        public override List<Column> serialize ()
        {
            var param = new List<Column>();
            param.Add(new Column ("id",Id));
            param.Add(new Column ("vip_rank",VipRank));
            param.Add(new Column ("type",Type));
            param.Add(new Column ("object_id",ObjectId));
            param.Add(new Column ("gift_box_caption",GiftBoxCaption));
            param.Add(new Column ("message_id",MessageId));
            param.Add(new Column ("count",Count));
            param.Add(new Column ("delete_flg",DeleteFlg));
            param.Add(new Column ("insert_date",InsertDate));
            param.Add(new Column ("update_date",UpdateDate));
            return base.serialize (param);
        }

        /// <summary>
        /// The base class reads its own data first. Each cast to string throws InvalidCastException
        /// if the Hashtable holds a non-string value such as a boxed int. A missing key yields
        /// null, because the Hashtable indexer returns null for absent keys.
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
        {
            base.deserialize(param);

            Id = (string) param["id"];
            VipRank = (string) param["vip_rank"];
            Type = (string) param["type"];
            ObjectId = (string) param["object_id"];
            GiftBoxCaption = (string) param["gift_box_caption"];
            MessageId = (string) param["message_id"];
            Count = (string) param["count"];
            DeleteFlg = (string) param["delete_flg"];
            InsertDate = (string) param["insert_date"];
            UpdateDate = (string) param["update_date"];
        }
        /// <summary>
        /// Produces the same snake_case keys that createVipRankReward reads, so passing this result
        /// to the factory rebuilds an equal row. Null properties are stored as null values, and the
        /// fixed distinct keys keep Add from throwing.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var ret = new Dictionary<string, object>();
            ret.Add("id", Id);
            ret.Add("vip_rank", VipRank);
            ret.Add("type", Type);
            ret.Add("object_id", ObjectId);
            ret.Add("gift_box_caption", GiftBoxCaption);
            ret.Add("message_id", MessageId);
            ret.Add("count", Count);
            ret.Add("delete_flg", DeleteFlg);
            ret.Add("insert_date", InsertDate);
            ret.Add("update_date", UpdateDate);
            return ret;
        }
    }
}
