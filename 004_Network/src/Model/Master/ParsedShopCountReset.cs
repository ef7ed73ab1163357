/*
 * Represents one shop_count_reset row, filled from a ShopCountReset model or a string dictionary.
 * ShopProductGroupNo and ShopProductId are stored as integers and ResetDate is kept as text. The
 * row carries no delete flag, so the interface's DeleteFlg is supplied as a constant rather than
 * read from data. UpdateDate's setter caches its DateTime form for GetParsedUpdateDate.
 */
using System;
using System.Collections;
using UnityLibs;
 
namespace Model.Master
{
	public class ParsedShopCountReset : Model.Master.Interfaces.IParsedMasterModel
	{

		string Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "shop_count_reset";
			}
		}

		/// <summary>
		/// Returns 0 for every row. Neither Parse path reads a delete_flg key for this table, so
		/// code reading DeleteFlg through the interface always sees 0 here.
		/// </summary>
		long Interfaces.IParsedMasterModel.DeleteFlg
		{
			get
			{
				return 0;
			}
		}

		void Interfaces.IParsedMasterModel.Parse(IModel model)
		{
			Parse((ShopCountReset)model);
		}

		public ParsedShopCountReset()
		{
		}

		public ParsedShopCountReset(ShopCountReset model)
		{
			Parse(model);
		}

		public ParsedShopCountReset(IDictionary param)
		{
			Parse(param);
		}
		public long Id { get; set; }
		public long ShopProductGroupNo { get; set; }
		public long ShopProductId { get; set; }
		/// <summary>
		/// Stays a raw string. Only UpdateDate gets a cached DateTime form.
		/// </summary>
		public string ResetDate { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate
		{
			get
			{
				return updateDate_;
			}
			set
			{
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}
		private string updateDate_ = null;
		private DateTime parsed_updateDate_ = default(DateTime);
		public DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}
		public void Parse(ShopCountReset model)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			ShopProductGroupNo = ModelsUtil.ModelsHelper.ToInt64(model.ShopProductGroupNo);
			ShopProductId = ModelsUtil.ModelsHelper.ToInt64(model.ShopProductId);
			ResetDate = model.ResetDate;
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse(IDictionary param)
		{
			// Six keys are read, none of them delete_flg. A dictionary that carries one has it
			// ignored.
			Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
			ShopProductGroupNo = ModelsUtil.ModelsHelper.ToInt64((string)param["shop_product_group_no"]);
			ShopProductId = ModelsUtil.ModelsHelper.ToInt64((string)param["shop_product_id"]);
			ResetDate = (string)param["reset_date"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
	}
}
