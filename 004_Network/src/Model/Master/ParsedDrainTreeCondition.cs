/*
 * Converts one drain_tree_condition row, given as a DrainTreeCondition model or a dictionary of
 * strings keyed by column name, into long ids, counts and flags plus raw date strings. The update
 * date is also cached as a DateTime whenever its string changes. The explicit interface members
 * expose the table name and an untyped Parse entry point.
 */
using Model.Master.Interfaces;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class ParsedDrainTreeCondition : IParsedMasterModel
	{

		public ParsedDrainTreeCondition ()
		{
		}

		public ParsedDrainTreeCondition (DrainTreeCondition model) {
			Parse(model);
		}

		public ParsedDrainTreeCondition (System.Collections.IDictionary param) {
			Parse(param);
		}

		string IParsedMasterModel.TableName { get { return "drain_tree_condition"; } }

		/// <summary>
		/// Casting an unrelated IModel throws InvalidCastException before any property changes.
		/// </summary>
		void IParsedMasterModel.Parse (IModel model) {
			Parse((DrainTreeCondition) model);
		}

		public long Id { get; set; }
		public long DrainTreeId { get; set; }
		public long Type { get; set; }
		public long ObjectId { get; set; }
		public long Count { get; set; }
		public long DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		private string updateDate_;
		public string UpdateDate {
			get { return updateDate_; }
			set {
				if (updateDate_ == value) { return; }
				updateDate_ = value;
				// Runs only for a new, different string, so after the first non-null assignment
				// parsed_updateDate_ matches the last distinct value passed in.
				parsed_updateDate_ = ModelsHelper.ToDateTime(value);
			}
		}

		private System.DateTime parsed_updateDate_;
		public System.DateTime GetParsedUpdateDate() {
			return parsed_updateDate_;
		}
		public void Parse(DrainTreeCondition model) {
			Id = ModelsHelper.ToInt64(model.Id);
			DrainTreeId = ModelsHelper.ToInt64(model.DrainTreeId);
			Type = ModelsHelper.ToInt64(model.Type);
			ObjectId = ModelsHelper.ToInt64(model.ObjectId);
			Count = ModelsHelper.ToInt64(model.Count);
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// A non-string value under any key throws InvalidCastException at its cast, after earlier
		/// properties have already been replaced.
		/// </summary>
		public void Parse(System.Collections.IDictionary param) {
			Id = ModelsHelper.ToInt64((string) param["id"]);
			DrainTreeId = ModelsHelper.ToInt64((string) param["drain_tree_id"]);
			Type = ModelsHelper.ToInt64((string) param["type"]);
			ObjectId = ModelsHelper.ToInt64((string) param["object_id"]);
			Count = ModelsHelper.ToInt64((string) param["count"]);
			DeleteFlg = ModelsHelper.ToInt64((string) param["delete_flg"]);
			InsertDate = (string) param["insert_date"];
			UpdateDate = (string) param["update_date"];
		}


	}
}
