/*
 * Builds the SQL for one vip_rank_reward master record: a replace from the parsed model, or a
 * delete by id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns vip_rank_reward master records from the server into SQL for the local database.
    /// </summary>
    public class VipRankRewardCommitter : CommitterBase
    {
        public VipRankRewardCommitter() : base()
        {
        }

        /// <summary>
        /// createVipRankReward runs only when the caller enumerates the one yielded statement.
        /// </summary>
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.VipRankReward model = Model.Master.VipRankReward.createVipRankReward(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The table literal must match VipRankReward's TableName, so deletes reach the rows
			// that updates wrote.
			yield return UnityLibs.SqlBuilder.delete("vip_rank_reward",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
