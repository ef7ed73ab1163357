/*
 * Maps one row of the rank_exp master table onto an object with fourteen string properties. Each
 * row is keyed by id and carries rank, experience and limit values such as party cost and friend
 * count. Rows enter through createRankExp or deserialize and leave through serialize or
 * createTable. setSchema declares the same fourteen TEXT columns. Because all values, including
 * rank and experience totals, are strings, a text comparison would put "10" before "9", so callers
 * have to parse them before doing arithmetic or ordering.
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
    public class RankExp : ModelBaseForMaster
    {
        public RankExp ()
        {
        }

        /// <summary>
        /// Reads Constants.TableName, so changing the constant renames the table for every path
        /// that asks the model for it.
        /// </summary>
        public override string TableName
        {
            get { return Constants.TableName; }
        }
        /// <summary>
        /// Id alone is flagged as primary key in setSchema; GroupNo and Rank are ordinary columns
        /// with no uniqueness declared here.
        /// </summary>
        public string Id { set; get; } // primary
        public string GroupNo { set; get; }
        public string Rank { set; get; }
        /// <summary>
        /// Exp and TotalExp are separate stored columns; nothing in this class derives one from the
        /// other or checks that they agree.
        /// </summary>
        public string Exp { set; get; }
        public string TotalExp { set; get; }
        public string Wp { set; get; }
        public string Dp { set; get; }
        public string PartyCost { set; get; }
        public string EquipmentCost { set; get; }
        public string FriendCount { set; get; }
        public string PartyMemberCount { set; get; }
        public string DeleteFlg { set; get; }
        public string InsertDate { set; get; }
        public string UpdateDate { set; get; }

        /// <summary>
        /// Creates a new RankExp and copies each key through Convert.ToString, so numeric input
        /// such as an exp of 1200 is stored as "1200". Warning 109 is disabled above, so the new
        /// modifier compiles whether or not it hides a base member.
        /// </summary>
        new public static RankExp createRankExp(IDictionary<string, Object> param)
        {
            RankExp model = new RankExp();

            // Convert.ToString(object) maps null to an empty string, so properties set by this
            // factory are non-null even for absent values.
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));

            model.GroupNo = Convert.ToString(ModelsHelper.TryGetValue(param, "group_no"));

            model.Rank = Convert.ToString(ModelsHelper.TryGetValue(param, "rank"));

            model.Exp = Convert.ToString(ModelsHelper.TryGetValue(param, "exp"));

            model.TotalExp = Convert.ToString(ModelsHelper.TryGetValue(param, "total_exp"));
            model.Wp = Convert.ToString(ModelsHelper.TryGetValue(param, "wp"));
            model.Dp = Convert.ToString(ModelsHelper.TryGetValue(param, "dp"));
            model.PartyCost = Convert.ToString(ModelsHelper.TryGetValue(param, "party_cost"));
            model.EquipmentCost = Convert.ToString(ModelsHelper.TryGetValue(param, "equipment_cost"));
            model.FriendCount = Convert.ToString(ModelsHelper.TryGetValue(param, "friend_count"));
            model.PartyMemberCount = Convert.ToString(ModelsHelper.TryGetValue(param, "party_member_count"));
            model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

            return model;
        }

        /// <summary>
        /// The list is rebuilt from scratch on each call and handed to base.setSchema; its fourteen
        /// entries must stay in step with serialize, deserialize and createTable.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> setSchema = new List<Schema>();

            // All fourteen columns are TEXT; id is the only one given Primary_Key.
            setSchema.Add(new Schema("TEXT",  "id", Schema.Attribute.Primary_Key));
            setSchema.Add(new Schema("TEXT",  "group_no"));
            setSchema.Add(new Schema("TEXT",  "rank"));
            setSchema.Add(new Schema("TEXT",  "exp"));
            setSchema.Add(new Schema("TEXT",  "total_exp"));
            setSchema.Add(new Schema("TEXT",  "wp"));
            setSchema.Add(new Schema("TEXT",  "dp"));
            setSchema.Add(new Schema("TEXT",  "party_cost"));
            setSchema.Add(new Schema("TEXT",  "equipment_cost"));
            setSchema.Add(new Schema("TEXT",  "friend_count"));
            setSchema.Add(new Schema("TEXT",  "party_member_count"));
            setSchema.Add(new Schema("TEXT",  "delete_flg"));
            setSchema.Add(new Schema("TEXT",  "insert_date"));
            setSchema.Add(new Schema("TEXT",  "update_date"));

            base.setSchema(setSchema);
        }


        /// <summary>
        /// Emits one Column per property in schema order, each with ConditionType.None, and returns
        /// what base.serialize builds from that list.
        /// </summary>
        public override List<Column> serialize()
        {
            List<Column> serialized = new List<Column>();

            serialized.Add(new Column("id", Id, Column.ConditionType.None));
            serialized.Add(new Column("group_no", GroupNo, Column.ConditionType.None));
            serialized.Add(new Column("rank", Rank, Column.ConditionType.None));
            serialized.Add(new Column("exp", Exp, Column.ConditionType.None));
            serialized.Add(new Column("total_exp", TotalExp, Column.ConditionType.None));
            serialized.Add(new Column("wp", Wp, Column.ConditionType.None));
            serialized.Add(new Column("dp", Dp, Column.ConditionType.None));
            serialized.Add(new Column("party_cost", PartyCost, Column.ConditionType.None));
            serialized.Add(new Column("equipment_cost", EquipmentCost, Column.ConditionType.None));
            serialized.Add(new Column("friend_count", FriendCount, Column.ConditionType.None));
            serialized.Add(new Column("party_member_count", PartyMemberCount, Column.ConditionType.None));
            serialized.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None));
            serialized.Add(new Column("insert_date", InsertDate, Column.ConditionType.None));
            serialized.Add(new Column("update_date", UpdateDate, Column.ConditionType.None));

            return base.serialize(serialized);
        }

        /// <summary>
        /// Calls the base first and then assigns every property straight from the Hashtable. An
        /// absent key gives null, while a non-string value, for example a boxed integer rank,
        /// throws InvalidCastException at the cast.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id = (string)param["id"];
            GroupNo = (string)param["group_no"];
            Rank = (string)param["rank"];
            Exp = (string)param["exp"];
            TotalExp = (string)param["total_exp"];
            Wp = (string)param["wp"];
            Dp = (string)param["dp"];
            PartyCost = (string)param["party_cost"];
            EquipmentCost = (string)param["equipment_cost"];
            FriendCount = (string)param["friend_count"];
            PartyMemberCount = (string)param["party_member_count"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
        /// <summary>
        /// Builds a new dictionary each time with the database column names as keys. Add throws on
        /// a duplicate key, so a copy-paste that repeats a name fails at run time rather than
        /// silently overwriting.
        /// </summary>
        public Dictionary<string, Object> createTable()
        {
            Dictionary<string, Object> table = new Dictionary<string, Object>();

            table.Add("id", Id);
            table.Add("group_no", GroupNo);
            table.Add("rank", Rank);
            table.Add("exp", Exp);
            table.Add("total_exp", TotalExp);
            table.Add("wp", Wp);
            table.Add("dp", Dp);
            table.Add("party_cost", PartyCost);
            table.Add("equipment_cost", EquipmentCost);
            table.Add("friend_count", FriendCount);
            table.Add("party_member_count", PartyMemberCount);
            table.Add("delete_flg", DeleteFlg);
            table.Add("insert_date", InsertDate);
            table.Add("update_date", UpdateDate);

            return table;
        }

        /// <summary>
        /// Nested static holder for the table name; new hides any same-named Constants in the base
        /// class.
        /// </summary>
        public new static class Constants
        {
            /// <summary>
            /// Must equal the stored table name, since TableName returns this value unchanged.
            /// </summary>
            public const string TableName = "rank_exp";
        }
    }


}
