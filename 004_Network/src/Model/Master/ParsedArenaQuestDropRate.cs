namespace Model.Master
{
	using System;
	using System.Collections;
	using ModelsUtil;
	
	/// <summary>
	/// 【自動生成】
	/// arena_quest_drop_rate
	/// </summary>
	public class ParsedArenaQuestDropRate : Model.Master.Interfaces.IParsedMasterModel
	{
		//==============================
		// Constructor
		//==============================
		
		public ParsedArenaQuestDropRate()
		{
		}

		public ParsedArenaQuestDropRate(ArenaQuestDropRate model)
		{
			Parse(model);
		}
		
		public ParsedArenaQuestDropRate(IDictionary param)
		{
			Parse(param);
		}

		//==============================
		// Property
		//==============================
		
		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "arena_quest_drop_rate"; } }
		

		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// 使用するアリーナクエストマスタのArenaQuestパーティアソシエーションId
		/// </summary>
		public long ArenaQuestId { get; set; }

		/// <summary>
		/// 確率の変化が起こる初期レベルと確率
		/// </summary>
		public long Level { get; set; }

		/// <summary>
		/// ドロップ確率
		/// </summary>
		public double DropRate { get; set; }

		/// <summary>
		/// delete_flg
		/// </summary>
		public long DeleteFlg { get; set; }

		/// <summary>
		/// insert_date
		/// </summary>
		public string InsertDate { get; set; }

		/// <summary>
		/// update_date
		/// </summary>
		string updateDate_;
		/// <summary>
		/// Assigning the same text again is skipped, so the cached date is not converted a second
		/// time.
		/// </summary>
		public string UpdateDate {
			get {
				return updateDate_;
			}
			set {
				if (updateDate_ != value) {
					updateDate_ = value;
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
		public void Parse(Model.Master.ArenaQuestDropRate model)
		{
			this.Id = ModelsHelper.ToInt64(model.Id);
			this.ArenaQuestId = ModelsHelper.ToInt64(model.ArenaQuestId);
			this.Level = ModelsHelper.ToInt64(model.Level);
			this.DropRate = ModelsHelper.ToDouble(model.DropRate);
			this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			this.UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// The explicit interface form casts to ArenaQuestDropRate, so a different model type
		/// throws InvalidCastException.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((Model.Master.ArenaQuestDropRate) model); }

		public void Parse(System.Collections.IDictionary param)
		{
			this.Id = ModelsHelper.ToInt64((string)param["id"]);
			this.ArenaQuestId = ModelsHelper.ToInt64((string)param["arena_quest_id"]);
			this.Level = ModelsHelper.ToInt64((string)param["level"]);
			// The raw value must be a string, because a boxed double here throws at the cast
			// instead of being converted.
			this.DropRate = ModelsHelper.ToDouble((string)param["drop_rate"]);
			this.DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}
	}
}
