/*
 * Holds a typed arena_quest_party row: one opposing party member for an arena quest. It records
 * the character form, the level and five combat stats, plus weapon and armor ids for four slots.
 * Each of these, along with the id and the delete flag, is converted to long. Only InsertDate and
 * UpdateDate stay text, and UpdateDate additionally caches a DateTime. The model-based and
 * dictionary-based Parse overloads assign the same fields in the same order, and the constructors
 * delegate to them.
 */
namespace Model.Master
{
	using System;
	using System.Collections;
	using ModelsUtil;
	
	/// <summary>
	/// 【自動生成】
	/// arena_quest_party
	/// </summary>
	public class ParsedArenaQuestParty : Model.Master.Interfaces.IParsedMasterModel
	{
		//==============================
		// Constructor
		//==============================
		
		public ParsedArenaQuestParty()
		{
		}

		/// <summary>
		/// The instance is fully populated by the time this constructor returns, because Parse sets
		/// every field.
		/// </summary>
		public ParsedArenaQuestParty(ArenaQuestParty model)
		{
			Parse(model);
		}
		
		public ParsedArenaQuestParty(IDictionary param)
		{
			Parse(param);
		}

		//==============================
		// Property
		//==============================
		
		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "arena_quest_party"; } }
		

		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// 使用するアリーナクエストマスタのアソシエーションID
		/// </summary>
		public long ArenaQuestId { get; set; }

		/// <summary>
		/// キャラクター
		/// </summary>
		public long CharacterFormId { get; set; }

		/// <summary>
		/// Lv
		/// </summary>
		public long Level { get; set; }

		/// <summary>
		/// HP
		/// </summary>
		public long Hp { get; set; }

		/// <summary>
		/// ATK
		/// </summary>
		public long Atk { get; set; }

		/// <summary>
		/// DEF
		/// </summary>
		public long Def { get; set; }

		/// <summary>
		/// MDEF
		/// </summary>
		public long Mdef { get; set; }

		/// <summary>
		/// Speed
		/// </summary>
		public long Speed { get; set; }

		/// <summary>
		/// WeaponID
		/// </summary>
		public long WeaponId { get; set; }

		/// <summary>
		/// 防具ID
		/// </summary>
		public long TopArmorId { get; set; }

		/// <summary>
		/// 防具ID
		/// </summary>
		public long BottomArmorId { get; set; }

		/// <summary>
		/// 防具ID
		/// </summary>
		public long HeadArmorId { get; set; }

		/// <summary>
		/// 防具ID ※背中の防具は、Vitaminsでは使用しない。
		/// </summary>
		public long BackArmorId { get; set; }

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
		/// Reads return the stored text. The setter below keeps the parsed copy consistent with it.
		/// </summary>
		public string UpdateDate {
			get {
				return updateDate_;
			}
			set {
				// The cache is refreshed only on a change. A first assignment of null equals the
				// initial null, so the cached date stays at default(DateTime).
				if (updateDate_ != value) {
					updateDate_ = value;
					parsed_updateDate_ = ModelsHelper.ToDateTime(value);
				}
			}
		}

		/// <summary>
		/// Written only by the UpdateDate setter, and read by GetParsedUpdateDate.
		/// </summary>
		System.DateTime parsed_updateDate_;
		public System.DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}

		//==============================
		// 操作メソッド
		//==============================
		public void Parse(Model.Master.ArenaQuestParty model)
		{
			this.Id = ModelsHelper.ToInt64(model.Id);
			this.ArenaQuestId = ModelsHelper.ToInt64(model.ArenaQuestId);
			this.CharacterFormId = ModelsHelper.ToInt64(model.CharacterFormId);
			this.Level = ModelsHelper.ToInt64(model.Level);
			// The stats are converted one by one. Adding a stat means adding a property and a line
			// in both Parse overloads.
			this.Hp = ModelsHelper.ToInt64(model.Hp);
			this.Atk = ModelsHelper.ToInt64(model.Atk);
			this.Def = ModelsHelper.ToInt64(model.Def);
			this.Mdef = ModelsHelper.ToInt64(model.Mdef);
			this.Speed = ModelsHelper.ToInt64(model.Speed);
			this.WeaponId = ModelsHelper.ToInt64(model.WeaponId);
			this.TopArmorId = ModelsHelper.ToInt64(model.TopArmorId);
			this.BottomArmorId = ModelsHelper.ToInt64(model.BottomArmorId);
			this.HeadArmorId = ModelsHelper.ToInt64(model.HeadArmorId);
			this.BackArmorId = ModelsHelper.ToInt64(model.BackArmorId);
			this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			this.UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// A wrong model type throws InvalidCastException at the cast. A null model passes the cast
		/// and then throws NullReferenceException in Parse.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((Model.Master.ArenaQuestParty) model); }

		public void Parse(System.Collections.IDictionary param)
		{
			// Keys must match the column names exactly. Every value is cast to string first, so a
			// non-string value throws InvalidCastException.
			this.Id = ModelsHelper.ToInt64((string)param["id"]);
			this.ArenaQuestId = ModelsHelper.ToInt64((string)param["arena_quest_id"]);
			this.CharacterFormId = ModelsHelper.ToInt64((string)param["character_form_id"]);
			this.Level = ModelsHelper.ToInt64((string)param["level"]);
			this.Hp = ModelsHelper.ToInt64((string)param["hp"]);
			this.Atk = ModelsHelper.ToInt64((string)param["atk"]);
			this.Def = ModelsHelper.ToInt64((string)param["def"]);
			this.Mdef = ModelsHelper.ToInt64((string)param["mdef"]);
			this.Speed = ModelsHelper.ToInt64((string)param["speed"]);
			this.WeaponId = ModelsHelper.ToInt64((string)param["weapon_id"]);
			this.TopArmorId = ModelsHelper.ToInt64((string)param["top_armor_id"]);
			this.BottomArmorId = ModelsHelper.ToInt64((string)param["bottom_armor_id"]);
			this.HeadArmorId = ModelsHelper.ToInt64((string)param["head_armor_id"]);
			this.BackArmorId = ModelsHelper.ToInt64((string)param["back_armor_id"]);
			this.DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}
	}
}
