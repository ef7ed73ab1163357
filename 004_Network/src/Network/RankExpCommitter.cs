/*
 * Each record dictionary becomes exactly one SQL statement. An update builds the RankExp model and
 * emits a replace of all its serialized columns. A delete reads only the id entry.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns rank_exp master records from the server into SQL for the local database.
    /// </summary>
    public class RankExpCommitter : CommitterBase
    {
        public RankExpCommitter() : base()
        {
        }

        /// <summary>
        /// Being an iterator, nothing here runs until the caller enumerates the result.
        /// </summary>
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.RankExp model = Model.Master.RankExp.createRankExp(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// A missing or null id entry throws once enumeration reaches this line.
			yield return UnityLibs.SqlBuilder.delete("rank_exp",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
