/*
 * Converts one quest_category row, taken from a QuestCategory model or a dictionary of snake_case
 * column names, into typed properties. Numeric columns pass through ModelsHelper.ToInt64, and
 * name, caption and image id stay strings. The update-date text is parsed once in its setter and
 * cached for GetParsedUpdateDate. The explicit IParsedMasterModel members let generic loaders call
 * the same parse and read the table name.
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
	/// マスタデータ (TableName: quest_category)
	/// </summary>
	public class ParsedQuestCategory : IParsedMasterModel
	{
		/// <summary>
		/// Null until the first assignment, so the first non-null update date always counts as a
		/// change.
		/// </summary>
		private string updateDate_;
		/// <summary>
		/// Cached DateTime for updateDate_; it holds DateTime.MinValue until a non-null update date
		/// is assigned.
		/// </summary>
		private DateTime parsed_updateDate_;
		
		public ParsedQuestCategory(){}
		
		public ParsedQuestCategory(QuestCategory model){
			Parse (model);
		}
		
		public ParsedQuestCategory(IDictionary param){
			Parse (param);
		}

		string IParsedMasterModel.TableName
		{
			get { return "quest_category"; }
		}

		/// <summary>
		/// Throws InvalidCastException if handed any model other than a QuestCategory.
		/// </summary>
		void IParsedMasterModel.Parse(IModel model)
		{
			Parse ((QuestCategory)model);
		}

		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }
		
		/// <summary>
		/// カテゴリー名
		/// </summary>
		public string Name { get; set; }
		
		/// <summary>
		/// カテゴリーの説明
		/// </summary>
		public string Caption { get; set; }
		
		/// <summary>
		/// カテゴリー番号
		/// </summary>
		public long CategoryNo { get; set; }
		
		/// <summary>
		/// カテゴリー画像id
		/// </summary>
		public string ImageId { get; set; }
		
		/// <summary>
		/// 親クエストカテゴリーID
		/// </summary>
		public long ParentQuestCategoryId { get; set; }
		
		/// <summary>
		/// 並び順
		/// </summary>
		public long OrderNo { get; set; }
		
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
			// ToDateTime runs only when the text differs from what is stored, so parsing the same
			// row twice does not reparse the date.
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
		/// マスタデータ<see cref="Model.Master.QuestCategory"/>からデータを値解析します
		/// </summary>
		public void Parse(QuestCategory model)
		{
			// Replaces every property, so one instance can be refilled for another row. A null
			// model fails on this first read before anything changes.
			Id = ModelsHelper.ToInt64(model.Id);
			Name = model.Name;
			Caption = model.Caption;
			CategoryNo = ModelsHelper.ToInt64(model.CategoryNo);
			ImageId = model.ImageId;
			// ParentQuestCategoryId is read like any other number; no check ties it to an existing
			// category here.
			ParentQuestCategoryId = ModelsHelper.ToInt64(model.ParentQuestCategoryId);
			OrderNo = ModelsHelper.ToInt64(model.OrderNo);
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}
		
		/// <summary>
		/// Each dictionary entry is cast to string, so a non-string value throws
		/// InvalidCastException partway through and leaves earlier properties already updated.
		/// </summary>
		public void Parse(IDictionary param)
		{
			Id = ModelsHelper.ToInt64((string)param["id"]);
			Name = (string)param["name"];
			Caption = (string)param["caption"];
			CategoryNo = ModelsHelper.ToInt64((string)param["category_no"]);
			ImageId = (string)param["image_id"];
			ParentQuestCategoryId = ModelsHelper.ToInt64((string)param["parent_quest_category_id"]);
			OrderNo = ModelsHelper.ToInt64((string)param["order_no"]);
			DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		

	}
}
