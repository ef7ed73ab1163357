/*
 * Turns one result_code master record, given as a column-to-value dictionary, into one SQL
 * statement. An update becomes a replace of the serialized ResultCode model, and a removal becomes
 * a delete keyed on id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns result_code master records from the server into SQL for the local database.
    /// </summary>
    public class ResultCodeCommitter : CommitterBase
    {
        public ResultCodeCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.ResultCode model = Model.Master.ResultCode.createResultCode(data);

			// Both methods are iterators, so no model is parsed and no SQL is built until the
			// caller enumerates the result.
			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("result_code",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
