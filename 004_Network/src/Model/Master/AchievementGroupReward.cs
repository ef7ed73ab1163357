/*
 * Represents one row of the local achievement_group_reward master table, with every column stored
 * as TEXT. Each row links to an achievement group through achievement_group_id.
 * createAchievementGroupReward builds a row from server data for the committer. serialize and
 * deserialize move it to and from the database. setSchema declares the columns with id as the
 * primary key. createIndexSql adds an index on the group id to whatever the base class creates.
 * Column names must match across the factory, schema, serialize and deserialize.
 */
using System;
using System.Text;
using UnityLibs;
using System.Collections.Generic;

namespace Model.Master
{
    public class AchievementGroupReward : ModelBaseForMaster
    { 
        public string   Id;
        /// <summary>
        /// Holds the id of the owning achievement_group row as text; this is the column the extra
        /// index covers.
        /// </summary>
        public string   AchievementGroupId;
        public string   Type;
        public string   ObjectId;
        public string   Count;
        public string   DeleteFlg;
        public string   InsertDate;
        public string   UpdateDate;
        /// <summary>
        /// Same literal as Constants.TableName, and createIndexSql also uses it, so all three must
        /// be changed together.
        /// </summary>
        public override string TableName
        {
            get{ return "achievement_group_reward";}
        }


        public AchievementGroupReward()
        {
        }

        /// <summary>
        /// The factory called by AchievementGroupRewardCommitter. Convert.ToString stores an empty
        /// string for a null value.
        /// </summary>
        public static AchievementGroupReward createAchievementGroupReward(IDictionary<string, object> param)
        {
            AchievementGroupReward obj = new AchievementGroupReward();

            obj.Id                                  = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "id"));
            obj.AchievementGroupId                  = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "achievement_group_id"));
            obj.Type                                = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "type"));
            obj.ObjectId                            = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "object_id"));
            obj.Count                               = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "count"));
            obj.DeleteFlg                           = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "delete_flg"));
            obj.InsertDate                          = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "insert_date"));
            obj.UpdateDate                          = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue<string, object>(param, "update_date"));

            return obj;
        }

        /// <summary>
        /// Ignores Param and hands the base class this table's own column list.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> Columns = new List<Schema>();
            // id is the primary key, so writes keyed by id replace the existing row.
            Columns.Add( new Schema("TEXT", "id", new Schema.Attribute[]{ Schema.Attribute.Primary_Key } ));
            Columns.Add( new Schema("TEXT", "achievement_group_id", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "type", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "object_id", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "count", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "delete_flg", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "insert_date", new Schema.Attribute[]{ } ));
            Columns.Add( new Schema("TEXT", "update_date", new Schema.Attribute[]{ } ));
            base.setSchema(Columns);
        }

        public static class Constants
        {
            public const string TableName  = "achievement_group_reward";
        }

        /// <summary>
        /// Column order mirrors the schema, and the base class completes the list.
        /// </summary>
        public override List<UnityLibs.Column> serialize()
        {
            List<UnityLibs.Column> columns = new List<UnityLibs.Column>();
            columns.Add( new Column("id", Id) );
            columns.Add( new Column("achievement_group_id", AchievementGroupId) );
            columns.Add( new Column("type", Type) );
            columns.Add( new Column("object_id", ObjectId) );
            columns.Add( new Column("count", Count) );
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
            // Base fields are read first, then this row's own columns.
            base.deserialize( param );

            // Each cast gives null for a missing key and throws InvalidCastException if a value is
            // not a string.
            Id                          = (string)param[ "id" ];
            AchievementGroupId          = (string)param[ "achievement_group_id" ];
            Type                        = (string)param[ "type" ];
            ObjectId                    = (string)param[ "object_id" ];
            Count                       = (string)param[ "count" ];
            DeleteFlg                   = (string)param[ "delete_flg" ];
            InsertDate                  = (string)param[ "insert_date" ];
            UpdateDate                  = (string)param[ "update_date" ];
        }

        /// <summary>
        /// A lazy iterator that yields the base class's index statements first and its own last.
        /// For this table it yields "CREATE INDEX IF NOT EXISTS
        /// achievement_group_reward_achievement_group_id ON
        /// achievement_group_reward('achievement_group_id');". IF NOT EXISTS lets the statement run
        /// again without error.
        /// </summary>
        public override IEnumerable<string> createIndexSql()
        {
            foreach (string value in base.createIndexSql())
            {
                yield return value;
            }

            yield return new StringBuilder().Append("CREATE INDEX IF NOT EXISTS ")
                                            .Append("achievement_group_reward_achievement_group_id")
                                            .Append(" ON ")
                                            .Append(TableName)
                                            .Append("('achievement_group_id');")
                                            .ToString();
        }
    }
}
