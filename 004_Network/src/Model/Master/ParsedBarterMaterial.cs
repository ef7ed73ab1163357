/*
 * Holds one barter_material master row as typed values, filled from a BarterMaterial model or from
 * a dictionary of string cells keyed by column name. Numeric columns go through ToInt64, while
 * Name, Caption and the start, end and insert dates stay strings. UpdateDate is assigned last, and
 * its setter caches a parsed DateTime that GetParsedUpdateDate returns. The explicit interface
 * members give loaders the table name and a Parse that accepts IModel, which is cast to
 * BarterMaterial.
 */
using System;
using System.Collections;
using Model;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// バーター提供情報
	/// </summary>
	public class ParsedBarterMaterial : Model.Master.Interfaces.IParsedMasterModel
	{
		#region テーブル情報
		/// <summary>
		/// Explicit interface member, so it can be read only through IParsedMasterModel.
		/// </summary>
		string Model.Master.Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "barter_material";
			}
		}
		#endregion

		#region パースメソッド
		void Model.Master.Interfaces.IParsedMasterModel.Parse( IModel model )
		{
			// Throws InvalidCastException if the model is not a BarterMaterial.
			Parse( (BarterMaterial)model );
		}
		#endregion

		#region モデル
		private string updateDate_;
		private DateTime parsed_updateDate_;
		#endregion

		#region 簡易モデル
		/// <summary>
		/// 提供情報ID
		/// </summary>
		public long Id
		{
			set;
			get;
		}

		/// <summary>
		/// バーターID
		/// </summary>
		public long BarterId
		{
			set;
			get;
		}

		/// <summary>
		/// マテリアル名
		/// </summary>
		public string Name
		{
			set;
			get;
		}

		/// <summary>
		/// マテリアルの説明文
		/// </summary>
		public string Caption
		{
			set;
			get;
		}

		/// <summary>
		/// MaterialType
		/// </summary>
		public long Type
		{
			set;
			get;
		}

		/// <summary>
		/// マテリアル対象ID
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
		/// 個数制限
		/// </summary>
		public long LimitCount
		{
			set;
			get;
		}

		/// <summary>
		/// 表示順
		/// </summary>
		public long OrderNo
		{
			set;
			get;
		}

		/// <summary>
		/// 開催開始日時
		/// </summary>
		public string StartDate
		{
			set;
			get;
		}

		/// <summary>
		/// 開催終了日時
		/// </summary>
		public string EndDate
		{
			set;
			get;
		}

		/// <summary>
		/// 表示期間フラグ (0: 期間なし)
		/// </summary>
		public long DisplayDateFlg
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
				// Compares before converting, so repeating the same string does not call
				// ToDateTime again. A fresh instance given null keeps default(DateTime) as its
				// parsed date, because null equals the initial null field.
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
		/// Leaves every long at 0 and every string at null until one of the Parse overloads is
		/// called.
		/// </summary>
		public ParsedBarterMaterial(){}
		public ParsedBarterMaterial( BarterMaterial model )
		{
			Parse( model );
		}

		public ParsedBarterMaterial( IDictionary param )
		{
			Parse( param );
		}
		#endregion

		#region Parse
		public void Parse( BarterMaterial model )
		{
			Id = model.Id.ToInt64();
			BarterId = model.BarterId.ToInt64();
			Name = model.Name;
			Caption = model.Caption;
			Type = model.Type.ToInt64();
			ObjectId = model.ObjectId.ToInt64();
			Count = model.Count.ToInt64();
			LimitCount = model.LimitCount.ToInt64();
			OrderNo = model.OrderNo.ToInt64();
			StartDate = model.StartDate;
			EndDate = model.EndDate;
			// DisplayDateFlg is converted by calling ModelsHelper.ToInt64 as a static method, not
			// through the extension-method syntax used on the other columns.
			DisplayDateFlg = ModelsUtil.ModelsHelper.ToInt64(model.DisplayDateFlg);
			DeleteFlg = model.DeleteFlg.ToInt64();
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse( IDictionary param )
		{
			// Each cell is cast to string first, so a cell holding a boxed number or other
			// non-string value throws here instead of being converted.
			Id = ((string)param["id"]).ToInt64();
			BarterId = ((string)param["barter_id"]).ToInt64();
			Name = (string)param["name"];
			Caption = (string)param["caption"];
			Type = ((string)param["type"]).ToInt64();
			ObjectId = ((string)param["object_id"]).ToInt64();
			Count = ((string)param["count"]).ToInt64();
			LimitCount = ((string)param["limit_count"]).ToInt64();
			OrderNo = ((string)param["order_no"]).ToInt64();
			// StartDate and EndDate are kept as raw strings. Unlike UpdateDate, no parsed DateTime
			// is cached for them, so any comparison has to parse them at the point of use.
			StartDate = (string)param["start_date"];
			EndDate = (string)param["end_date"];
			DeleteFlg = ((string)param["delete_flg"]).ToInt64();
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
	}
}
