/*
 * Stores one premium_member master row, with every column, including rates and counts, held as a
 * string. The class has several views of the same ten columns. createPremiumMember fills an
 * instance from a string-keyed dictionary. setSchema declares the columns as TEXT with id as the
 * primary key. serialize and deserialize pass the row to and from ModelBaseForMaster as a Column
 * list or a Hashtable, and createTable rebuilds a dictionary. The column names are spelled out in
 * five places, so adding or renaming a column means changing all of them together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master {
    ///	プレミアム会員
    public class PremiumMember : ModelBaseForMaster {

        public PremiumMember() : base() { }

        /// <summary>
        /// Reads the name from the nested Constants class, so code can use the same value without
        /// an instance.
        /// </summary>
        public override string TableName
        {
            get { return Constants.TableName; }
        }

        /// <summary>
        /// プレミアム会員ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 名前
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 説明文
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 獲得経験値アップ率(%)
        /// </summary>
        public string ExpUpRate { get; set; }

        /// <summary>
        /// 獲得ゴールドアップ率(%)
        /// </summary>
        public string GoldUpRate { get; set; }

        /// <summary>
        /// WP無償回復回数(日)
        /// </summary>
        public string WpFreeRecoverCount { get; set; }

        /// <summary>
        /// DP無償回復回数(日)
        /// </summary>
        public string DpFreeRecoverCount { get; set; }

        /// <summary>
        /// 有効フラグ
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


        /// <summary>
        /// Each value is fetched with ModelsHelper.TryGetValue and passed through Convert.ToString,
        /// so numeric values in the dictionary become their string form instead of failing a cast.
        /// </summary>
        public static PremiumMember createPremiumMember(IDictionary<string, object> param)
        {
            PremiumMember model = new PremiumMember();
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
            model.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
            model.ExpUpRate = Convert.ToString(ModelsHelper.TryGetValue(param, "exp_up_rate"));
            model.GoldUpRate = Convert.ToString(ModelsHelper.TryGetValue(param, "gold_up_rate"));
            model.WpFreeRecoverCount = Convert.ToString(ModelsHelper.TryGetValue(param, "wp_free_recover_count"));
            model.DpFreeRecoverCount = Convert.ToString(ModelsHelper.TryGetValue(param, "dp_free_recover_count"));
            model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }


        /// <summary>
        /// Builds the full column list here and hands it to the base class; every column is TEXT,
        /// and only id carries the primary-key attribute.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var param = new List<Schema>();
            param.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            param.Add(new Schema("TEXT", "name"));
            param.Add(new Schema("TEXT", "caption"));
            param.Add(new Schema("TEXT", "exp_up_rate"));
            param.Add(new Schema("TEXT", "gold_up_rate"));
            param.Add(new Schema("TEXT", "wp_free_recover_count"));
            param.Add(new Schema("TEXT", "dp_free_recover_count"));
            param.Add(new Schema("TEXT", "delete_flg"));
            param.Add(new Schema("TEXT", "insert_date"));
            param.Add(new Schema("TEXT", "update_date"));
            base.setSchema(param);
        }

        /// <summary>
        /// Lists the columns in the same order as setSchema before the base class turns them into
        /// its serialized form.
        /// </summary>
        public override List<Column> serialize()
        {
            List<Column> param = new List<Column>();
            param.Add(new Column("id", Id));
            param.Add(new Column("name", Name));
            param.Add(new Column("caption", Caption));
            param.Add(new Column("exp_up_rate", ExpUpRate));
            param.Add(new Column("gold_up_rate", GoldUpRate));
            param.Add(new Column("wp_free_recover_count", WpFreeRecoverCount));
            param.Add(new Column("dp_free_recover_count", DpFreeRecoverCount));
            param.Add(new Column("delete_flg", DeleteFlg));
            param.Add(new Column("insert_date", InsertDate));
            param.Add(new Column("update_date", UpdateDate));
            return base.serialize(param);
        }

        /// <summary>
        /// Resultから対象のデーターを適応させてクラスを作成
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            // The base class is given the Hashtable first, then each column is read with a direct
            // string cast, so a non-string value throws InvalidCastException.
            base.deserialize(param);
            this.Id = (string)param["id"];
            this.Name = (string)param["name"];
            this.Caption = (string)param["caption"];
            this.ExpUpRate = (string)param["exp_up_rate"];
            this.GoldUpRate = (string)param["gold_up_rate"];
            this.WpFreeRecoverCount = (string)param["wp_free_recover_count"];
            this.DpFreeRecoverCount = (string)param["dp_free_recover_count"];
            this.DeleteFlg = (string)param["delete_flg"];
            this.InsertDate = (string)param["insert_date"];
            this.UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Uses the same keys that createPremiumMember reads, so passing its result back to that
        /// factory yields an instance with equal strings for non-null values.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var param = new Dictionary<string, object>();
            param["id"] = Id;
            param["name"] = Name;
            param["caption"] = Caption;
            param["exp_up_rate"] = ExpUpRate;
            param["gold_up_rate"] = GoldUpRate;
            param["wp_free_recover_count"] = WpFreeRecoverCount;
            param["dp_free_recover_count"] = DpFreeRecoverCount;
            param["delete_flg"] = DeleteFlg;
            param["insert_date"] = InsertDate;
            param["update_date"] = UpdateDate;
            return param;
        }

        

        /// <summary>
        /// Nested holder for the table name, kept as a const so it can be used at compile time.
        /// </summary>
        public static class Constants
        {
            /// <summary>
            /// 取得するマスターのTable名称
            /// </summary>
            public const string TableName = "premium_member";
        }
    }
}
