/*
 * Reads one drain_tree_key row into typed form from either a DrainTreeKey model or a string
 * dictionary keyed by column name. Id and DeleteFlg are converted to long, while Name,
 * DrainTreeList and the dates stay strings. UpdateDate also feeds a cached DateTime returned by
 * GetParsedUpdateDate.
 */
using Model.Master.Interfaces;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class ParsedDrainTreeKey : IParsedMasterModel
	{

		public ParsedDrainTreeKey ()
		{
		}

		public ParsedDrainTreeKey (DrainTreeKey model) {
			Parse(model);
		}

		public ParsedDrainTreeKey (System.Collections.IDictionary param) {
			Parse(param);
		}

		string IParsedMasterModel.TableName { get { return "drain_tree_key"; } }

		void IParsedMasterModel.Parse (IModel model) {
			Parse((DrainTreeKey) model);
		}

		public long Id { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// Stored as the raw string; no splitting or validation happens in this class.
		/// </summary>
		public string DrainTreeList { get; set; }
		public long DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		private string updateDate_;
		public string UpdateDate {
			get { return updateDate_; }
			set {
				if (updateDate_ == value) { return; }
				updateDate_ = value;
				parsed_updateDate_ = ModelsHelper.ToDateTime(value);
			}
		}

		private System.DateTime parsed_updateDate_;
		public System.DateTime GetParsedUpdateDate() {
			return parsed_updateDate_;
		}
		public void Parse(DrainTreeKey model) {
			Id = ModelsHelper.ToInt64(model.Id);
			Name = model.Name;
			DrainTreeList = model.DrainTreeList;
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Each column lookup is cast to string, so the dictionary must hold text values, not
		/// already-converted numbers.
		/// </summary>
		public void Parse(System.Collections.IDictionary param) {
			Id = ModelsHelper.ToInt64((string) param["id"]);
			Name = (string) param["name"];
			DrainTreeList = (string) param["drain_tree_list"];
			DeleteFlg = ModelsHelper.ToInt64((string) param["delete_flg"]);
			InsertDate = (string) param["insert_date"];
			UpdateDate = (string) param["update_date"];
		}


	}
}
