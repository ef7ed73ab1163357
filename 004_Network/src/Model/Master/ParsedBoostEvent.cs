/*
 * Holds one boost_event master row linking an EventId to a BoostId. It is loaded from a BoostEvent
 * model or from a dictionary of string cells keyed by column name. Numeric columns go through
 * ToInt64, InsertDate stays a string, and UpdateDate is set last, where its setter caches a
 * DateTime for GetParsedUpdateDate. The explicit interface members expose the table name and a
 * Parse that accepts IModel.
 */
using System;
using System.Collections;
using Model;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// ブーストイベント
	/// </summary>
	public class ParsedBoostEvent : Model.Master.Interfaces.IParsedMasterModel
	{
		#region テーブル情報
		/// <summary>
		/// Readable only through IParsedMasterModel, since it is implemented explicitly.
		/// </summary>
		string Model.Master.Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "boost_event";
			}
		}
		#endregion

		#region パースメソッド
		void Model.Master.Interfaces.IParsedMasterModel.Parse( IModel model )
		{
			// Any model other than BoostEvent makes this cast throw InvalidCastException.
			Parse( (BoostEvent)model );
		}
		#endregion

		#region モデル
		private string updateDate_;
		private DateTime parsed_updateDate_;
		#endregion

		#region 簡易モデル
		/// <summary>
		/// id
		/// </summary>
		public long Id
		{
			set;
			get;
		}

		/// <summary>
		/// 対象イベントID
		/// </summary>
		public long EventId
		{
			set;
			get;
		}

		/// <summary>
		/// 対象ブーストID
		/// </summary>
		public long BoostId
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
		/// DB挿入時間
		/// </summary>
		public string InsertDate
		{
			set;
			get;
		}

		/// <summary>
		/// DB更新時間
		/// </summary>
		public string UpdateDate
		{
			set
			{
				// Converts only when the value changes. A null assignment on a new instance leaves
				// the parsed date at default(DateTime).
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
		public ParsedBoostEvent(){}
		public ParsedBoostEvent( BoostEvent model )
		{
			Parse( model );
		}

		public ParsedBoostEvent( IDictionary param )
		{
			Parse( param );
		}
		#endregion

		#region Parse
		public void Parse( BoostEvent model )
		{
			Id = model.Id.ToInt64();
			EventId = model.EventId.ToInt64();
			BoostId = model.BoostId.ToInt64();
			DeleteFlg = model.DeleteFlg.ToInt64();
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse( IDictionary param )
		{
			// A non-string cell fails the cast. Columns are assigned in order, so a failure leaves
			// earlier properties already updated.
			Id = ((string)param["id"]).ToInt64();
			EventId = ((string)param["event_id"]).ToInt64();
			BoostId = ((string)param["boost_id"]).ToInt64();
			DeleteFlg = ((string)param["delete_flg"]).ToInt64();
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
	}
}
