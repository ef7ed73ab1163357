/*
 * Builds SQL text for one arena rank record: update yields one replace statement from the model,
 * and delete yields one statement on arena_rank matching the id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    public class ArenaRankCommitter : CommitterBase
    {
        public ArenaRankCommitter() : base()
        {
        }
         
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.ArenaRank model = Model.Master.ArenaRank.createArenaRank(data);
			
			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }
		
		/// <summary>
		/// A null id value makes ToString throw NullReferenceException when the result is
		/// enumerated.
		/// </summary>
		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("arena_rank",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
