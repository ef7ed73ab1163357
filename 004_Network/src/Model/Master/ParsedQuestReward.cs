/*
 * Turns a quest_reward row, from a QuestReward model or a snake_case dictionary, into typed
 * properties. It holds the quest id, the reward category (RewardType, Type), the reward object and
 * count, and message and gift box references. Numeric columns pass through ModelsHelper.ToInt64,
 * and GiftBoxCaption and InsertDate remain strings. The UpdateDate setter caches a parsed DateTime
 * for GetParsedUpdateDate, and the explicit interface members route generic loaders to
 * Parse(QuestReward).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;
using Model.Master.Interfaces;


namespace Model.Master
{
	/// <summary>
	/// マスタデータ (TableName: quest_reward)
	/// </summary>
	public class ParsedQuestReward : IParsedMasterModel
	{
		/// <summary>
		/// Null on a new instance, so the first non-null UpdateDate always gets parsed.
		/// </summary>
		private string updateDate_;
		private DateTime parsed_updateDate_;
		
		public ParsedQuestReward(){}
		
		public ParsedQuestReward(QuestReward model){
			Parse (model);
		}
		
		public ParsedQuestReward(IDictionary param){
			Parse (param);
		}

		string IParsedMasterModel.TableName
		{
			get { return "quest_reward"; }
		}

		/// <summary>
		/// Throws InvalidCastException if the model passed in is not a QuestReward.
		/// </summary>
		void IParsedMasterModel.Parse(IModel model)
		{
			Parse ((QuestReward)model);
		}

		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }
		
		/// <summary>
		/// クエストID
		/// </summary>
		public long QuestId { get; set; }
		
		/// <summary>
		/// 報酬の種類
		/// </summary>
		public long RewardType { get; set; }
		
		/// <summary>
		/// 報酬種別
		/// </summary>
		public long Type { get; set; }
		
		/// <summary>
		/// 報酬のID
		/// </summary>
		public long ObjectId { get; set; }
		
		/// <summary>
		/// 報酬の個数
		/// </summary>
		public long Count { get; set; }
		
		/// <summary>
		/// メッセージID
		/// </summary>
		public long MessageId { get; set; }
		
		/// <summary>
		/// プレゼントボックスのキャプション
		/// </summary>
		public string GiftBoxCaption { get; set; }
		
		/// <summary>
		/// 削除フラグ
		/// </summary>
		public long DeleteFlg { get; set; }
		
		/// <summary>
		/// 登録日時
		/// </summary>
		public string InsertDate { get; set; }
		
		/// <summary>
		/// <see cref="System.String"/>からパースして取得した<see cref="System.DateTime"/>値を使用する場合は
		/// <seealso cref="GetParsedUpdateDate"/>を使用してください。
		/// </summary>
		public string UpdateDate
		{
			get
			{
				return this.updateDate_;
			}
			// ToDateTime runs only on changed text, so reloading a row with an identical update
			// date keeps the existing cached value.
			set
			{
				// 変更がなければスキップ
				if (this.updateDate_ != value)
				{
					this.updateDate_ = value;
					this.parsed_updateDate_ = ModelsHelper.ToDateTime(value);
				}
			}
		}
		
		/// <summary>
		/// 更新日時
		/// </summary>
		public DateTime GetParsedUpdateDate()
		{
			return this.parsed_updateDate_;
		}
		
		/// <summary>
		/// マスタデータ<see cref="Model.Master.QuestReward"/>からデータを値解析します
		/// </summary>
		public void Parse(QuestReward model)
		{
			// Sets every property, so one instance can be reused across rows. A null model throws
			// on this first read, before any property changes.
			Id = ModelsHelper.ToInt64(model.Id);
			QuestId = ModelsHelper.ToInt64(model.QuestId);
			RewardType = ModelsHelper.ToInt64(model.RewardType);
			Type = ModelsHelper.ToInt64(model.Type);
			ObjectId = ModelsHelper.ToInt64(model.ObjectId);
			Count = ModelsHelper.ToInt64(model.Count);
			MessageId = ModelsHelper.ToInt64(model.MessageId);
			GiftBoxCaption = model.GiftBoxCaption;
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}
		
		/// <summary>
		/// Column keys are snake_case versions of the property names. Every entry is cast to
		/// string, so numeric values must be supplied as text or the cast throws
		/// InvalidCastException midway.
		/// </summary>
		public void Parse(IDictionary param)
		{
			Id = ModelsHelper.ToInt64((string)param["id"]);
			QuestId = ModelsHelper.ToInt64((string)param["quest_id"]);
			RewardType = ModelsHelper.ToInt64((string)param["reward_type"]);
			Type = ModelsHelper.ToInt64((string)param["type"]);
			ObjectId = ModelsHelper.ToInt64((string)param["object_id"]);
			Count = ModelsHelper.ToInt64((string)param["count"]);
			MessageId = ModelsHelper.ToInt64((string)param["message_id"]);
			GiftBoxCaption = (string)param["gift_box_caption"];
			DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			// Set last and through the property, so the cached DateTime is updated whenever this
			// row's text differs from the previous one.
			UpdateDate = (string)param["update_date"];
		}
		

	}
}
