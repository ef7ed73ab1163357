/*
 * Turns one skill_effect master record, given as a column-to-value dictionary, into SQL for the
 * local database. An update becomes a replace of the parsed SkillEffect model's columns, and a
 * removal becomes a delete keyed on id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns skill_effect master records from the server into SQL for the local database.
    /// </summary>
    public class SkillEffectCommitter : CommitterBase
    {
        public SkillEffectCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.SkillEffect model = Model.Master.SkillEffect.createSkillEffect(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The table name is written here directly, while the update takes it from
			// model.TableName. The id is read only on enumeration.
			yield return UnityLibs.SqlBuilder.delete("skill_effect",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
