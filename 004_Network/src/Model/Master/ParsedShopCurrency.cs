/*
 * Converts one shop_currency master row into typed properties, taking it from a ShopCurrency model
 * or a dictionary of column strings. ItemId, Quantity, Price, Tier, DeviceType, OrderNo and
 * DeleteFlg go through ModelsHelper.ToInt64. Name, ProductKey, ImageId, DisplayStartDate and
 * DisplayEndDate stay strings. Both Parse overloads assign all fifteen properties and finish with
 * UpdateDate, whose setter caches the DateTime that GetParsedUpdateDate returns.
 */
using System;
using System.Collections;
using UnityLibs;
 
namespace Model.Master
{
	public class ParsedShopCurrency : Model.Master.Interfaces.IParsedMasterModel
	{

		string Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "shop_currency";
			}
		}

		void Interfaces.IParsedMasterModel.Parse(IModel model)
		{
			Parse((ShopCurrency)model);
		}

		public ParsedShopCurrency()
		{
		}

		/// <summary>
		/// Delegates entirely to Parse(ShopCurrency), so construction and any later re-parse share
		/// one mapping.
		/// </summary>
		public ParsedShopCurrency(ShopCurrency model)
		{
			Parse(model);
		}

		public ParsedShopCurrency(IDictionary param)
		{
			Parse(param);
		}
		public long Id { get; set; }
		public string Name { get; set; }
		public long ItemId { get; set; }
		/// <summary>
		/// Copied as text with no conversion.
		/// </summary>
		public string ProductKey { get; set; }
		public long Quantity { get; set; }
		/// <summary>
		/// A long, so it cannot hold a fractional amount. It stores whatever ToInt64 yields for the
		/// column.
		/// </summary>
		public long Price { get; set; }
		public long Tier { get; set; }
		public long DeviceType { get; set; }
		/// <summary>
		/// Stored unparsed, like DisplayEndDate. Comparing either one with the current time needs a
		/// conversion outside this class.
		/// </summary>
		public string DisplayStartDate { get; set; }
		public string DisplayEndDate { get; set; }
		public long OrderNo { get; set; }
		public string ImageId { get; set; }
		public long DeleteFlg { get; set; }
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
		public void Parse(ShopCurrency model)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			Name = model.Name;
			ItemId = ModelsUtil.ModelsHelper.ToInt64(model.ItemId);
			ProductKey = model.ProductKey;
			Quantity = ModelsUtil.ModelsHelper.ToInt64(model.Quantity);
			Price = ModelsUtil.ModelsHelper.ToInt64(model.Price);
			Tier = ModelsUtil.ModelsHelper.ToInt64(model.Tier);
			DeviceType = ModelsUtil.ModelsHelper.ToInt64(model.DeviceType);
			DisplayStartDate = model.DisplayStartDate;
			DisplayEndDate = model.DisplayEndDate;
			OrderNo = ModelsUtil.ModelsHelper.ToInt64(model.OrderNo);
			ImageId = model.ImageId;
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse(IDictionary param)
		{
			// Keys mirror the column names. Each value must be a string or null, or the cast
			// throws InvalidCastException before ToInt64 is reached.
			Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
			Name = (string)param["name"];
			ItemId = ModelsUtil.ModelsHelper.ToInt64((string)param["item_id"]);
			ProductKey = (string)param["product_key"];
			Quantity = ModelsUtil.ModelsHelper.ToInt64((string)param["quantity"]);
			Price = ModelsUtil.ModelsHelper.ToInt64((string)param["price"]);
			Tier = ModelsUtil.ModelsHelper.ToInt64((string)param["tier"]);
			DeviceType = ModelsUtil.ModelsHelper.ToInt64((string)param["device_type"]);
			DisplayStartDate = (string)param["display_start_date"];
			DisplayEndDate = (string)param["display_end_date"];
			OrderNo = ModelsUtil.ModelsHelper.ToInt64((string)param["order_no"]);
			ImageId = (string)param["image_id"];
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
	}
}
