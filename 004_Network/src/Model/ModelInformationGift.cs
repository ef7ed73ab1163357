/*
 * Maps one row of the information_gift master table to nine string properties and back. A row
 * comes in through createInformationGift, which reads a loosely typed dictionary and turns every
 * value into text, or through deserialize, which reads a Hashtable whose values must already be
 * strings. setSchema declares the same columns to the base class as TEXT, with id as the primary
 * key. serialize turns the properties into the base class's column list, and createTable flattens
 * them into a dictionary for bulk insert. Each column's snake_case key must stay the same across
 * all of these methods.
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
        /// お知らせ
        /// </summary>
        public class InformationGift : ModelBaseForMaster
        {
            /// <summary>
            /// Leaves every property null until createInformationGift or deserialize fills it.
            /// </summary>
            public InformationGift()
            {
            }
            
            /// <summary>
            /// マスタのテーブル名
            /// </summary>
            /// <value>テーブル名</value>
            public override string TableName
            { 
                // Returns the nested constant, so the same table name can also be read without an
                // instance as InformationGift.Constants.TableName.
                get {
                    return Constants.TableName;
            }    
        }

        public static class Constants {
            public const string TableName = "information_gift";
        }
        
#region プロパティ
    /// <summary>
    /// ID
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// information ID
    /// </summary>
    public string InformationId { get; set; }

    /// <summary>
    /// 種別
    /// </summary>
    public string Type { get; set; }

    public string ObjectId { get; set; }

    /// <summary>
    /// Kept as text even though it names a count, so callers must parse it before any arithmetic; a
    /// source value of 5 is stored as "5".
    /// </summary>
    public string Count { get; set; }

    /// <summary>
    /// GIFT_BOX_CAPTION
    /// </summary>
    public string GiftBoxCaption { get; set; }

    /// <summary>
    /// 削除FLG
    /// </summary>
    public string DeleteFlg { get; set; }

    /// <summary>
    /// 挿入日時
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
     public static InformationGift createInformationGift(IDictionary<string, object> param)
    {
        InformationGift model = new InformationGift();
            // Every value goes through Convert.ToString, so any type the dictionary holds becomes
            // text; an integer 12 under "id" becomes "12".
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.InformationId = Convert.ToString(ModelsHelper.TryGetValue(param, "information_id"));
            model.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
            model.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
            model.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
            model.GiftBoxCaption = Convert.ToString(ModelsHelper.TryGetValue(param, "gift_box_caption"));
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
        // Every column is TEXT to match the string properties, and only id is marked as the
        // primary key.
        schema.Add(new UnityLibs.Schema("TEXT", "id", Schema.Attribute.Primary_Key));
        schema.Add(new UnityLibs.Schema("TEXT", "information_id"));
        schema.Add(new UnityLibs.Schema("TEXT", "type"));
        schema.Add(new UnityLibs.Schema("TEXT", "object_id"));
        schema.Add(new UnityLibs.Schema("TEXT", "count"));
        schema.Add(new UnityLibs.Schema("TEXT", "gift_box_caption"));
        schema.Add(new UnityLibs.Schema("TEXT", "delete_flg"));
        schema.Add(new UnityLibs.Schema("TEXT", "insert_date"));
        schema.Add(new UnityLibs.Schema("TEXT", "update_date"));
            // Hands the nine definitions to the base class; their names and order match serialize
            // and createTable.
            base.setSchema(schema);
        }

        /// <summary>
        /// シリアライズ
        /// </summary>
        /// <returns>生成したカラムリスト</returns>
        public override List<UnityLibs.Column> serialize()
    {
        List<UnityLibs.Column> builder = new List<UnityLibs.Column>();
            // No condition or conjunction type is set, so each entry holds only a column name and
            // its current property value.
            builder.Add(new UnityLibs.Column("id", Id, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("information_id", InformationId, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("type", Type, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("object_id", ObjectId, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("count", Count, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("gift_box_caption", GiftBoxCaption, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("delete_flg", DeleteFlg, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("insert_date", InsertDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            builder.Add(new UnityLibs.Column("update_date", UpdateDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
        // The returned list is whatever base.serialize builds from these nine columns.
        return base.serialize(builder);
    }

        /// <summary>
        /// デシリアライズ
        /// </summary>
        public override void deserialize(System.Collections.Hashtable param)
    {
        // The base class gets the Hashtable before any field is set. Each field is then cast
        // rather than converted, so a missing key gives null. A value that is not a string, such
        // as an integer 12, throws InvalidCastException instead of becoming "12".
        base.deserialize(param);
            Id = (string)param["id"];
            InformationId = (string)param["information_id"];
            Type = (string)param["type"];
            ObjectId = (string)param["object_id"];
            Count = (string)param["count"];
            GiftBoxCaption = (string)param["gift_box_caption"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
    }

        /// <summary>
        /// バルクインサート用データ
        /// </summary>
       public Dictionary<string, object> createTable() 
       {
           Dictionary<string, object> dict = new Dictionary<string, object>();
            // Dictionary.Add throws on a repeated key, so each column name may appear only once.
            // Null properties are stored as null values under their key.
            dict.Add("id", Id);
            dict.Add("information_id", InformationId);
            dict.Add("type", Type);
            dict.Add("object_id", ObjectId);
            dict.Add("count", Count);
            dict.Add("gift_box_caption", GiftBoxCaption);
            dict.Add("delete_flg", DeleteFlg);
            dict.Add("insert_date", InsertDate);
            dict.Add("update_date", UpdateDate);
           return dict; 
       }
    }
}
}
