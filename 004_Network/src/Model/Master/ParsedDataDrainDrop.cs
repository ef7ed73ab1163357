using Model.Master.Interfaces;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class ParsedDataDrainDrop : IParsedMasterModel
	{

		/// <summary>
		/// Leaves every property at its default; GetParsedUpdateDate returns default(DateTime)
		/// until UpdateDate is set to a non-null string.
		/// </summary>
		public ParsedDataDrainDrop ()
		{
		}

		public ParsedDataDrainDrop (DataDrainDrop model) {
			Parse(model);
		}

		public ParsedDataDrainDrop (System.Collections.IDictionary param) {
			Parse(param);
		}

		string IParsedMasterModel.TableName { get { return "data_drain_drop"; } }

		void IParsedMasterModel.Parse (IModel model) {
			Parse((DataDrainDrop) model);
		}

		public long Id { get; set; }
		public long DataDrainId { get; set; }
		public long Category { get; set; }
		public long Type { get; set; }
		public long ObjectId { get; set; }
		public long Count { get; set; }
		public long EnchantType { get; set; }
		public long EnchantValueType { get; set; }
		public double EnchantValue { get; set; }
		public long Weight { get; set; }
		public long DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		private string updateDate_;
		public string UpdateDate {
			get { return updateDate_; }
			set {
				// Example: parsing the same row twice assigns an equal date string the second
				// time, so ToDateTime is not called again and the cached value stays.
				if (updateDate_ == value) { return; }
				updateDate_ = value;
				parsed_updateDate_ = ModelsHelper.ToDateTime(value);
			}
		}

		private System.DateTime parsed_updateDate_;
		public System.DateTime GetParsedUpdateDate() {
			return parsed_updateDate_;
		}
		/// <summary>
		/// Properties are set one by one, so if a conversion throws midway the instance holds new
		/// values for earlier properties and old ones for the rest.
		/// </summary>
		public void Parse(DataDrainDrop model) {
			Id = ModelsHelper.ToInt64(model.Id);
			DataDrainId = ModelsHelper.ToInt64(model.DataDrainId);
			Category = ModelsHelper.ToInt64(model.Category);
			Type = ModelsHelper.ToInt64(model.Type);
			ObjectId = ModelsHelper.ToInt64(model.ObjectId);
			Count = ModelsHelper.ToInt64(model.Count);
			EnchantType = ModelsHelper.ToInt64(model.EnchantType);
			EnchantValueType = ModelsHelper.ToInt64(model.EnchantValueType);
			EnchantValue = ModelsHelper.ToDouble(model.EnchantValue);
			Weight = ModelsHelper.ToInt64(model.Weight);
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Keys are the snake_case column names; a value that is not a string, such as a boxed
		/// long, makes its cast throw InvalidCastException.
		/// </summary>
		public void Parse(System.Collections.IDictionary param) {
			Id = ModelsHelper.ToInt64((string) param["id"]);
			DataDrainId = ModelsHelper.ToInt64((string) param["data_drain_id"]);
			Category = ModelsHelper.ToInt64((string) param["category"]);
			Type = ModelsHelper.ToInt64((string) param["type"]);
			ObjectId = ModelsHelper.ToInt64((string) param["object_id"]);
			Count = ModelsHelper.ToInt64((string) param["count"]);
			EnchantType = ModelsHelper.ToInt64((string) param["enchant_type"]);
			EnchantValueType = ModelsHelper.ToInt64((string) param["enchant_value_type"]);
			EnchantValue = ModelsHelper.ToDouble((string) param["enchant_value"]);
			Weight = ModelsHelper.ToInt64((string) param["weight"]);
			DeleteFlg = ModelsHelper.ToInt64((string) param["delete_flg"]);
			InsertDate = (string) param["insert_date"];
			UpdateDate = (string) param["update_date"];
		}


	}
}
