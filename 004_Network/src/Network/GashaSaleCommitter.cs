/*
 * Yields a single SQL statement per server record: the update parses a GashaSale model and builds
 * a replace from its serialized columns, and the delete matches on the id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns gasha_sale master records from the server into SQL for the local database.
    /// </summary>
    public class GashaSaleCommitter : CommitterBase
    {
        public GashaSaleCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.GashaSale model = Model.Master.GashaSale.createGashaSale(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// A record that lacks "id", or holds null there, throws once the sequence is
			// enumerated.
			yield return UnityLibs.SqlBuilder.delete("gasha_sale",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
