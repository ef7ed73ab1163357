/*
 * Maps a quest_group row from a QuestGroup model or a snake_case dictionary onto typed properties.
 * The group name stays text, and the other columns become longs through ModelsHelper.ToInt64. The
 * UpdateDate setter converts the text with ModelsHelper.ToDateTime only when it changes, and
 * GetParsedUpdateDate returns that cached result.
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
	/// マスタデータ (TableName: quest_group)
	/// </summary>
	public class ParsedQuestGroup : IParsedMasterModel
	{
		/// <summary>
		/// Starts null, so the first non-null UpdateDate assignment always parses.
		/// </summary>
		private string updateDate_;
		private DateTime parsed_updateDate_;
		
		public ParsedQuestGroup(){}
		
		public ParsedQuestGroup(QuestGroup model){
			Parse (model);
		}
		
		public ParsedQuestGroup(IDictionary param){
			Parse (param);
		}

		string IParsedMasterModel.TableName
		{
			get { return "quest_group"; }
		}

		/// <summary>
		/// Generic interface path; a model of another type throws InvalidCastException at this
		/// cast.
		/// </summary>
		void IParsedMasterModel.Parse(IModel model)
		{
			Parse ((QuestGroup)model);
		}

		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }
		
		/// <summary>
		/// グループ名
		/// </summary>
		public string Name { get; set; }
		
		/// <summary>
		/// カテゴリー
		/// </summary>
		public long Category { get; set; }
		
		/// <summary>
		/// 表示順
		/// </summary>
		public long OrderNo { get; set; }
		
		/// <summary>
		/// クエストグループ表示タイプ
		/// </summary>
		public long DisplayType { get; set; }
		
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
			// Skips the conversion when the same text is assigned again, keeping the previously
			// parsed DateTime.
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
		/// マスタデータ<see cref="Model.Master.QuestGroup"/>からデータを値解析します
		/// </summary>
		public void Parse(QuestGroup model)
		{
			// Overwrites all properties, including UpdateDate last, so a refilled instance carries
			// no values from its previous row.
			Id = ModelsHelper.ToInt64(model.Id);
			Name = model.Name;
			Category = ModelsHelper.ToInt64(model.Category);
			OrderNo = ModelsHelper.ToInt64(model.OrderNo);
			DisplayType = ModelsHelper.ToInt64(model.DisplayType);
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}
		
		/// <summary>
		/// Keys are the snake_case column names. Every value must be a string or null, because each
		/// one is cast to string before conversion.
		/// </summary>
		public void Parse(IDictionary param)
		{
			Id = ModelsHelper.ToInt64((string)param["id"]);
			Name = (string)param["name"];
			Category = ModelsHelper.ToInt64((string)param["category"]);
			OrderNo = ModelsHelper.ToInt64((string)param["order_no"]);
			DisplayType = ModelsHelper.ToInt64((string)param["display_type"]);
			DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		

	}
}
