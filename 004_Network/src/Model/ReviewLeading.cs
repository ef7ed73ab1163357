/*
 * Turns a server response into a ReviewLeading object. The scalar fields are read through
 * ModelsHelper.TryGetValue and converted to long or string. The two nested lists are built by
 * passing each element dictionary to the ReviewLeadingDetail or ReviewReward constructor, keeping
 * the order in which the elements arrive. The nested types only parse their own three numeric
 * fields each.
 */
using ModelsUtil;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;

namespace Model
{
	public class ReviewLeading
	{
	// Fields
		// レビュー誘導情報ID
		public long Id;
		
		// レビュー誘導メッセージ
		public string Message;
		
		// 報酬受取誘導メッセージ
		public string RewardMessage;
		
		// 優先度
		public long Priority;
		
		// レビュー誘導情報詳細
		public List<ReviewLeadingDetail> ReviewLeadingDetailList;
		
		// レビュー報酬情報
		public List<ReviewReward> ReviewRewardList;
		
		// レビュー誘導履歴ID
		public long HistoryId;

		// レビュー誘導情報詳細
		public class ReviewLeadingDetail
		{
			// レアリティ
			public long Rarity;
			
			// 種別
			public long Type;
			
			// オブジェクトID
			public long ObjectId;
		// Functions
			public ReviewLeadingDetail() {}
			
			/// <summary>
			/// A null lookup becomes 0 for each field; a value that cannot be converted to a number
			/// throws.
			/// </summary>
			public ReviewLeadingDetail(IDictionary<string,object> data)
			{
				this.Rarity = Convert.ToInt64( ModelsHelper.TryGetValue( data, "rarity" ) );
				this.Type = Convert.ToInt64( ModelsHelper.TryGetValue( data, "type" ) );
				this.ObjectId = Convert.ToInt64( ModelsHelper.TryGetValue( data, "object_id" ) );
				
			}


		}

		// レビュー報酬情報
		public class ReviewReward
		{
			// 種別
			public long Type;
			
			// オブジェクトID
			public long ObjectId;
			
			// 数
			public long Count;
		// Functions
			public ReviewReward() {}
			
			/// <summary>
			/// Same conversion rules as ReviewLeadingDetail: null becomes 0, and a value that is
			/// not a number throws.
			/// </summary>
			public ReviewReward(IDictionary<string,object> data)
			{
				this.Type = Convert.ToInt64( ModelsHelper.TryGetValue( data, "type" ) );
				this.ObjectId = Convert.ToInt64( ModelsHelper.TryGetValue( data, "object_id" ) );
				this.Count = Convert.ToInt64( ModelsHelper.TryGetValue( data, "count" ) );
				
			}


		}

	// Functions
		public ReviewLeading()
		{}
		
		/// <summary>
		/// Message and RewardMessage become "" when absent, while the numeric fields become 0.
		/// </summary>
		public static ReviewLeading createReviewLeading(IDictionary<string,object> param)
		{
			var instance = new ReviewLeading();

			instance.Id = Convert.ToInt64(ModelsHelper.TryGetValue(param, "id"));
			instance.Message = Convert.ToString(ModelsHelper.TryGetValue(param, "message"));
			instance.RewardMessage = Convert.ToString(ModelsHelper.TryGetValue(param, "reward_message"));
			instance.Priority = Convert.ToInt64(ModelsHelper.TryGetValue(param, "priority"));
			instance.ReviewLeadingDetailList = new List<ReviewLeading.ReviewLeadingDetail>();
			// Unlike the scalar fields, these keys are read through the dictionary indexer, so the
			// key must be present and must hold a List<object>; otherwise the foreach has nothing
			// to iterate and fails.
			foreach(var data in param["review_leading_detail"] as List<object>)
			{ instance.ReviewLeadingDetailList.Add(new ReviewLeading.ReviewLeadingDetail(data as Dictionary<string,object>)); }
			instance.ReviewRewardList = new List<ReviewLeading.ReviewReward>();
			// An empty list under "review_reward" yields an empty ReviewRewardList rather than
			// null.
			foreach(var data in param["review_reward"] as List<object>)
			{ instance.ReviewRewardList.Add(new ReviewLeading.ReviewReward(data as Dictionary<string,object>)); }
			instance.HistoryId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "history_id"));

			return instance;
		}
	}
}
