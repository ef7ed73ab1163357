/*
 * Turns an enemy_condition row, given as an EnemyCondition model or a string dictionary keyed by
 * column name, into a long Id and DeleteFlg, a raw ScriptCode string and date strings. Setting
 * UpdateDate also caches a parsed DateTime.
 */
using Model.Master.Interfaces;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class ParsedEnemyCondition : IParsedMasterModel
	{

		public ParsedEnemyCondition ()
		{
		}

		public ParsedEnemyCondition (EnemyCondition model) {
			Parse(model);
		}

		public ParsedEnemyCondition (System.Collections.IDictionary param) {
			Parse(param);
		}

		string IParsedMasterModel.TableName { get { return "enemy_condition"; } }

		/// <summary>
		/// Passing any IModel other than EnemyCondition throws InvalidCastException at this cast.
		/// </summary>
		void IParsedMasterModel.Parse (IModel model) {
			Parse((EnemyCondition) model);
		}

		public long Id { get; set; }
		public string ScriptCode { get; set; }
		public long DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		private string updateDate_;
		public string UpdateDate {
			get { return updateDate_; }
			set {
				// Skips ToDateTime when the string is unchanged, including null on a fresh
				// instance, which keeps the cached value at DateTime.MinValue.
				if (updateDate_ == value) { return; }
				updateDate_ = value;
				parsed_updateDate_ = ModelsHelper.ToDateTime(value);
			}
		}

		private System.DateTime parsed_updateDate_;
		public System.DateTime GetParsedUpdateDate() {
			return parsed_updateDate_;
		}
		public void Parse(EnemyCondition model) {
			Id = ModelsHelper.ToInt64(model.Id);
			ScriptCode = model.ScriptCode;
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Every key must hold a string; a boxed non-string value throws InvalidCastException.
		/// </summary>
		public void Parse(System.Collections.IDictionary param) {
			Id = ModelsHelper.ToInt64((string) param["id"]);
			ScriptCode = (string) param["script_code"];
			DeleteFlg = ModelsHelper.ToInt64((string) param["delete_flg"]);
			InsertDate = (string) param["insert_date"];
			UpdateDate = (string) param["update_date"];
		}


	}
}
