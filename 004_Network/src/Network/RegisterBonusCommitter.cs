/*
 * Each record dictionary yields exactly one SQL statement. An update goes through the
 * RegisterBonus model and replaces the row with all its serialized columns. A delete uses only the
 * record's id entry.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns register_bonus master records from the server into SQL for the local database.
    /// </summary>
    public class RegisterBonusCommitter : CommitterBase
    {
        public RegisterBonusCommitter() : base()
        {
        }

        /// <summary>
        /// As an iterator, this does no work until its result is enumerated.
        /// </summary>
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.RegisterBonus model = Model.Master.RegisterBonus.createRegisterBonus(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// A missing or null id entry throws during enumeration.
			yield return UnityLibs.SqlBuilder.delete("register_bonus",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
