/*
 * Turns one row of the data_drain master table into typed values, taking it either from a
 * DataDrain model or from a dictionary of strings keyed by column name. Both routes convert
 * numeric columns through ModelsHelper and keep text and insert dates as strings. The update date
 * is additionally held as a DateTime. Code that only knows the interface reaches the typed route
 * through the explicit IParsedMasterModel members.
 */
using Model.Master.Interfaces;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class ParsedDataDrain : IParsedMasterModel
	{

		public ParsedDataDrain ()
		{
		}

		public ParsedDataDrain (DataDrain model) {
			// Fills every property at once; a null model throws NullReferenceException on the
			// first member read.
			Parse(model);
		}

		public ParsedDataDrain (System.Collections.IDictionary param) {
			Parse(param);
		}

		string IParsedMasterModel.TableName { get { return "data_drain"; } }

		/// <summary>
		/// The cast throws InvalidCastException when a model of another type is passed, so each
		/// model must go to its matching parsed class.
		/// </summary>
		void IParsedMasterModel.Parse (IModel model) {
			Parse((DataDrain) model);
		}

		public long Id { get; set; }
		public string Name { get; set; }
		public string Caption { get; set; }
		public long EnchantType { get; set; }
		public long EnchantValueType { get; set; }
		public double EnchantValue { get; set; }
		public long DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		private string updateDate_;
		public string UpdateDate {
			get { return updateDate_; }
			set {
				if (updateDate_ == value) { return; }
				updateDate_ = value;
				// Skipped when the incoming string equals the stored one, so a fresh instance
				// given a null date keeps parsed_updateDate_ at default(DateTime), which is
				// DateTime.MinValue.
				parsed_updateDate_ = ModelsHelper.ToDateTime(value);
			}
		}

		private System.DateTime parsed_updateDate_;
		public System.DateTime GetParsedUpdateDate() {
			return parsed_updateDate_;
		}
		public void Parse(DataDrain model) {
			Id = ModelsHelper.ToInt64(model.Id);
			Name = model.Name;
			Caption = model.Caption;
			EnchantType = ModelsHelper.ToInt64(model.EnchantType);
			EnchantValueType = ModelsHelper.ToInt64(model.EnchantValueType);
			EnchantValue = ModelsHelper.ToDouble(model.EnchantValue);
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Every value is cast to string before conversion, so a column stored as a boxed number
		/// instead of text throws InvalidCastException.
		/// </summary>
		public void Parse(System.Collections.IDictionary param) {
			Id = ModelsHelper.ToInt64((string) param["id"]);
			Name = (string) param["name"];
			Caption = (string) param["caption"];
			EnchantType = ModelsHelper.ToInt64((string) param["enchant_type"]);
			EnchantValueType = ModelsHelper.ToInt64((string) param["enchant_value_type"]);
			EnchantValue = ModelsHelper.ToDouble((string) param["enchant_value"]);
			DeleteFlg = ModelsHelper.ToInt64((string) param["delete_flg"]);
			InsertDate = (string) param["insert_date"];
			UpdateDate = (string) param["update_date"];
		}


	}
}
