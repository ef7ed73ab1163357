/*
 * Gives one enemy master row typed fields, filled either from an Enemy model or from a dictionary
 * of strings keyed by snake_case column name. The two Parse overloads walk the columns in the same
 * order. Numeric columns go through ModelsHelper.ToInt64, while IconImageId, ModelId, MaterialId
 * and CtrId are copied unchanged as strings. The UpdateDate setter caches a parsed DateTime that
 * GetParsedUpdateDate returns, while InsertDate stays a plain string. The explicit interface
 * members report the table name "enemy" and accept an untyped model.
 */
using Model.Master.Interfaces;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class ParsedEnemy : IParsedMasterModel
	{

		/// <summary>
		/// Constructs an empty enemy; numeric fields stay 0 and strings null until Parse runs.
		/// </summary>
		public ParsedEnemy ()
		{
		}

		public ParsedEnemy (Enemy model) {
			Parse(model);
		}

		public ParsedEnemy (System.Collections.IDictionary param) {
			Parse(param);
		}

		string IParsedMasterModel.TableName { get { return "enemy"; } }

		/// <summary>
		/// Only an Enemy passes the cast; any other IModel throws InvalidCastException.
		/// </summary>
		void IParsedMasterModel.Parse (IModel model) {
			Parse((Enemy) model);
		}

		public long Id { get; set; }
		public long BookNo { get; set; }
		public long GroupNo { get; set; }
		public string Name { get; set; }
		public string Caption { get; set; }
		/// <summary>
		/// These ids are stored as plain longs; nothing here resolves them against other tables.
		/// </summary>
		public long EnemyCategoryId { get; set; }
		public long JobId { get; set; }
		public long AttributeId { get; set; }
		/// <summary>
		/// Hp and MaxHp, like the other stat pairs below, are converted independently; nothing here
		/// checks that a value stays at or below its Max counterpart.
		/// </summary>
		public long Hp { get; set; }
		public long MaxHp { get; set; }
		public long Atk { get; set; }
		public long MaxAtk { get; set; }
		public long Def { get; set; }
		public long MaxDef { get; set; }
		public long Mdef { get; set; }
		public long MaxMdef { get; set; }
		public long Speed { get; set; }
		public long MaxSpeed { get; set; }
		public long EnemyExpGroupNo { get; set; }
		public long MaxLevel { get; set; }
		public long Exp { get; set; }
		public long Size { get; set; }
		public long Type { get; set; }
		public long ActiveTime { get; set; }
		public long ResistGroupId { get; set; }
		public long PatternGroupNo { get; set; }
		public long AttackType { get; set; }
		public long RangeType { get; set; }
		/// <summary>
		/// These identifiers are kept as text, not numbers, so leading zeros or non-digit
		/// characters survive unchanged.
		/// </summary>
		public string IconImageId { get; set; }
		public string ModelId { get; set; }
		public string MaterialId { get; set; }
		public string CtrId { get; set; }
		public long DeleteFlg { get; set; }
		/// <summary>
		/// No DateTime is cached for InsertDate; only UpdateDate is parsed.
		/// </summary>
		public string InsertDate { get; set; }
		private string updateDate_;
		public string UpdateDate {
			get { return updateDate_; }
			set {
				// Unchanged strings return early; on a fresh instance a null date also returns
				// here, so GetParsedUpdateDate yields DateTime.MinValue.
				if (updateDate_ == value) { return; }
				updateDate_ = value;
				parsed_updateDate_ = ModelsHelper.ToDateTime(value);
			}
		}

		/// <summary>
		/// Written only inside the UpdateDate setter, so it stays in step with the last distinct
		/// date string.
		/// </summary>
		private System.DateTime parsed_updateDate_;
		public System.DateTime GetParsedUpdateDate() {
			return parsed_updateDate_;
		}
		/// <summary>
		/// Overwrites every property from the model; an exception from any conversion leaves the
		/// earlier properties already replaced and the later ones from the previous row.
		/// </summary>
		public void Parse(Enemy model) {
			Id = ModelsHelper.ToInt64(model.Id);
			BookNo = ModelsHelper.ToInt64(model.BookNo);
			GroupNo = ModelsHelper.ToInt64(model.GroupNo);
			Name = model.Name;
			Caption = model.Caption;
			EnemyCategoryId = ModelsHelper.ToInt64(model.EnemyCategoryId);
			JobId = ModelsHelper.ToInt64(model.JobId);
			AttributeId = ModelsHelper.ToInt64(model.AttributeId);
			Hp = ModelsHelper.ToInt64(model.Hp);
			MaxHp = ModelsHelper.ToInt64(model.MaxHp);
			Atk = ModelsHelper.ToInt64(model.Atk);
			MaxAtk = ModelsHelper.ToInt64(model.MaxAtk);
			Def = ModelsHelper.ToInt64(model.Def);
			MaxDef = ModelsHelper.ToInt64(model.MaxDef);
			Mdef = ModelsHelper.ToInt64(model.Mdef);
			MaxMdef = ModelsHelper.ToInt64(model.MaxMdef);
			Speed = ModelsHelper.ToInt64(model.Speed);
			MaxSpeed = ModelsHelper.ToInt64(model.MaxSpeed);
			EnemyExpGroupNo = ModelsHelper.ToInt64(model.EnemyExpGroupNo);
			MaxLevel = ModelsHelper.ToInt64(model.MaxLevel);
			Exp = ModelsHelper.ToInt64(model.Exp);
			Size = ModelsHelper.ToInt64(model.Size);
			Type = ModelsHelper.ToInt64(model.Type);
			ActiveTime = ModelsHelper.ToInt64(model.ActiveTime);
			ResistGroupId = ModelsHelper.ToInt64(model.ResistGroupId);
			PatternGroupNo = ModelsHelper.ToInt64(model.PatternGroupNo);
			AttackType = ModelsHelper.ToInt64(model.AttackType);
			RangeType = ModelsHelper.ToInt64(model.RangeType);
			IconImageId = model.IconImageId;
			ModelId = model.ModelId;
			MaterialId = model.MaterialId;
			CtrId = model.CtrId;
			DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Keys must match the snake_case names below exactly; a value stored as a boxed number
		/// rather than a string throws InvalidCastException at its cast.
		/// </summary>
		public void Parse(System.Collections.IDictionary param) {
			Id = ModelsHelper.ToInt64((string) param["id"]);
			BookNo = ModelsHelper.ToInt64((string) param["book_no"]);
			GroupNo = ModelsHelper.ToInt64((string) param["group_no"]);
			Name = (string) param["name"];
			Caption = (string) param["caption"];
			EnemyCategoryId = ModelsHelper.ToInt64((string) param["enemy_category_id"]);
			JobId = ModelsHelper.ToInt64((string) param["job_id"]);
			AttributeId = ModelsHelper.ToInt64((string) param["attribute_id"]);
			Hp = ModelsHelper.ToInt64((string) param["hp"]);
			MaxHp = ModelsHelper.ToInt64((string) param["max_hp"]);
			Atk = ModelsHelper.ToInt64((string) param["atk"]);
			MaxAtk = ModelsHelper.ToInt64((string) param["max_atk"]);
			Def = ModelsHelper.ToInt64((string) param["def"]);
			MaxDef = ModelsHelper.ToInt64((string) param["max_def"]);
			Mdef = ModelsHelper.ToInt64((string) param["mdef"]);
			MaxMdef = ModelsHelper.ToInt64((string) param["max_mdef"]);
			Speed = ModelsHelper.ToInt64((string) param["speed"]);
			MaxSpeed = ModelsHelper.ToInt64((string) param["max_speed"]);
			EnemyExpGroupNo = ModelsHelper.ToInt64((string) param["enemy_exp_group_no"]);
			MaxLevel = ModelsHelper.ToInt64((string) param["max_level"]);
			Exp = ModelsHelper.ToInt64((string) param["exp"]);
			Size = ModelsHelper.ToInt64((string) param["size"]);
			Type = ModelsHelper.ToInt64((string) param["type"]);
			ActiveTime = ModelsHelper.ToInt64((string) param["active_time"]);
			ResistGroupId = ModelsHelper.ToInt64((string) param["resist_group_id"]);
			PatternGroupNo = ModelsHelper.ToInt64((string) param["pattern_group_no"]);
			AttackType = ModelsHelper.ToInt64((string) param["attack_type"]);
			RangeType = ModelsHelper.ToInt64((string) param["range_type"]);
			IconImageId = (string) param["icon_image_id"];
			ModelId = (string) param["model_id"];
			MaterialId = (string) param["material_id"];
			CtrId = (string) param["ctr_id"];
			DeleteFlg = ModelsHelper.ToInt64((string) param["delete_flg"]);
			InsertDate = (string) param["insert_date"];
			// Assigned last, so the DateTime cache is refreshed only after every other column has
			// converted without throwing.
			UpdateDate = (string) param["update_date"];
		}


	}
}
