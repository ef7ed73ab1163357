/*
 * Maps login_bonus_group records to SQL statements: a LoginBonusGroup replace on update and an
 * id-keyed delete on removal, one each.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns login_bonus_group master records from the server into SQL for the local database.
    /// </summary>
    public class LoginBonusGroupCommitter : CommitterBase
    {
        public LoginBonusGroupCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.LoginBonusGroup model = Model.Master.LoginBonusGroup.createLoginBonusGroup(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// Only the id field of the record matters here, and a null id value makes ToString
			// throw once the sequence is enumerated.
			yield return UnityLibs.SqlBuilder.delete("login_bonus_group",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
