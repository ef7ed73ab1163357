using Model.Master.Interfaces;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class ParsedEnemyAction : IParsedMasterModel
	{

		public ParsedEnemyAction ()
		{
		}

		public ParsedEnemyAction (EnemyAction model) {
			Parse(model);
		}

		public ParsedEnemyAction (System.Collections.IDictionary param) {
			Parse(param);
		}

		string IParsedMasterModel.TableName { get { return "enemy_action"; } }

		/// <summary>
		/// The cast admits only EnemyAction; other IModel types throw InvalidCastException.
		/// </summary>
		void IParsedMasterModel.Parse (IModel model) {
			Parse((EnemyAction) model);
		}

		public long Id { get; set; }
		public string ScriptCode { get; set; }
		public long SkillId { get; set; }
		public long SkillCoolTurn { get; set; }
		public double WaitTime { get; set; }
		public long Weight { get; set; }
		public long RestHp { get; set; }
		public long DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		private string updateDate_;
		public string UpdateDate {
			get { return updateDate_; }
			set {
				// Equal strings return early, so repeated parses of one row skip ToDateTime, and a
				// null date on a fresh instance leaves the cache at DateTime.MinValue.
				if (updateDate_ == value) { return; }
				updateDate_ = value;
				parsed_updateDate_ = ModelsHelper.ToDateTime(value);
			}
		}

		private System.DateTime parsed_updateDate_;
		public System.DateTime GetParsedUpdateDate() {
			return parsed_updateDate_;
		}
		public void Parse(EnemyAction model) {
			Id = ModelsHelper.ToInt64(model.Id);
			ScriptCode = model.ScriptCode;
			SkillId = ModelsHelper.ToInt64(model.SkillId);
			SkillCoolTurn = ModelsHelper.ToInt64(model.SkillCoolTurn);
			WaitTime = ModelsHelper.ToDouble(model.WaitTime);
			Weight = ModelsHelper.ToInt64(model.Weight);
			RestHp = ModelsHelper.ToInt64(model.RestHp);
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// All values are cast to string before conversion; a non-string entry throws after earlier
		/// properties were already set.
		/// </summary>
		public void Parse(System.Collections.IDictionary param) {
			Id = ModelsHelper.ToInt64((string) param["id"]);
			ScriptCode = (string) param["script_code"];
			SkillId = ModelsHelper.ToInt64((string) param["skill_id"]);
			SkillCoolTurn = ModelsHelper.ToInt64((string) param["skill_cool_turn"]);
			WaitTime = ModelsHelper.ToDouble((string) param["wait_time"]);
			Weight = ModelsHelper.ToInt64((string) param["weight"]);
			RestHp = ModelsHelper.ToInt64((string) param["rest_hp"]);
			DeleteFlg = ModelsHelper.ToInt64((string) param["delete_flg"]);
			InsertDate = (string) param["insert_date"];
			UpdateDate = (string) param["update_date"];
		}


	}
}
