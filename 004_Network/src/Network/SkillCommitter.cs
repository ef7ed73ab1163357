/*
 * Turns one skill master record into one SQL statement. An update parses the dictionary into a
 * Skill model and replaces its row, and a removal deletes the row whose id matches the record's
 * id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns skill master records from the server into SQL for the local database.
    /// </summary>
    public class SkillCommitter : CommitterBase
    {
        public SkillCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.Skill model = Model.Master.Skill.createSkill(data);

			// The method is an iterator, so parsing and building the SQL wait until the caller
			// enumerates the result.
			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("skill",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
