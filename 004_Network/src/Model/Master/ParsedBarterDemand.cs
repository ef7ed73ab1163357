/*
 * Holds one barter_demand master row as typed values, built either from a BarterDemand model or
 * from a dictionary of string cells. Both Parse overloads convert the numeric columns with
 * ToInt64, copy InsertDate as a raw string, and assign UpdateDate last. The UpdateDate setter
 * caches a parsed DateTime, which GetParsedUpdateDate returns. Generic master-loading code reaches
 * the table name and the IModel-based Parse through the explicit interface members, and that Parse
 * casts its argument to BarterDemand before parsing.
 */
using System;
using System.Collections;
using Model;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// バーター需要情報
	/// </summary>
	public class ParsedBarterDemand : Model.Master.Interfaces.IParsedMasterModel
	{
		#region テーブル情報
		/// <summary>
		/// Visible only through an IParsedMasterModel reference because it is an explicit interface
		/// implementation, so a ParsedBarterDemand variable cannot read it directly.
		/// </summary>
		string Model.Master.Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "barter_demand";
			}
		}
		#endregion

		#region パースメソッド
		void Model.Master.Interfaces.IParsedMasterModel.Parse( IModel model )
		{
			// Passing any IModel that is not a BarterDemand makes this cast throw
			// InvalidCastException.
			Parse( (BarterDemand)model );
		}
		#endregion

		#region モデル
		private string updateDate_;
		private DateTime parsed_updateDate_;
		#endregion

		#region 簡易モデル
		/// <summary>
		/// 需要情報ID
		/// </summary>
		public long Id
		{
			set;
			get;
		}

		/// <summary>
		/// バーターマテリアルID
		/// </summary>
		public long BarterMaterialId
		{
			set;
			get;
		}

		/// <summary>
		/// DemandType
		/// </summary>
		public long Type
		{
			set;
			get;
		}

		/// <summary>
		/// 需要対象ID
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
		/// 削除フラグ
		/// </summary>
		public long DeleteFlg
		{
			set;
			get;
		}

		/// <summary>
		/// 挿入日時
		/// </summary>
		public string InsertDate
		{
			set;
			get;
		}

		/// <summary>
		/// 更新日時
		/// </summary>
		public string UpdateDate
		{
			set
			{
				// The string is parsed only when it differs from the stored one, so setting the
				// same value again is cheap. updateDate_ starts as null, so assigning null to a
				// fresh instance skips parsing and leaves the cached date at default(DateTime).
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
		public ParsedBarterDemand(){}
		public ParsedBarterDemand( BarterDemand model )
		{
			Parse( model );
		}

		public ParsedBarterDemand( IDictionary param )
		{
			Parse( param );
		}
		#endregion

		#region Parse
		public void Parse( BarterDemand model )
		{
			Id = model.Id.ToInt64();
			BarterMaterialId = model.BarterMaterialId.ToInt64();
			Type = model.Type.ToInt64();
			ObjectId = model.ObjectId.ToInt64();
			Count = model.Count.ToInt64();
			DeleteFlg = model.DeleteFlg.ToInt64();
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse( IDictionary param )
		{
			// Each cell must hold a string or null, because any other boxed type makes the cast
			// throw. Keys are the snake_case column names of barter_demand.
			Id = ((string)param["id"]).ToInt64();
			BarterMaterialId = ((string)param["barter_material_id"]).ToInt64();
			Type = ((string)param["type"]).ToInt64();
			ObjectId = ((string)param["object_id"]).ToInt64();
			Count = ((string)param["count"]).ToInt64();
			DeleteFlg = ((string)param["delete_flg"]).ToInt64();
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
	}
}
