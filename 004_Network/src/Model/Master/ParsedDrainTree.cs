/*
 * Holds one row of drain_tree as typed values, filled from a DrainTree model or from a string
 * dictionary keyed by column name. Most columns become long through ModelsHelper.ToInt64.
 * PrevDrainTreeList and DrainTreeKeyList stay raw strings that nothing here splits or checks. The
 * update date string is stored next to a DateTime that is parsed when the string changes. Callers
 * holding only the IParsedMasterModel interface get the table name and reach the typed Parse
 * through its explicit members.
 */
using Model.Master.Interfaces;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class ParsedDrainTree : IParsedMasterModel
	{

		/// <summary>
		/// An empty record for callers that fill properties themselves; nothing is converted until
		/// Parse or a setter is called.
		/// </summary>
		public ParsedDrainTree ()
		{
		}

		public ParsedDrainTree (DrainTree model) {
			Parse(model);
		}

		public ParsedDrainTree (System.Collections.IDictionary param) {
			Parse(param);
		}

		string IParsedMasterModel.TableName { get { return "drain_tree"; } }

		/// <summary>
		/// A model of another class fails the cast with InvalidCastException; a null model passes
		/// the cast and then fails on the first member read.
		/// </summary>
		void IParsedMasterModel.Parse (IModel model) {
			Parse((DrainTree) model);
		}

		public long Id { get; set; }
		public long DataDrainId { get; set; }
		public long SequenceNo { get; set; }
		public long NodeType { get; set; }
		public long OpenDrainPoint { get; set; }
		/// <summary>
		/// Kept exactly as received, so any list format is left for the consumer to interpret.
		/// </summary>
		public string PrevDrainTreeList { get; set; }
		public long ParentDrainTreeId { get; set; }
		public long RelativePositionV { get; set; }
		public long RelativePositionH { get; set; }
		public long Distance { get; set; }
		public string DrainTreeKeyList { get; set; }
		public long DisplayLevel { get; set; }
		public long BuildDataDrainId { get; set; }
		public long BuildDataDrainValue { get; set; }
		public long ParameterType { get; set; }
		public long ParameterValue { get; set; }
		public long SkillId { get; set; }
		public long DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		/// <summary>
		/// Backing string for UpdateDate; the setter compares against it by value to decide whether
		/// to re-parse.
		/// </summary>
		private string updateDate_;
		public string UpdateDate {
			get { return updateDate_; }
			set {
				// String equality is by value, so reassigning an identical date skips ToDateTime;
				// assigning null to a fresh instance also returns here, leaving parsed_updateDate_
				// at DateTime.MinValue.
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
		/// Every property is overwritten, so an instance can be refilled from another row without
		/// stale values, provided no conversion throws partway.
		/// </summary>
		public void Parse(DrainTree model) {
			Id = ModelsHelper.ToInt64(model.Id);
			DataDrainId = ModelsHelper.ToInt64(model.DataDrainId);
			SequenceNo = ModelsHelper.ToInt64(model.SequenceNo);
			NodeType = ModelsHelper.ToInt64(model.NodeType);
			OpenDrainPoint = ModelsHelper.ToInt64(model.OpenDrainPoint);
			PrevDrainTreeList = model.PrevDrainTreeList;
			ParentDrainTreeId = ModelsHelper.ToInt64(model.ParentDrainTreeId);
			RelativePositionV = ModelsHelper.ToInt64(model.RelativePositionV);
			RelativePositionH = ModelsHelper.ToInt64(model.RelativePositionH);
			Distance = ModelsHelper.ToInt64(model.Distance);
			DrainTreeKeyList = model.DrainTreeKeyList;
			DisplayLevel = ModelsHelper.ToInt64(model.DisplayLevel);
			BuildDataDrainId = ModelsHelper.ToInt64(model.BuildDataDrainId);
			BuildDataDrainValue = ModelsHelper.ToInt64(model.BuildDataDrainValue);
			ParameterType = ModelsHelper.ToInt64(model.ParameterType);
			ParameterValue = ModelsHelper.ToInt64(model.ParameterValue);
			SkillId = ModelsHelper.ToInt64(model.SkillId);
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Each lookup is cast to string, so every column named below must hold a string or null
		/// for the whole row to parse.
		/// </summary>
		public void Parse(System.Collections.IDictionary param) {
			Id = ModelsHelper.ToInt64((string) param["id"]);
			DataDrainId = ModelsHelper.ToInt64((string) param["data_drain_id"]);
			SequenceNo = ModelsHelper.ToInt64((string) param["sequence_no"]);
			NodeType = ModelsHelper.ToInt64((string) param["node_type"]);
			OpenDrainPoint = ModelsHelper.ToInt64((string) param["open_drain_point"]);
			PrevDrainTreeList = (string) param["prev_drain_tree_list"];
			ParentDrainTreeId = ModelsHelper.ToInt64((string) param["parent_drain_tree_id"]);
			RelativePositionV = ModelsHelper.ToInt64((string) param["relative_position_v"]);
			RelativePositionH = ModelsHelper.ToInt64((string) param["relative_position_h"]);
			Distance = ModelsHelper.ToInt64((string) param["distance"]);
			DrainTreeKeyList = (string) param["drain_tree_key_list"];
			DisplayLevel = ModelsHelper.ToInt64((string) param["display_level"]);
			BuildDataDrainId = ModelsHelper.ToInt64((string) param["build_data_drain_id"]);
			BuildDataDrainValue = ModelsHelper.ToInt64((string) param["build_data_drain_value"]);
			ParameterType = ModelsHelper.ToInt64((string) param["parameter_type"]);
			ParameterValue = ModelsHelper.ToInt64((string) param["parameter_value"]);
			SkillId = ModelsHelper.ToInt64((string) param["skill_id"]);
			DeleteFlg = ModelsHelper.ToInt64((string) param["delete_flg"]);
			InsertDate = (string) param["insert_date"];
			UpdateDate = (string) param["update_date"];
		}


	}
}
