/*
 * Maps one row of the item master table to twenty-four string properties and back. createItem
 * builds a new model from a loosely typed dictionary and turns every value into text. deserialize
 * fills an existing model from a Hashtable whose values must already be strings. setSchema
 * declares the same columns to the base class as TEXT, with id as the primary key. serialize turns
 * the properties into the base class's column list, and createTable flattens them into a
 * dictionary for bulk insert. When a field is added, its property and its column key must be added
 * to all of these methods with the same spelling.
 */
using System;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model
{
    namespace Master
    {
        /// <summary>
        /// 道具マスタ
        /// </summary>
        public class Item : ModelBaseForMaster
        {
            /// <summary>
            /// Creates an empty model whose properties all stay null until createItem or
            /// deserialize assigns them.
            /// </summary>
            public Item()
            {
            }
            
            /// <summary>
            /// マスタのテーブル名
            /// </summary>
            /// <value>テーブル名</value>
            public override string TableName
            { 
                // Returns the nested constant, so the same table name can also be read without an
                // instance as Item.Constants.TableName.
                get {
                    return Constants.TableName;
            }    
        }

        /// <summary>
        /// Public and const, so other code can name the item table without building a model.
        /// </summary>
        public static class Constants {
            public const string TableName = "item";
        }
        
#region プロパティ
    /// <summary>
    /// 道具ID
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// 道具名
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 道具名（略式）
    /// </summary>
    public string ShortName { get; set; }

    /// <summary>
    /// 説明
    /// </summary>
    public string Caption { get; set; }

    /// <summary>
    /// 道具カテゴリ
    /// </summary>
    public string Category { get; set; }

    /// <summary>
    /// 道具カテゴリID
    /// </summary>
    public string ItemCategoryId { get; set; }

    /// <summary>
    /// レアリティ
    /// </summary>
    public string Rarity { get; set; }

    /// <summary>
    /// 効果値
    /// </summary>
    public string Power { get; set; }

    /// <summary>
    /// 売却時の獲得値
    /// </summary>
    public string SellPrice { get; set; }

    /// <summary>
    /// イベント専用道具フラグ
    /// </summary>
    public string EventOnlyFlg { get; set; }

    /// <summary>
    /// 自分自身への譲渡不可フラグ
    /// </summary>
    public string SelfOnlyFlg { get; set; }

    /// <summary>
    /// 画像ID
    /// </summary>
    public string ImageId { get; set; }

    /// <summary>
    /// 掲載開始日時
    /// </summary>
    public string DisplayStartDate { get; set; }

    /// <summary>
    /// 掲載終了日時
    /// </summary>
    public string DisplayEndDate { get; set; }

    /// <summary>
    /// 有効期限
    /// </summary>
    public string ExpireDate { get; set; }

    /// <summary>
    /// 最大所持数（合成出来ない道具の場合）
    /// </summary>
    public string MaxCount { get; set; }

    /// <summary>
    /// リセットパターン
    /// </summary>
    public string ResetPattern { get; set; }

    /// <summary>
    /// 最終リセット日時
    /// </summary>
    public string ResetDate { get; set; }

    /// <summary>
    /// 解放条件内容
    /// </summary>
    public string ConditionType { get; set; }

    /// <summary>
    /// 解放条件値
    /// </summary>
    public string ConditionValue { get; set; }

    /// <summary>
    /// プレミアム限定
    /// </summary>
    public string PremiumMemberId { get; set; }

    /// <summary>
    /// 削除フラグ
    /// </summary>
    public string DeleteFlg { get; set; }

    /// <summary>
    /// 登録日時
    /// </summary>
    public string InsertDate { get; set; }

    /// <summary>
    /// 更新日時
    /// </summary>
    public string UpdateDate { get; set; }
#endregion     
      /// <summary>
      /// 引数チェック付き生成メソッド
      /// </summary>
      /// <returns>生成したインスタンス</returns>
     public static Item createItem(IDictionary<string, object> param)
    {
        Item model = new Item();
            // Every field goes through Convert.ToString, so whatever type the dictionary holds
            // becomes text. An integer 7 under "id" becomes "7", a value deserialize could only
            // take if it were already a string.
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
            model.ShortName = Convert.ToString(ModelsHelper.TryGetValue(param, "short_name"));
            model.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
            model.Category = Convert.ToString(ModelsHelper.TryGetValue(param, "category"));
            model.ItemCategoryId = Convert.ToString(ModelsHelper.TryGetValue(param, "item_category_id"));
            model.Rarity = Convert.ToString(ModelsHelper.TryGetValue(param, "rarity"));
            // Power, sell_price and max_count hold numbers but are stored as text. A source value
            // of 150 becomes "150" and must be parsed again before any arithmetic.
            model.Power = Convert.ToString(ModelsHelper.TryGetValue(param, "power"));
            model.SellPrice = Convert.ToString(ModelsHelper.TryGetValue(param, "sell_price"));
            model.EventOnlyFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "event_only_flg"));
            model.SelfOnlyFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "self_only_flg"));
            model.ImageId = Convert.ToString(ModelsHelper.TryGetValue(param, "image_id"));
            // A DateTime value here is formatted by Convert.ToString with the current culture, so
            // the stored text depends on the device's settings. A string value passes through
            // unchanged.
            model.DisplayStartDate = Convert.ToString(ModelsHelper.TryGetValue(param, "display_start_date"));
            model.DisplayEndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "display_end_date"));
            model.ExpireDate = Convert.ToString(ModelsHelper.TryGetValue(param, "expire_date"));
            model.MaxCount = Convert.ToString(ModelsHelper.TryGetValue(param, "max_count"));
            model.ResetPattern = Convert.ToString(ModelsHelper.TryGetValue(param, "reset_pattern"));
            model.ResetDate = Convert.ToString(ModelsHelper.TryGetValue(param, "reset_date"));
            // The condition_type value fills the string property ConditionType, not the column
            // enum of the same name used in serialize.
            model.ConditionType = Convert.ToString(ModelsHelper.TryGetValue(param, "condition_type"));
            model.ConditionValue = Convert.ToString(ModelsHelper.TryGetValue(param, "condition_value"));
            model.PremiumMemberId = Convert.ToString(ModelsHelper.TryGetValue(param, "premium_member_id"));
            model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
        return model;
    }

        /// <summary>
        /// バインドデータ定義
        /// </summary>
        /// <param name="Param">バインドデータ定義</param>
        protected override void setSchema(List<UnityLibs.Schema> Param)
        {
            List<UnityLibs.Schema> schema = new List<UnityLibs.Schema>();
        // All twenty-four columns are TEXT to match the string properties, and id alone carries
        // the primary-key attribute.
        schema.Add(new UnityLibs.Schema("TEXT", "id", Schema.Attribute.Primary_Key));
        schema.Add(new UnityLibs.Schema("TEXT", "name"));
        schema.Add(new UnityLibs.Schema("TEXT", "short_name"));
        schema.Add(new UnityLibs.Schema("TEXT", "caption"));
        schema.Add(new UnityLibs.Schema("TEXT", "category"));
        schema.Add(new UnityLibs.Schema("TEXT", "item_category_id"));
        schema.Add(new UnityLibs.Schema("TEXT", "rarity"));
        schema.Add(new UnityLibs.Schema("TEXT", "power"));
        schema.Add(new UnityLibs.Schema("TEXT", "sell_price"));
        schema.Add(new UnityLibs.Schema("TEXT", "event_only_flg"));
        schema.Add(new UnityLibs.Schema("TEXT", "self_only_flg"));
        schema.Add(new UnityLibs.Schema("TEXT", "image_id"));
        schema.Add(new UnityLibs.Schema("TEXT", "display_start_date"));
        schema.Add(new UnityLibs.Schema("TEXT", "display_end_date"));
        schema.Add(new UnityLibs.Schema("TEXT", "expire_date"));
        schema.Add(new UnityLibs.Schema("TEXT", "max_count"));
        schema.Add(new UnityLibs.Schema("TEXT", "reset_pattern"));
        schema.Add(new UnityLibs.Schema("TEXT", "reset_date"));
        schema.Add(new UnityLibs.Schema("TEXT", "condition_type"));
        schema.Add(new UnityLibs.Schema("TEXT", "condition_value"));
        schema.Add(new UnityLibs.Schema("TEXT", "premium_member_id"));
        schema.Add(new UnityLibs.Schema("TEXT", "delete_flg"));
        schema.Add(new UnityLibs.Schema("TEXT", "insert_date"));
        schema.Add(new UnityLibs.Schema("TEXT", "update_date"));
            // Passes the locally built list to the base class. Keep its column names in step with
            // serialize, deserialize and createTable whenever a field is added.
            base.setSchema(schema);
        }

        /// <summary>
        /// シリアライズ
        /// </summary>
        /// <returns>生成したカラムリスト</returns>
        public override List<UnityLibs.Column> serialize()
    {
        List<UnityLibs.Column> builder = new List<UnityLibs.Column>();
            // Each column is built with ConditionType.None and ConjuctionType.None, so it holds
            // only a column name and the current property value.
            builder.Add(new UnityLibs.Column("id", Id, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("name", Name, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("short_name", ShortName, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("caption", Caption, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("category", Category, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("item_category_id", ItemCategoryId, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("rarity", Rarity, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("power", Power, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("sell_price", SellPrice, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("event_only_flg", EventOnlyFlg, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("self_only_flg", SelfOnlyFlg, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("image_id", ImageId, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("display_start_date", DisplayStartDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("display_end_date", DisplayEndDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("expire_date", ExpireDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("max_count", MaxCount, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("reset_pattern", ResetPattern, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("reset_date", ResetDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            // Inside Item, the bare name ConditionType means the string property. That is why the
            // enum is written with its full UnityLibs path, while the property value goes in the
            // value slot.
            builder.Add(new UnityLibs.Column("condition_type", ConditionType, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("condition_value", ConditionValue, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("premium_member_id", PremiumMemberId, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("delete_flg", DeleteFlg, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("insert_date", InsertDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("update_date", UpdateDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
        // The returned list is whatever base.serialize builds from these twenty-four entries.
        return base.serialize(builder);
    }

        /// <summary>
        /// デシリアライズ
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
    {
        // The base class gets the Hashtable before any field is assigned here.
        base.deserialize(param);
            // Each value is cast, not converted. A key missing from the Hashtable gives null, but
            // a non-string value such as an integer 7 throws InvalidCastException. This path
            // therefore needs a source that already holds every column as text.
            Id = (string)param["id"];
            Name = (string)param["name"];
            ShortName = (string)param["short_name"];
            Caption = (string)param["caption"];
            Category = (string)param["category"];
            ItemCategoryId = (string)param["item_category_id"];
            Rarity = (string)param["rarity"];
            // Power stays a string on this path too, so any numeric use still needs parsing by the
            // caller.
            Power = (string)param["power"];
            SellPrice = (string)param["sell_price"];
            EventOnlyFlg = (string)param["event_only_flg"];
            SelfOnlyFlg = (string)param["self_only_flg"];
            ImageId = (string)param["image_id"];
            DisplayStartDate = (string)param["display_start_date"];
            DisplayEndDate = (string)param["display_end_date"];
            ExpireDate = (string)param["expire_date"];
            MaxCount = (string)param["max_count"];
            ResetPattern = (string)param["reset_pattern"];
            ResetDate = (string)param["reset_date"];
            // Assigns the string property; the enum of the same name plays no part in reading a
            // row.
            ConditionType = (string)param["condition_type"];
            ConditionValue = (string)param["condition_value"];
            PremiumMemberId = (string)param["premium_member_id"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
    }

        /// <summary>
        /// バルクインサート用データ
        /// </summary>
       public Dictionary<string, object> createTable() 
       {
           // Builds a new dictionary keyed by the same column names as setSchema. Dictionary.Add
           // throws on a repeated key, so each name may appear only once, and null properties are
           // stored as null values.
           Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("id", Id);
            dict.Add("name", Name);
            dict.Add("short_name", ShortName);
            dict.Add("caption", Caption);
            dict.Add("category", Category);
            dict.Add("item_category_id", ItemCategoryId);
            dict.Add("rarity", Rarity);
            dict.Add("power", Power);
            dict.Add("sell_price", SellPrice);
            dict.Add("event_only_flg", EventOnlyFlg);
            dict.Add("self_only_flg", SelfOnlyFlg);
            dict.Add("image_id", ImageId);
            dict.Add("display_start_date", DisplayStartDate);
            dict.Add("display_end_date", DisplayEndDate);
            dict.Add("expire_date", ExpireDate);
            dict.Add("max_count", MaxCount);
            dict.Add("reset_pattern", ResetPattern);
            dict.Add("reset_date", ResetDate);
            dict.Add("condition_type", ConditionType);
            dict.Add("condition_value", ConditionValue);
            dict.Add("premium_member_id", PremiumMemberId);
            dict.Add("delete_flg", DeleteFlg);
            dict.Add("insert_date", InsertDate);
            dict.Add("update_date", UpdateDate);
           // The caller gets all twenty-four columns, including id, insert_date and update_date,
           // in one flat map.
           return dict; 
       }
    }
}
}
