/*
 * Represents one row of the local achievement_group master table, with every column stored as
 * TEXT. Rows arrive in three ways: createAchievementGroup builds one from server data for the
 * committer, serialize turns one into Column values for writing, and deserialize fills one from a
 * Hashtable row read back. setSchema declares the same column names with id as the primary key.
 * The column names used in setSchema, serialize, deserialize and the factory keys must all match,
 * or reads and writes fall out of step.
 */
using System;
using UnityLibs;
using System.Collections.Generic;

namespace Model.Master
{
    public class AchievementGroup : ModelBaseForMaster
    { 
        /// <summary>
        /// Every field is a string, including ids, levels and flags, to match the TEXT columns.
        /// </summary>
        public string   Id;
        public string   Name;
        public string   Caption;
        public string   Level;
        public string   SequenceGroupNo;
        public string   GiftBoxCaption;
        public string   DeleteFlg;
        public string   InsertDate;
        public string   UpdateDate;
        /// <summary>
        /// Returns the same literal as Constants.TableName; the two must be changed together.
        /// </summary>
        public override string TableName
        {
            get{ return "achievement_group";}
        }


        public AchievementGroup()
        {
        }

        /// <summary>
        /// The factory called by AchievementGroupCommitter. Convert.ToString stores an empty
        /// string, not null, when a value is null.
        /// </summary>
        public static AchievementGroup createAchievementGroup(IDictionary<string, object> param)
        {
            AchievementGroup obj = new AchievementGroup();

            obj.Id                                  = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "id"));
            obj.Name                                = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "name"));
            obj.Caption                             = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "caption"));
            obj.Level                               = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "level"));
            obj.SequenceGroupNo                     = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "sequence_group_no"));
            obj.GiftBoxCaption                      = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "gift_box_caption"));
            obj.DeleteFlg                           = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "delete_flg"));
            obj.InsertDate                          = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "insert_date"));
            obj.UpdateDate                          = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "update_date"));

            return obj;
        }

        /// <summary>
        /// Ignores the Param argument and passes its own column list to the base class.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> Columns = new List<Schema>();
            // Because id is the primary key, a later write of the same id targets the existing
            // row.
            Columns.Add( new Schema("TEXT", "id", new Schema.Attribute[]{ Schema.Attribute.Primary_Key } ));
            Columns.Add( new Schema("TEXT", "name", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "caption", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "level", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "sequence_group_no", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "gift_box_caption", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "delete_flg", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "insert_date", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "update_date", new Schema.Attribute[]{ } ));
            base.setSchema(Columns);
        }

        /// <summary>
        /// Gives the table name as a compile-time constant that can be used without an instance.
        /// </summary>
        public static class Constants
        {
            public const string TableName  = "achievement_group";
        }

        /// <summary>
        /// Builds Column values in the same order as the schema and lets the base class finish the
        /// list.
        /// </summary>
        public override List<UnityLibs.Column> serialize()
        {
            List<UnityLibs.Column> columns = new List<UnityLibs.Column>();
            columns.Add( new Column("id", Id) );
            columns.Add( new Column("name", Name) );
            columns.Add( new Column("caption", Caption) );
            columns.Add( new Column("level", Level) );
            columns.Add( new Column("sequence_group_no", SequenceGroupNo) );
            columns.Add( new Column("gift_box_caption", GiftBoxCaption) );
            columns.Add( new Column("delete_flg", DeleteFlg) );
            columns.Add( new Column("insert_date", InsertDate) );
            columns.Add( new Column("update_date", UpdateDate) );

            return base.serialize(columns);
        }

        /// <summary>
        /// マスターデーターからレスポンス形式のデータを作成
        /// </summary>
        /// <param name="param"></param>
        public override void deserialize( System.Collections.Hashtable param )
        {
            // The base class reads its own share of the row first, then the fields below are
            // filled.
            base.deserialize( param );

            // Direct casts: a missing key gives null, because a Hashtable returns null for absent
            // keys. A non-string value throws InvalidCastException.
            Id                          = (string)param[ "id" ];
            Name                        = (string)param[ "name" ];
            Caption                     = (string)param[ "caption" ];
            Level                       = (string)param[ "level" ];
            SequenceGroupNo             = (string)param[ "sequence_group_no" ];
            GiftBoxCaption              = (string)param[ "gift_box_caption" ];
            DeleteFlg                   = (string)param[ "delete_flg" ];
            InsertDate                  = (string)param[ "insert_date" ];
            UpdateDate                  = (string)param[ "update_date" ];
        }
    }
}
