/*
 * Builds the SQL for one title master record: a replace built from the parsed model, or a delete
 * by id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns title master records from the server into SQL for the local database.
    /// </summary>
    public class TitleCommitter : CommitterBase
    {
        public TitleCommitter() : base()
        {
        }

        /// <summary>
        /// Yields one statement; createTitle and serialize run only when the result is enumerated.
        /// </summary>
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.Title model = Model.Master.Title.createTitle(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// This must name the same table as Title's TableName; data needs an "id" key.
			yield return UnityLibs.SqlBuilder.delete("title",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
