/*
 * Stores one premium_member_daily_bonus master row, with every column held as a string. The
 * columns include the premium member id it belongs to, a reward type, object id and count, a gift
 * box caption, a message id, and start and end dates. createPremiumMemberDailyBonus builds an
 * instance from a string-keyed dictionary. setSchema declares all twelve columns as TEXT with id
 * as the primary key. serialize and deserialize move the row to and from ModelBaseForMaster, and
 * createTable turns it back into a dictionary. The twelve column names appear in each of these
 * five members, which must be kept in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master {
    ///	プレミアム会員デイリーボーナス
    public class PremiumMemberDailyBonus : ModelBaseForMaster {

        /// <summary>
        /// Leaves every property null; the factory or deserialize is what fills the columns.
        /// </summary>
        public PremiumMemberDailyBonus() : base() { }

        /// <summary>
        /// Returns the const from the nested Constants class, which static code can also reference
        /// without an instance.
        /// </summary>
        public override string TableName
        {
            get { return Constants.TableName; }
        }

        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// プレミアム会員ID
        /// </summary>
        public string PremiumMemberId { get; set; }

        /// <summary>
        /// 報酬種別
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// ターゲットID
        /// </summary>
        public string ObjectId { get; set; }

        /// <summary>
        /// 個数
        /// </summary>
        public string Count { get; set; }

        /// <summary>
        /// プレゼントBOXに表示する文言。 
        /// </summary>
        public string GiftBoxCaption { get; set; }

        /// <summary>
        /// メッセージID
        /// </summary>
        public string MessageId { get; set; }

        /// <summary>
        /// 開始日時
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// 終了日時
        /// </summary>
        public string EndDate { get; set; }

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
        /// Each column goes through ModelsHelper.TryGetValue and Convert.ToString, so a numeric
        /// value such as a count arrives as its text rather than failing a string cast.
        /// </summary>
        public static PremiumMemberDailyBonus createPremiumMemberDailyBonus(IDictionary<string, object> param)
        {
            PremiumMemberDailyBonus model = new PremiumMemberDailyBonus();
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.PremiumMemberId = Convert.ToString(ModelsHelper.TryGetValue(param, "premium_member_id"));
            model.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
            model.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
            model.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
            model.GiftBoxCaption = Convert.ToString(ModelsHelper.TryGetValue(param, "gift_box_caption"));
            model.MessageId = Convert.ToString(ModelsHelper.TryGetValue(param, "message_id"));
            // StartDate and EndDate are copied as text; nothing in this class parses or compares
            // them.
            model.StartDate = Convert.ToString(ModelsHelper.TryGetValue(param, "start_date"));
            model.EndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "end_date"));
            model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }


        /// <summary>
        /// Builds the complete schema list and passes it to the base class; every column is
        /// declared TEXT, including the dates and numeric fields.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var param = new List<Schema>();
            // id is the only column given Schema.Attribute.Primary_Key.
            param.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            param.Add(new Schema("TEXT", "premium_member_id"));
            param.Add(new Schema("TEXT", "type"));
            param.Add(new Schema("TEXT", "object_id"));
            param.Add(new Schema("TEXT", "count"));
            param.Add(new Schema("TEXT", "gift_box_caption"));
            param.Add(new Schema("TEXT", "message_id"));
            param.Add(new Schema("TEXT", "start_date"));
            param.Add(new Schema("TEXT", "end_date"));
            param.Add(new Schema("TEXT", "delete_flg"));
            param.Add(new Schema("TEXT", "insert_date"));
            param.Add(new Schema("TEXT", "update_date"));
            base.setSchema(param);
        }

        /// <summary>
        /// Same column order as setSchema, so each Column lines up with the schema entry of the
        /// same name.
        /// </summary>
        public override List<Column> serialize()
        {
            List<Column> param = new List<Column>();
            param.Add(new Column("id", Id));
            param.Add(new Column("premium_member_id", PremiumMemberId));
            param.Add(new Column("type", Type));
            param.Add(new Column("object_id", ObjectId));
            param.Add(new Column("count", Count));
            param.Add(new Column("gift_box_caption", GiftBoxCaption));
            param.Add(new Column("message_id", MessageId));
            param.Add(new Column("start_date", StartDate));
            param.Add(new Column("end_date", EndDate));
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
            // Calls the base class before reading the columns, then casts each entry to string; a
            // non-string value throws InvalidCastException, and a null entry leaves the property
            // null.
            base.deserialize(param);
            this.Id = (string)param["id"];
            this.PremiumMemberId = (string)param["premium_member_id"];
            this.Type = (string)param["type"];
            this.ObjectId = (string)param["object_id"];
            this.Count = (string)param["count"];
            this.GiftBoxCaption = (string)param["gift_box_caption"];
            this.MessageId = (string)param["message_id"];
            this.StartDate = (string)param["start_date"];
            this.EndDate = (string)param["end_date"];
            this.DeleteFlg = (string)param["delete_flg"];
            this.InsertDate = (string)param["insert_date"];
            this.UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Keys match the names read by createPremiumMemberDailyBonus, so the dictionary can be fed
        /// back into that factory.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var param = new Dictionary<string, object>();
            param["id"] = Id;
            param["premium_member_id"] = PremiumMemberId;
            param["type"] = Type;
            param["object_id"] = ObjectId;
            param["count"] = Count;
            param["gift_box_caption"] = GiftBoxCaption;
            param["message_id"] = MessageId;
            param["start_date"] = StartDate;
            param["end_date"] = EndDate;
            param["delete_flg"] = DeleteFlg;
            param["insert_date"] = InsertDate;
            param["update_date"] = UpdateDate;
            return param;
        }

        

        /// <summary>
        /// Holds the table name as a const so TableName and any other code share one spelling.
        /// </summary>
        public static class Constants
        {
            /// <summary>
            /// 取得するマスターのTable名称
            /// </summary>
            public const string TableName = "premium_member_daily_bonus";
        }
    }
}
