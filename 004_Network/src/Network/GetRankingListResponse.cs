/*
 * Reads the ranking rows, the ranked users and the highest ranking from the reply, and stores each
 * on the response for the caller.
 */
using ModelsUtil;
using System.Collections.Generic;

namespace Network
{
	public class GetRankingListResponse : ResponseBase
	{
        /// <summary>
        /// Both lists start empty, so code that reads them before success runs gets an empty list
        /// rather than null; success replaces them with the parsed lists.
        /// </summary>
        public List<Model.QuestRanking> QuestRankingList = new List<Model.QuestRanking>();
        public List<Model.QuestRanker> QuestRankerList = new List<Model.QuestRanker>();
        public long MaxRanking;

		public GetRankingListResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, Network.DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
            QuestRankingList = Utils.ModelUserMethods.ParseToList<Model.QuestRanking>("ranking", response, (d1) => { return Model.QuestRanking.createQuestRanking(d1); });
            QuestRankerList = Utils.ModelUserMethods.ParseToList<Model.QuestRanker>("user_list", response, (d1) => { return Model.QuestRanker.createQuestRanker(d1); });
            MaxRanking = ModelsHelper.OptionallyGetValue<long>(response, "max_ranking", 0L, true);
            complete();
		}
		#endregion
	}
}
