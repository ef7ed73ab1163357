/*
 * Holds one row of the shop_count_reset master table in six string properties and converts it
 * between a key/value map, the column list given to the base class, a Hashtable and a plain
 * dictionary. setSchema declares the same six columns, all TEXT with id as the primary key. The
 * class does not override createIndexSql, so only whatever indexes the base class produces apply.
 */
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
    public class ShopCountReset : ModelBaseForMaster
    {
        public override string TableName { get { return "shop_count_reset"; } }

        public string Id { get; set; }
        public string ShopProductGroupNo { get; set; }
        public string ShopProductId { get; set; }
        public string ResetDate { get; set; }
        public string InsertDate { get; set; }
        public string UpdateDate { get; set; }

        /// <summary>
        /// Looks each column name up through ModelsHelper.TryGetValue and converts the result with
        /// Convert.ToString, so a non-string value, for example a numeric shop_product_group_no of
        /// 3, becomes "3".
        /// </summary>
        public static ShopCountReset createShopCountReset(IDictionary<string, object> param)
        {
            ShopCountReset ret;
            ret = new ShopCountReset();
            ret.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id")); 
            ret.ShopProductGroupNo = System.Convert.ToString(ModelsHelper.TryGetValue(param, "shop_product_group_no")); 
            ret.ShopProductId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "shop_product_id")); 
            ret.ResetDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "reset_date")); 
            ret.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date")); 
            ret.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date")); 
             
            return ret;
        }

        /// <summary>
        /// reset_date is stored as TEXT rather than a date type, so any ordering or comparison done
        /// on it in SQL works on the text; names and order match serialize.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var schemas = new List<Schema> 
            { 
                new Schema("TEXT", "id", Schema.Attribute.Primary_Key), 
                new Schema("TEXT", "shop_product_group_no"), 
                new Schema("TEXT", "shop_product_id"), 
                new Schema("TEXT", "reset_date"), 
                new Schema("TEXT", "insert_date"), 
                new Schema("TEXT", "update_date"), 
            };

            base.setSchema(schemas);
        }

        /// <summary>
        /// Builds a fresh list of name/value pairs on each call and hands it to the base class;
        /// properties that are null are passed through unchanged.
        /// </summary>
        public override List<UnityLibs.Column> serialize()
        {
            var columns = new List<UnityLibs.Column>{ 
                new UnityLibs.Column("id", Id), 
                new UnityLibs.Column("shop_product_group_no", ShopProductGroupNo), 
                new UnityLibs.Column("shop_product_id", ShopProductId), 
                new UnityLibs.Column("reset_date", ResetDate), 
                new UnityLibs.Column("insert_date", InsertDate), 
                new UnityLibs.Column("update_date", UpdateDate), 
            };
            return base.serialize(columns);
        }

        /// <summary>
        /// Casts each Hashtable entry straight to string: absent keys leave null, while a stored
        /// number throws InvalidCastException instead of being converted.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param); 
            Id = (string)param["id"]; 
            ShopProductGroupNo = (string)param["shop_product_group_no"]; 
            ShopProductId = (string)param["shop_product_id"]; 
            ResetDate = (string)param["reset_date"]; 
            InsertDate = (string)param["insert_date"]; 
            UpdateDate = (string)param["update_date"]; 
        }

        /// <summary>
        /// Six distinct keys, so Add never throws for duplicates; the dictionary is newly built and
        /// not cached.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var ret = new Dictionary<string, object>();
            ret.Add("id", this.Id);
            ret.Add("shop_product_group_no", this.ShopProductGroupNo);
            ret.Add("shop_product_id", this.ShopProductId);
            ret.Add("reset_date", this.ResetDate);
            ret.Add("insert_date", this.InsertDate);
            ret.Add("update_date", this.UpdateDate);
            return ret;
        }

        /// <summary>
        /// Compile-time copy of the table name for use without an instance; keep it equal to
        /// TableName.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "shop_count_reset";
        }
    }
}
