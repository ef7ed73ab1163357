/*
 * Turns one achievement_reward row into typed fields. The id, achievement id, reward type, object
 * id, count and delete flag become longs through ModelsHelper.ToInt64. InsertDate stays text, and
 * UpdateDate is also cached as a DateTime. Rows arrive either from the string-typed
 * AchievementReward model or from a dictionary keyed by column name, and both paths assign the
 * same fields.
 */
namespace Model.Master
{
	using System;
	using System.Collections;
	using ModelsUtil;
	
	/// <summary>
	/// 【自動生成】
	/// achievement_reward
	/// </summary>
	public class ParsedAchievementReward : Model.Master.Interfaces.IParsedMasterModel
	{
		//==============================
		// Constructor
		//==============================
		
		public ParsedAchievementReward()
		{
		}

		public ParsedAchievementReward(AchievementReward model)
		{
			Parse(model);
		}
		
		public ParsedAchievementReward(IDictionary param)
		{
			Parse(param);
		}

		//==============================
		// Property
		//==============================
		
		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "achievement_reward"; } }
		

		/// <summary>
		/// データID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// 実績ID
		/// </summary>
		public long AchivementId { get; set; }

		/// <summary>
		/// 報酬種類
		/// </summary>
		public long Type { get; set; }

		/// <summary>
		/// 報酬対象ID
		/// </summary>
		public long ObjectId { get; set; }

		/// <summary>
		/// 報酬数
		/// </summary>
		public long Count { get; set; }

		/// <summary>
		/// 有効フラグ
		/// </summary>
		public long DeleteFlg { get; set; }

		/// <summary>
		/// 登録日時
		/// </summary>
		public string InsertDate { get; set; }

		/// <summary>
		/// 更新日時
		/// </summary>
		string updateDate_;
		/// <summary>
		/// The setter skips work when the value is unchanged, so the cached date is converted again
		/// only for new text.
		/// </summary>
		public string UpdateDate {
			get {
				return updateDate_;
			}
			set {
				if (updateDate_ != value) {
					updateDate_ = value;
					// Conversion happens at assignment time, so GetParsedUpdateDate costs nothing
					// on later reads.
					parsed_updateDate_ = ModelsHelper.ToDateTime(value);
				}
			}
		}

		System.DateTime parsed_updateDate_;
		public System.DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}

		//==============================
		// 操作メソッド
		//==============================
		public void Parse(Model.Master.AchievementReward model)
		{
			this.Id = ModelsHelper.ToInt64(model.Id);
			this.AchivementId = ModelsHelper.ToInt64(model.AchivementId);
			this.Type = ModelsHelper.ToInt64(model.Type);
			this.ObjectId = ModelsHelper.ToInt64(model.ObjectId);
			this.Count = ModelsHelper.ToInt64(model.Count);
			this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			this.UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// This overload serves generic callers. Passing any other IModel type throws
		/// InvalidCastException at the cast.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((Model.Master.AchievementReward) model); }

		public void Parse(System.Collections.IDictionary param)
		{
			// The key spelled "achivement_id" is the one read into AchivementId, so the two must
			// match the source data exactly. Non-string values throw at the cast.
			this.Id = ModelsHelper.ToInt64((string)param["id"]);
			this.AchivementId = ModelsHelper.ToInt64((string)param["achivement_id"]);
			this.Type = ModelsHelper.ToInt64((string)param["type"]);
			this.ObjectId = ModelsHelper.ToInt64((string)param["object_id"]);
			this.Count = ModelsHelper.ToInt64((string)param["count"]);
			this.DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}
	}
}
