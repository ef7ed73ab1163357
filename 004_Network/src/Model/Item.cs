/*
 * Holds one item record (ID, item ID, count, expiry) and converts it between three forms: a
 * response dictionary through createItem, TEXT columns through setSchema and serialize, and a row
 * Hashtable through deserialize. The counts and IDs are Int64 in memory but strings in storage, so
 * serialize, deserialize and createTable must all use the same four key names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using ModelsUtil;
using UnityLibs;
using UnityEngine;

namespace Model
{
    public class Item : ModelBase
    {
        public Item()
        {
        }


        public override string TableName {
            get {
                return "item";
            }
        }

        public static class Constants
        {
            public const string TableName = "item";
        }



        public System.Int64 Id { get;set;} // ID
        public System.Int64 ItemId { get;set;} // アイテムID
        public System.Int64 Count { get;set;} // 個数
        public string ExpireDate { get;set;} // 期限



        /// <summary>
        /// Builds an Item from a dictionary such as parsed JSON. Convert turns a null lookup result
        /// into 0 for the numbers and an empty string for the expiry; a non-numeric string throws.
        /// </summary>
        public static Item createItem(IDictionary<string,object> param)
        {
            Item result = new Item();
            result.Id = System.Convert.ToInt64(param.TryGetValue<string,object>("id"));
            result.ItemId = System.Convert.ToInt64(param.TryGetValue<string,object>("item_id"));
            result.Count = System.Convert.ToInt64(param.TryGetValue<string,object>("count"));
            result.ExpireDate = System.Convert.ToString(param.TryGetValue<string,object>("expire_date"));


            return result;
        }

        protected override void setSchema(List<Schema> Param)
        {
            // The primary key is id, not item_id, so two records sharing an item_id are kept as
            // separate rows when their ids differ.
            List<Schema> schemaList = new List<Schema>() {
                new Schema("TEXT", "id", new []{Schema.Attribute.Primary_Key}),
                new Schema("TEXT", "item_id"),
                new Schema("TEXT", "count"),
                new Schema("TEXT", "expire_date")
            };

            base.setSchema(schemaList);
        }

        /// <summary>
        /// シリアライズ
        /// </summary>
        public override List<Column> serialize()
        {

            // Every column is TEXT, so Int64 values are written as decimal strings. For example,
            // Count 5 becomes "5", which deserialize parses back to 5.
            List<Column> columnList = new List<Column>() {
                new Column("id", Id.ToString()), 
                new Column("item_id", ItemId.ToString()), 
                new Column("count", Count.ToString()), 
                new Column("expire_date", ExpireDate), 

            };

            return base.serialize (columnList);
        }

        /// <summary>
        /// デシリアライズ
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            // Runs the base step first, then parses each number from its string. A missing or
            // non-numeric id, item_id or count throws, but a missing expire_date reads as null
            // from the Hashtable and leaves ExpireDate null.
            base.deserialize (param);
            this.Id = System.Int64.Parse ((string)param ["id"]); // ID
            this.ItemId = System.Int64.Parse ((string)param ["item_id"]); // アイテムID
            this.Count = System.Int64.Parse ((string)param ["count"]); // 個数
            this.ExpireDate = (string)param ["expire_date"]; // 期限

        }
        
        /// <summary>
        /// Returns the same four keys and string forms as serialize, as a plain dictionary without
        /// the base class.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var result = new Dictionary<string, object>();
            result.Add("id", this.Id.ToString());
            result.Add("item_id", this.ItemId.ToString());
            result.Add("count", this.Count.ToString());
            result.Add("expire_date", this.ExpireDate);

            return result;
        }
    }
}
