/*
 * Converts a quest_order row, from a QuestOrder model or a snake_case dictionary, into typed
 * properties. The ids and DeleteFlg become longs, while CategoryOrder and InsertDate stay strings.
 * The UpdateDate setter caches a DateTime that GetParsedUpdateDate returns, and the explicit
 * interface members let generic loaders run the same parse and read the table name.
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
	/// マスタデータ (TableName: quest_order)
	/// </summary>
	public class ParsedQuestOrder : IParsedMasterModel
	{
		/// <summary>
		/// Null on a new instance, so the first non-null assignment always triggers ToDateTime.
		/// </summary>
		private string updateDate_;
		private DateTime parsed_updateDate_;
		
		public ParsedQuestOrder(){}
		
		public ParsedQuestOrder(QuestOrder model){
			Parse (model);
		}
		
		public ParsedQuestOrder(IDictionary param){
			Parse (param);
		}

		string IParsedMasterModel.TableName
		{
			get { return "quest_order"; }
		}

		/// <summary>
		/// A model that is not a QuestOrder throws InvalidCastException here.
		/// </summary>
		void IParsedMasterModel.Parse(IModel model)
		{
			Parse ((QuestOrder)model);
		}

		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }
		
		/// <summary>
		/// 先行クエストID
		/// </summary>
		public long NeedQuestId { get; set; }
		
		/// <summary>
		/// 先行クエスト並び番号
		/// </summary>
		public long NeedQuestOrderId { get; set; }
		
		/// <summary>
		/// カテゴリー並び順
		/// </summary>
		public string CategoryOrder { get; set; }
		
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
			// The comparison avoids reparsing when a row is loaded again with the same update
			// text.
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
		/// マスタデータ<see cref="Model.Master.QuestOrder"/>からデータを値解析します
		/// </summary>
		public void Parse(QuestOrder model)
		{
			Id = ModelsHelper.ToInt64(model.Id);
			NeedQuestId = ModelsHelper.ToInt64(model.NeedQuestId);
			NeedQuestOrderId = ModelsHelper.ToInt64(model.NeedQuestOrderId);
			// CategoryOrder is kept as raw text, with no splitting or numeric conversion.
			CategoryOrder = model.CategoryOrder;
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}
		
		/// <summary>
		/// Reads the same columns as Parse(QuestOrder) by snake_case key. Values are cast to
		/// string, so a non-string entry throws InvalidCastException and leaves earlier assignments
		/// in place.
		/// </summary>
		public void Parse(IDictionary param)
		{
			Id = ModelsHelper.ToInt64((string)param["id"]);
			NeedQuestId = ModelsHelper.ToInt64((string)param["need_quest_id"]);
			NeedQuestOrderId = ModelsHelper.ToInt64((string)param["need_quest_order_id"]);
			CategoryOrder = (string)param["category_order"];
			DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		

	}
}
