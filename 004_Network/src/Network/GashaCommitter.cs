/*
 * Each gasha record becomes one replace statement from the parsed Gasha model's serialized
 * columns, or one delete keyed on the record's id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns gasha master records from the server into SQL for the local database.
    /// </summary>
    public class GashaCommitter : CommitterBase
    {
        public GashaCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// This is lazy: the factory call happens on enumeration, so its errors surface to
			// whoever iterates.
			Model.Master.Gasha model = Model.Master.Gasha.createGasha(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// Fields other than the id are ignored.
			yield return UnityLibs.SqlBuilder.delete("gasha",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
