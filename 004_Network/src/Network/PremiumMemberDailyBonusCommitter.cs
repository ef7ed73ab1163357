/*
 * Builds the SQL that keeps the local premium_member_daily_bonus table in line with server
 * records. An update yields one replace statement from the parsed model, and a removal yields one
 * delete matched on id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns premium_member_daily_bonus master records from the server into SQL for the local database.
    /// </summary>
    public class PremiumMemberDailyBonusCommitter : CommitterBase
    {
        public PremiumMemberDailyBonusCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.PremiumMemberDailyBonus model = Model.Master.PremiumMemberDailyBonus.createPremiumMemberDailyBonus(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The id is the only condition, so it takes no conjunction. A null id value makes
			// ToString throw, and that happens only when the sequence is enumerated.
			yield return UnityLibs.SqlBuilder.delete("premium_member_daily_bonus",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
