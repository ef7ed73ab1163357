/*
 * Produces SQL for one server record of the quest_ranking_rank_category table. An update builds
 * the QuestRankingRankCategory model and emits one SqlBuilder.replace statement from its TableName
 * and serialized columns.
 */
using Model.Master;
using Network;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityLibs;

namespace Network
{
    public class QuestRankingRankCategoryCommitter : CommitterBase
    {
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            QuestRankingRankCategory model = QuestRankingRankCategory.createQuestRankingRankCategory(data);

            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray()); 
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // A delete is keyed on id only. data must include id, because the indexer throws if it
            // is absent and ToString fails on null.
            yield return SqlBuilder.delete( "quest_ranking_rank_category",
                                            new Column( "id", data[ "id" ].ToString(), Column.ConditionType.Eq )
                                          );
        }
    }
}
