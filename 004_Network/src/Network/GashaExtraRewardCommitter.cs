/*
 * One statement per record: a replace built from the parsed GashaExtraReward model's serialized
 * columns, or a delete whose only condition is id equality.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns gasha_extra_reward master records from the server into SQL for the local database.
    /// </summary>
    public class GashaExtraRewardCommitter : CommitterBase
    {
        public GashaExtraRewardCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// As an iterator, this body runs only on enumeration, so a record the factory rejects
			// fails there rather than at the call.
			Model.Master.GashaExtraReward model = Model.Master.GashaExtraReward.createGashaExtraReward(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("gasha_extra_reward",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
