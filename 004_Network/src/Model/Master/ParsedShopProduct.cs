/*
 * Turns one shop_product master row, from a ShopProduct model or a string-keyed dictionary, into
 * typed properties for names, grouping, prices, limits and periods. Both Parse overloads write the
 * same twenty-one properties. Integers such as GroupNo, Price, DiscountPrice and LimitCount go
 * through ModelsHelper.ToInt64. Text such as Caption, Url and the four period dates is copied
 * unchanged. Only UpdateDate becomes a DateTime, cached by its setter and read through
 * GetParsedUpdateDate.
 */
using System;
using System.Collections;
using UnityLibs;
 
namespace Model.Master
{
	public class ParsedShopProduct : Model.Master.Interfaces.IParsedMasterModel
	{

		string Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "shop_product";
			}
		}

		void Interfaces.IParsedMasterModel.Parse(IModel model)
		{
			Parse((ShopProduct)model);
		}

		public ParsedShopProduct()
		{
		}

		public ParsedShopProduct(ShopProduct model)
		{
			Parse(model);
		}

		public ParsedShopProduct(IDictionary param)
		{
			Parse(param);
		}
		public long Id { get; set; }
		public string Name { get; set; }
		public string Caption { get; set; }
		public long GroupNo { get; set; }
		/// <summary>
		/// Separate from OrderNo. Both are plain integers, and this class does no sorting by
		/// either.
		/// </summary>
		public long GroupOrderNo { get; set; }
		public long Type { get; set; }
		public long ObjectId { get; set; }
		public long Count { get; set; }
		public long Price { get; set; }
		/// <summary>
		/// Held alongside Price, not in place of it. Nothing here checks the discount dates, so
		/// choosing which price applies is left to the code that reads them.
		/// </summary>
		public long DiscountPrice { get; set; }
		/// <summary>
		/// Stored as given. This class gives no special meaning to 0 or any other value.
		/// </summary>
		public long LimitCount { get; set; }
		public string ImageId { get; set; }
		public string Url { get; set; }
		public string DisplayStartDate { get; set; }
		public string DisplayEndDate { get; set; }
		/// <summary>
		/// DiscountStartDate and DiscountEndDate are raw strings. Only UpdateDate has a parsed
		/// form.
		/// </summary>
		public string DiscountStartDate { get; set; }
		public string DiscountEndDate { get; set; }
		public long OrderNo { get; set; }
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
				// Skips repeated ToDateTime calls when Parse runs again with an unchanged update
				// date, so loading the same row twice converts only once.
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}
		private string updateDate_ = null;
		/// <summary>
		/// Written only by the UpdateDate setter and read only through GetParsedUpdateDate.
		/// </summary>
		private DateTime parsed_updateDate_ = default(DateTime);
		public DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}
		public void Parse(ShopProduct model)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			Name = model.Name;
			Caption = model.Caption;
			GroupNo = ModelsUtil.ModelsHelper.ToInt64(model.GroupNo);
			GroupOrderNo = ModelsUtil.ModelsHelper.ToInt64(model.GroupOrderNo);
			Type = ModelsUtil.ModelsHelper.ToInt64(model.Type);
			ObjectId = ModelsUtil.ModelsHelper.ToInt64(model.ObjectId);
			Count = ModelsUtil.ModelsHelper.ToInt64(model.Count);
			Price = ModelsUtil.ModelsHelper.ToInt64(model.Price);
			DiscountPrice = ModelsUtil.ModelsHelper.ToInt64(model.DiscountPrice);
			LimitCount = ModelsUtil.ModelsHelper.ToInt64(model.LimitCount);
			ImageId = model.ImageId;
			Url = model.Url;
			DisplayStartDate = model.DisplayStartDate;
			DisplayEndDate = model.DisplayEndDate;
			DiscountStartDate = model.DiscountStartDate;
			DiscountEndDate = model.DiscountEndDate;
			OrderNo = ModelsUtil.ModelsHelper.ToInt64(model.OrderNo);
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse(IDictionary param)
		{
			// Every value is cast to string first, so a non-string value such as a boxed long
			// throws InvalidCastException. Null passes the cast unchanged.
			Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
			Name = (string)param["name"];
			Caption = (string)param["caption"];
			GroupNo = ModelsUtil.ModelsHelper.ToInt64((string)param["group_no"]);
			GroupOrderNo = ModelsUtil.ModelsHelper.ToInt64((string)param["group_order_no"]);
			Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
			ObjectId = ModelsUtil.ModelsHelper.ToInt64((string)param["object_id"]);
			Count = ModelsUtil.ModelsHelper.ToInt64((string)param["count"]);
			Price = ModelsUtil.ModelsHelper.ToInt64((string)param["price"]);
			DiscountPrice = ModelsUtil.ModelsHelper.ToInt64((string)param["discount_price"]);
			LimitCount = ModelsUtil.ModelsHelper.ToInt64((string)param["limit_count"]);
			ImageId = (string)param["image_id"];
			Url = (string)param["url"];
			DisplayStartDate = (string)param["display_start_date"];
			DisplayEndDate = (string)param["display_end_date"];
			DiscountStartDate = (string)param["discount_start_date"];
			DiscountEndDate = (string)param["discount_end_date"];
			OrderNo = ModelsUtil.ModelsHelper.ToInt64((string)param["order_no"]);
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
	}
}
