/*
 * Maps one row of the chat_stamp table to a typed object and back. A row comes in through the
 * static factory from a loose dictionary, or through deserialize from a Hashtable. It goes out
 * through serialize as a Column list, or through createTable as a plain dictionary. setSchema
 * declares the same eight columns for the base class, all TEXT, with id as primary key. The
 * snake_case keys are repeated in every one of these methods, so a column added or renamed in one
 * place must change in all of them, or its value drops out of the round trip.
 */
namespace Model.Master
{
    using ModelsUtil;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using UnityLibs;
    
    
    /// <summary>
    /// Every property is a string, whatever the column holds, so no member here parses numbers,
    /// flags or dates.
    /// </summary>
    public class ChatStamp : ModelBaseForMaster
    {
        
        public ChatStamp()
        {
        }
        
        public static class Constants
        {
            /// <summary>
            /// Lets callers name the table without an instance; it must stay equal to the TableName
            /// override below.
            /// </summary>
            public const string TableName = "chat_stamp";
        }
        
        public override string TableName
        {
            get
            {
                return "chat_stamp";
            }
        }
        
        public string Id { get; set; }

        public string SequenceNo { get; set; }

        public string GroupNo { get; set; }

        public string Name { get; set; }

        public string ImageId { get; set; }

        public string DeleteFlg { get; set; }

        public string InsertDate { get; set; }

        public string UpdateDate { get; set; }

        /// <summary>
        /// Builds a stamp from a dictionary whose values may be of any type. Each lookup goes
        /// through Convert.ToString, so a boxed 3 under "group_no" becomes "3", and a null lookup
        /// becomes an empty string rather than null.
        /// </summary>
        public static ChatStamp createChatStamp(IDictionary<string, object> param)
        {
            ChatStamp model = new ChatStamp();
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.SequenceNo = Convert.ToString(ModelsHelper.TryGetValue(param, "sequence_no"));
            model.GroupNo = Convert.ToString(ModelsHelper.TryGetValue(param, "group_no"));
            model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
            model.ImageId = Convert.ToString(ModelsHelper.TryGetValue(param, "image_id"));
            model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }
        
        /// <summary>
        /// Builds the column list itself and hands it to the base class, in the same order that
        /// serialize and createTable use.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> colums = new List<Schema>();
            colums.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            colums.Add(new Schema("TEXT", "sequence_no"));
            colums.Add(new Schema("TEXT", "group_no"));
            colums.Add(new Schema("TEXT", "name"));
            colums.Add(new Schema("TEXT", "image_id"));
            colums.Add(new Schema("TEXT", "delete_flg"));
            colums.Add(new Schema("TEXT", "insert_date"));
            colums.Add(new Schema("TEXT", "update_date"));
            base.setSchema(colums);
        }

        public override List<UnityLibs.Column> serialize()
        {
            List<UnityLibs.Column> colums = new List<UnityLibs.Column>();
            // Only the column name and value differ from entry to entry; both enum arguments are
            // None for every column.
            colums.Add(new UnityLibs.Column("id", Id, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("sequence_no", SequenceNo, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("group_no", GroupNo, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("name", Name, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("image_id", ImageId, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("delete_flg", DeleteFlg, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("insert_date", InsertDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("update_date", UpdateDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            return base.serialize(colums);
        }

        /// <summary>
        /// Unlike createChatStamp, this casts instead of converting, so each value must already be
        /// a string or null. A key the Hashtable lacks yields null, and a boxed number such as 3
        /// throws InvalidCastException.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id = (string)param["id"];
            SequenceNo = (string)param["sequence_no"];
            GroupNo = (string)param["group_no"];
            Name = (string)param["name"];
            ImageId = (string)param["image_id"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Returns a new dictionary keyed by column name. The keys are distinct literals, so Add
        /// cannot throw on a duplicate, and null properties are stored as null values.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("id", Id);
            dic.Add("sequence_no", SequenceNo);
            dic.Add("group_no", GroupNo);
            dic.Add("name", Name);
            dic.Add("image_id", ImageId);
            dic.Add("delete_flg", DeleteFlg);
            dic.Add("insert_date", InsertDate);
            dic.Add("update_date", UpdateDate);
            return dic;
        }
    }
}
