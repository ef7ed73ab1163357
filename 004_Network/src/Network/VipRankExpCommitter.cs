/*
 * Builds the SQL for one vip_rank_exp master record: a replace from the parsed model, or a delete
 * by id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns vip_rank_exp master records from the server into SQL for the local database.
    /// </summary>
    public class VipRankExpCommitter : CommitterBase
    {
        public VipRankExpCommitter() : base()
        {
        }

        /// <summary>
        /// Lazily yields one statement built from the model's serialized columns.
        /// </summary>
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.VipRankExp model = Model.Master.VipRankExp.createVipRankExp(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// Deletes by id equality only; data must hold an "id" key, or the indexer throws.
			yield return UnityLibs.SqlBuilder.delete("vip_rank_exp",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
