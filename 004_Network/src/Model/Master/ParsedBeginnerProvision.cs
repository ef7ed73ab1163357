/*
 * Holds one beginner_provision master row: a typed grant with Type, ObjectId and Count, a
 * CharacterFormId, a SettingFlg, and five equipment slot IDs. The values are loaded from a
 * BeginnerProvision model or from a dictionary of string cells keyed by column name. Each numeric
 * column passes through ToInt64, InsertDate is copied as a string, and UpdateDate is set last. The
 * UpdateDate setter caches a DateTime, which GetParsedUpdateDate returns. The explicit interface
 * members let generic master loaders get the table name and parse from an IModel.
 */
using System;
using System.Collections;
using Model;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// 初心者支援
	/// </summary>
	public class ParsedBeginnerProvision : Model.Master.Interfaces.IParsedMasterModel
	{
		#region テーブル情報
		/// <summary>
		/// Only visible through IParsedMasterModel because of the explicit implementation.
		/// </summary>
		string Model.Master.Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "beginner_provision";
			}
		}
		#endregion

		#region パースメソッド
		void Model.Master.Interfaces.IParsedMasterModel.Parse( IModel model )
		{
			// Casting to BeginnerProvision throws InvalidCastException for any other model type.
			Parse( (BeginnerProvision)model );
		}
		#endregion

		#region モデル
		private string updateDate_;
		private DateTime parsed_updateDate_;
		#endregion

		#region 簡易モデル
		/// <summary>
		/// ID
		/// </summary>
		public long Id
		{
			set;
			get;
		}

		/// <summary>
		/// 初心者支援タイプ
		/// </summary>
		public long Type
		{
			set;
			get;
		}

		/// <summary>
		/// ObjectId
		/// </summary>
		public long ObjectId
		{
			set;
			get;
		}

		/// <summary>
		/// 個数
		/// </summary>
		public long Count
		{
			set;
			get;
		}

		/// <summary>
		/// キャラクターフォームID
		/// </summary>
		public long CharacterFormId
		{
			set;
			get;
		}

		/// <summary>
		/// SettingFlg
		/// </summary>
		public long SettingFlg
		{
			set;
			get;
		}

		/// <summary>
		/// WeaponEquipmentId
		/// </summary>
		public long WeaponEquipmentId
		{
			set;
			get;
		}

		/// <summary>
		/// TopsEquipmentId
		/// </summary>
		public long TopsEquipmentId
		{
			set;
			get;
		}

		/// <summary>
		/// BottomsEquipmentId
		/// </summary>
		public long BottomsEquipmentId
		{
			set;
			get;
		}

		/// <summary>
		/// HeadEquipmentId
		/// </summary>
		public long HeadEquipmentId
		{
			set;
			get;
		}

		/// <summary>
		/// BackEquipmentId
		/// </summary>
		public long BackEquipmentId
		{
			set;
			get;
		}

		/// <summary>
		/// DeleteFlg
		/// </summary>
		public long DeleteFlg
		{
			set;
			get;
		}

		/// <summary>
		/// InsertDate
		/// </summary>
		public string InsertDate
		{
			set;
			get;
		}

		/// <summary>
		/// UpdateDate
		/// </summary>
		public string UpdateDate
		{
			set
			{
				// Parses only when the string changes. Assigning null to a fresh instance leaves
				// the cached date at default(DateTime).
				if( updateDate_ != value )
				{
					updateDate_ = value;
					parsed_updateDate_ = value.ToDateTime();
				}
			}
			get
			{
				return updateDate_;
			}
		}
		public System.DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}

		#endregion

		#region コンストラクタ
		/// <summary>
		/// All properties stay at 0 or null until Parse runs.
		/// </summary>
		public ParsedBeginnerProvision(){}
		public ParsedBeginnerProvision( BeginnerProvision model )
		{
			Parse( model );
		}

		public ParsedBeginnerProvision( IDictionary param )
		{
			Parse( param );
		}
		#endregion

		#region Parse
		public void Parse( BeginnerProvision model )
		{
			// Assigned top to bottom. If a conversion throws, the properties above it already hold
			// new values and those below it keep their previous values.
			Id = model.Id.ToInt64();
			Type = model.Type.ToInt64();
			ObjectId = model.ObjectId.ToInt64();
			Count = model.Count.ToInt64();
			CharacterFormId = model.CharacterFormId.ToInt64();
			SettingFlg = model.SettingFlg.ToInt64();
			WeaponEquipmentId = model.WeaponEquipmentId.ToInt64();
			TopsEquipmentId = model.TopsEquipmentId.ToInt64();
			BottomsEquipmentId = model.BottomsEquipmentId.ToInt64();
			HeadEquipmentId = model.HeadEquipmentId.ToInt64();
			BackEquipmentId = model.BackEquipmentId.ToInt64();
			DeleteFlg = model.DeleteFlg.ToInt64();
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse( IDictionary param )
		{
			// Each cell is cast to string, so a non-string value in the dictionary throws
			// InvalidCastException.
			Id = ((string)param["id"]).ToInt64();
			Type = ((string)param["type"]).ToInt64();
			ObjectId = ((string)param["object_id"]).ToInt64();
			Count = ((string)param["count"]).ToInt64();
			CharacterFormId = ((string)param["character_form_id"]).ToInt64();
			SettingFlg = ((string)param["setting_flg"]).ToInt64();
			// The five equipment IDs come from five separate columns and are converted
			// independently. A bad value in one of them stops the method before the later slots
			// and dates are assigned.
			WeaponEquipmentId = ((string)param["weapon_equipment_id"]).ToInt64();
			TopsEquipmentId = ((string)param["tops_equipment_id"]).ToInt64();
			BottomsEquipmentId = ((string)param["bottoms_equipment_id"]).ToInt64();
			HeadEquipmentId = ((string)param["head_equipment_id"]).ToInt64();
			BackEquipmentId = ((string)param["back_equipment_id"]).ToInt64();
			DeleteFlg = ((string)param["delete_flg"]).ToInt64();
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
	}
}
