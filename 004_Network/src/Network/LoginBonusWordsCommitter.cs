/*
 * Converts login_bonus_words records into SQL: one replace statement from the LoginBonusWords
 * model per update, and one id-matched delete per removal.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns login_bonus_words master records from the server into SQL for the local database.
    /// </summary>
    public class LoginBonusWordsCommitter : CommitterBase
    {
        public LoginBonusWordsCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.LoginBonusWords model = Model.Master.LoginBonusWords.createLoginBonusWords(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// This literal table name must stay in step with LoginBonusWords.TableName, which the
			// replace above uses, or deletes would miss the updated rows.
			yield return UnityLibs.SqlBuilder.delete("login_bonus_words",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
