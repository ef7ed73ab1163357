/*
 * Holds one row of the shop_currency master table in fifteen string properties, covering item,
 * price, display window, order and image fields, and moves it between a key/value map, the base
 * class's column list, a Hashtable and a plain dictionary. setSchema declares the same fifteen
 * columns, all TEXT, with id as the primary key. No override of createIndexSql exists, so only the
 * base class's indexes are created. The snake_case names recur in five places and must change
 * together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
    public class ShopCurrency : ModelBaseForMaster
    {
        /// <summary>
        /// Must stay equal to Constants.TableName at the bottom of the class.
        /// </summary>
        public override string TableName { get { return "shop_currency"; } }

        public string Id { get; set; }
        public string Name { get; set; }
        public string ItemId { get; set; }
        public string ProductKey { get; set; }
        /// <summary>
        /// Quantity, Price, Tier and OrderNo are strings; callers that do arithmetic or sorting
        /// must parse them first, since as text "10" sorts before "9".
        /// </summary>
        public string Quantity { get; set; }
        public string Price { get; set; }
        public string Tier { get; set; }
        public string DeviceType { get; set; }
        /// <summary>
        /// The display window bounds are plain strings, so nothing here checks their format or that
        /// the start precedes the end.
        /// </summary>
        public string DisplayStartDate { get; set; }
        public string DisplayEndDate { get; set; }
        public string OrderNo { get; set; }
        public string ImageId { get; set; }
        public string DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        public string UpdateDate { get; set; }

        /// <summary>
        /// Converts each looked-up value with Convert.ToString, which for a non-string value calls
        /// its own ToString; a double price such as 1.5 is then formatted with the current culture
        /// and may come out as "1,5" under a comma-decimal locale.
        /// </summary>
        public static ShopCurrency createShopCurrency(IDictionary<string, object> param)
        {
            ShopCurrency ret;
            ret = new ShopCurrency();
            ret.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id")); 
            ret.Name = System.Convert.ToString(ModelsHelper.TryGetValue(param, "name")); 
            ret.ItemId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "item_id")); 
            ret.ProductKey = System.Convert.ToString(ModelsHelper.TryGetValue(param, "product_key")); 
            ret.Quantity = System.Convert.ToString(ModelsHelper.TryGetValue(param, "quantity")); 
            ret.Price = System.Convert.ToString(ModelsHelper.TryGetValue(param, "price")); 
            ret.Tier = System.Convert.ToString(ModelsHelper.TryGetValue(param, "tier")); 
            ret.DeviceType = System.Convert.ToString(ModelsHelper.TryGetValue(param, "device_type")); 
            ret.DisplayStartDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "display_start_date")); 
            ret.DisplayEndDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "display_end_date")); 
            ret.OrderNo = System.Convert.ToString(ModelsHelper.TryGetValue(param, "order_no")); 
            ret.ImageId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "image_id")); 
            ret.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg")); 
            ret.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date")); 
            ret.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date")); 
             
            return ret;
        }

        /// <summary>
        /// Fifteen TEXT columns; since price, quantity and order_no are TEXT too, SQL comparisons
        /// on them are textual unless the query converts them.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var schemas = new List<Schema> 
            { 
                new Schema("TEXT", "id", Schema.Attribute.Primary_Key), 
                new Schema("TEXT", "name"), 
                new Schema("TEXT", "item_id"), 
                new Schema("TEXT", "product_key"), 
                new Schema("TEXT", "quantity"), 
                new Schema("TEXT", "price"), 
                new Schema("TEXT", "tier"), 
                new Schema("TEXT", "device_type"), 
                new Schema("TEXT", "display_start_date"), 
                new Schema("TEXT", "display_end_date"), 
                new Schema("TEXT", "order_no"), 
                new Schema("TEXT", "image_id"), 
                new Schema("TEXT", "delete_flg"), 
                new Schema("TEXT", "insert_date"), 
                new Schema("TEXT", "update_date"), 
            };

            base.setSchema(schemas);
        }

        /// <summary>
        /// The pair order follows setSchema; the base class receives the list and produces the
        /// stored result.
        /// </summary>
        public override List<UnityLibs.Column> serialize()
        {
            var columns = new List<UnityLibs.Column>{ 
                new UnityLibs.Column("id", Id), 
                new UnityLibs.Column("name", Name), 
                new UnityLibs.Column("item_id", ItemId), 
                new UnityLibs.Column("product_key", ProductKey), 
                new UnityLibs.Column("quantity", Quantity), 
                new UnityLibs.Column("price", Price), 
                new UnityLibs.Column("tier", Tier), 
                new UnityLibs.Column("device_type", DeviceType), 
                new UnityLibs.Column("display_start_date", DisplayStartDate), 
                new UnityLibs.Column("display_end_date", DisplayEndDate), 
                new UnityLibs.Column("order_no", OrderNo), 
                new UnityLibs.Column("image_id", ImageId), 
                new UnityLibs.Column("delete_flg", DeleteFlg), 
                new UnityLibs.Column("insert_date", InsertDate), 
                new UnityLibs.Column("update_date", UpdateDate), 
            };
            return base.serialize(columns);
        }

        /// <summary>
        /// Base fields come first. Each entry is cast to string, so a missing key leaves the
        /// property null and a value stored as a number, such as a price read back as a boxed
        /// double, throws InvalidCastException.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param); 
            Id = (string)param["id"]; 
            Name = (string)param["name"]; 
            ItemId = (string)param["item_id"]; 
            ProductKey = (string)param["product_key"]; 
            Quantity = (string)param["quantity"]; 
            Price = (string)param["price"]; 
            Tier = (string)param["tier"]; 
            DeviceType = (string)param["device_type"]; 
            DisplayStartDate = (string)param["display_start_date"]; 
            DisplayEndDate = (string)param["display_end_date"]; 
            OrderNo = (string)param["order_no"]; 
            ImageId = (string)param["image_id"]; 
            DeleteFlg = (string)param["delete_flg"]; 
            InsertDate = (string)param["insert_date"]; 
            UpdateDate = (string)param["update_date"]; 
        }

        /// <summary>
        /// Returns a new dictionary keyed by column name; the fifteen keys are distinct so Add
        /// never throws, and null values are kept as null.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var ret = new Dictionary<string, object>();
            ret.Add("id", this.Id);
            ret.Add("name", this.Name);
            ret.Add("item_id", this.ItemId);
            ret.Add("product_key", this.ProductKey);
            ret.Add("quantity", this.Quantity);
            ret.Add("price", this.Price);
            ret.Add("tier", this.Tier);
            ret.Add("device_type", this.DeviceType);
            ret.Add("display_start_date", this.DisplayStartDate);
            ret.Add("display_end_date", this.DisplayEndDate);
            ret.Add("order_no", this.OrderNo);
            ret.Add("image_id", this.ImageId);
            ret.Add("delete_flg", this.DeleteFlg);
            ret.Add("insert_date", this.InsertDate);
            ret.Add("update_date", this.UpdateDate);
            return ret;
        }

        /// <summary>
        /// Constant form of the table name, usable where no ShopCurrency instance exists, such as
        /// in attribute arguments or switch cases.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "shop_currency";
        }
    }
}
