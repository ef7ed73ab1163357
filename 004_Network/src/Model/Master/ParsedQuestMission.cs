/*
 * Reads a quest_mission row, from a QuestMission model or a snake_case dictionary, into typed
 * properties. The row pairs a mission condition (MissionType, MissionValue) with reward columns
 * (Type, ObjectId, Count) plus gift box and message references. Numeric columns go through
 * ModelsHelper.ToInt64, while caption texts stay strings. The UpdateDate setter caches a DateTime
 * for GetParsedUpdateDate, reparsing only when the text changes, and the explicit interface
 * members route generic loaders to the same Parse.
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
	/// マスタデータ (TableName: quest_mission)
	/// </summary>
	public class ParsedQuestMission : IParsedMasterModel
	{
		/// <summary>
		/// Null before any parse, so the first non-null update date is always treated as new.
		/// </summary>
		private string updateDate_;
		private DateTime parsed_updateDate_;
		
		public ParsedQuestMission(){}
		
		public ParsedQuestMission(QuestMission model){
			Parse (model);
		}
		
		public ParsedQuestMission(IDictionary param){
			Parse (param);
		}

		string IParsedMasterModel.TableName
		{
			get { return "quest_mission"; }
		}

		/// <summary>
		/// Throws InvalidCastException for any model other than a QuestMission.
		/// </summary>
		void IParsedMasterModel.Parse(IModel model)
		{
			Parse ((QuestMission)model);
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
		/// クエストシーンのID
		/// </summary>
		public long QuestSceneId { get; set; }
		
		/// <summary>
		/// キャプション
		/// </summary>
		public string Caption { get; set; }
		
		/// <summary>
		/// 並び順
		/// </summary>
		public long OrderNo { get; set; }
		
		/// <summary>
		/// ミッションの種類
		/// </summary>
		public long MissionType { get; set; }
		
		/// <summary>
		/// ミッションの値
		/// </summary>
		public long MissionValue { get; set; }
		
		/// <summary>
		/// 報酬の種別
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
		/// プレゼントボックスのキャプション
		/// </summary>
		public string GiftBoxCaption { get; set; }
		
		/// <summary>
		/// メッセージID
		/// </summary>
		public long MessageId { get; set; }
		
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
			// Reparses only on changed text. Assigning null to a fresh instance is a no-op, so the
			// cached date remains DateTime.MinValue.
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
		/// マスタデータ<see cref="Model.Master.QuestMission"/>からデータを値解析します
		/// </summary>
		public void Parse(QuestMission model)
		{
			// Replaces every property. A null model throws NullReferenceException on this first
			// read, before any property changes.
			Id = ModelsHelper.ToInt64(model.Id);
			QuestId = ModelsHelper.ToInt64(model.QuestId);
			// QuestSceneId is numeric in this table and is converted like the other ids.
			QuestSceneId = ModelsHelper.ToInt64(model.QuestSceneId);
			Caption = model.Caption;
			OrderNo = ModelsHelper.ToInt64(model.OrderNo);
			MissionType = ModelsHelper.ToInt64(model.MissionType);
			MissionValue = ModelsHelper.ToInt64(model.MissionValue);
			// Type, ObjectId and Count describe the reward and are converted independently, with
			// no cross-check between them here.
			Type = ModelsHelper.ToInt64(model.Type);
			ObjectId = ModelsHelper.ToInt64(model.ObjectId);
			Count = ModelsHelper.ToInt64(model.Count);
			GiftBoxCaption = model.GiftBoxCaption;
			MessageId = ModelsHelper.ToInt64(model.MessageId);
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}
		
		/// <summary>
		/// Mirrors Parse(QuestMission) column by column using snake_case keys. Every entry is cast
		/// to string, so a non-string value throws InvalidCastException and leaves earlier
		/// properties already overwritten.
		/// </summary>
		public void Parse(IDictionary param)
		{
			Id = ModelsHelper.ToInt64((string)param["id"]);
			QuestId = ModelsHelper.ToInt64((string)param["quest_id"]);
			QuestSceneId = ModelsHelper.ToInt64((string)param["quest_scene_id"]);
			Caption = (string)param["caption"];
			OrderNo = ModelsHelper.ToInt64((string)param["order_no"]);
			MissionType = ModelsHelper.ToInt64((string)param["mission_type"]);
			MissionValue = ModelsHelper.ToInt64((string)param["mission_value"]);
			Type = ModelsHelper.ToInt64((string)param["type"]);
			ObjectId = ModelsHelper.ToInt64((string)param["object_id"]);
			Count = ModelsHelper.ToInt64((string)param["count"]);
			GiftBoxCaption = (string)param["gift_box_caption"];
			MessageId = ModelsHelper.ToInt64((string)param["message_id"]);
			DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			// Assigned through the setter, so the cached DateTime follows the dictionary's text
			// just as it does on the model path.
			UpdateDate = (string)param["update_date"];
		}
		

	}
}
