using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;
using Model.Master.Interfaces;


namespace Model.Master
{
	/// <summary>
	/// マスタデータ (TableName: quest_result_rank)
	/// </summary>
	public class ParsedQuestResultRank : IParsedMasterModel
	{
		/// <summary>
		/// Null before parsing, so the first non-null update date always counts as changed.
		/// </summary>
		private string updateDate_;
		private DateTime parsed_updateDate_;
		
		public ParsedQuestResultRank(){}
		
		public ParsedQuestResultRank(QuestResultRank model){
			Parse (model);
		}
		
		public ParsedQuestResultRank(IDictionary param){
			Parse (param);
		}

		string IParsedMasterModel.TableName
		{
			get { return "quest_result_rank"; }
		}

		/// <summary>
		/// Generic loaders land here; any model type other than QuestResultRank throws
		/// InvalidCastException.
		/// </summary>
		void IParsedMasterModel.Parse(IModel model)
		{
			Parse ((QuestResultRank)model);
		}

		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }
		
		/// <summary>
		/// クエストシーンのID
		/// </summary>
		public long QuestSceneId { get; set; }
		
		/// <summary>
		/// 結果ランク
		/// </summary>
		public long ResultRank { get; set; }
		
		/// <summary>
		/// アップ率
		/// </summary>
		public double UpRate { get; set; }
		
		/// <summary>
		/// クリアタイム
		/// </summary>
		public long ClearTime { get; set; }
		
		/// <summary>
		/// 連撃数
		/// </summary>
		public long RengekiCount { get; set; }
		
		/// <summary>
		/// コンボ数
		/// </summary>
		public long ComboCount { get; set; }
		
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
			// When the same update text is assigned again the cached DateTime is kept, and
			// ToDateTime is not called.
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
		/// マスタデータ<see cref="Model.Master.QuestResultRank"/>からデータを値解析します
		/// </summary>
		public void Parse(QuestResultRank model)
		{
			Id = ModelsHelper.ToInt64(model.Id);
			QuestSceneId = ModelsHelper.ToInt64(model.QuestSceneId);
			ResultRank = ModelsHelper.ToInt64(model.ResultRank);
			UpRate = ModelsHelper.ToDouble(model.UpRate);
			ClearTime = ModelsHelper.ToInt64(model.ClearTime);
			RengekiCount = ModelsHelper.ToInt64(model.RengekiCount);
			ComboCount = ModelsHelper.ToInt64(model.ComboCount);
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}
		
		public void Parse(IDictionary param)
		{
			Id = ModelsHelper.ToInt64((string)param["id"]);
			QuestSceneId = ModelsHelper.ToInt64((string)param["quest_scene_id"]);
			ResultRank = ModelsHelper.ToInt64((string)param["result_rank"]);
			// up_rate must arrive as text like every other entry; a boxed double in the dictionary
			// throws InvalidCastException at this cast.
			UpRate = ModelsHelper.ToDouble((string)param["up_rate"]);
			ClearTime = ModelsHelper.ToInt64((string)param["clear_time"]);
			RengekiCount = ModelsHelper.ToInt64((string)param["rengeki_count"]);
			ComboCount = ModelsHelper.ToInt64((string)param["combo_count"]);
			DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			// Uses the setter, so the dictionary path refreshes the cached DateTime the same way
			// the model path does.
			UpdateDate = (string)param["update_date"];
		}
		

	}
}
