/*
 * Produces SQL for login_bonus records: one replace built from the LoginBonus model per update,
 * and one delete matching id per removal.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns login_bonus master records from the server into SQL for the local database.
    /// </summary>
    public class LoginBonusCommitter : CommitterBase
    {
        public LoginBonusCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// The model decides both the target table and the columns, through TableName and
			// serialize(), so this class holds no schema of its own.
			Model.Master.LoginBonus model = Model.Master.LoginBonus.createLoginBonus(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("login_bonus",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
