/*
 * Holds one battle_prize_detail master row, whose GroupNo, Type, ObjectId, Count and Weight are
 * stored as long values. The row is filled from a BattlePrizeDetail model or from a dictionary of
 * string cells keyed by column name. In both Parse overloads UpdateDate is assigned last, and its
 * setter keeps a parsed DateTime for GetParsedUpdateDate. The explicit IParsedMasterModel members
 * let a generic loader ask for the table name and hand over an IModel, which is cast to
 * BattlePrizeDetail.
 */
using System;
using System.Collections;
using Model;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// 戦闘報酬明細
	/// </summary>
	public class ParsedBattlePrizeDetail : Model.Master.Interfaces.IParsedMasterModel
	{
		#region テーブル情報
		/// <summary>
		/// Explicit interface member, readable only through IParsedMasterModel.
		/// </summary>
		string Model.Master.Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "battle_prize_detail";
			}
		}
		#endregion

		#region パースメソッド
		void Model.Master.Interfaces.IParsedMasterModel.Parse( IModel model )
		{
			// Throws InvalidCastException when the model is not a BattlePrizeDetail.
			Parse( (BattlePrizeDetail)model );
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
		/// グループNo
		/// </summary>
		public long GroupNo
		{
			set;
			get;
		}

		/// <summary>
		/// 戦闘報酬タイプ
		/// </summary>
		public long Type
		{
			set;
			get;
		}

		/// <summary>
		/// 対象者ID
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
		/// ウェイト
		/// </summary>
		public long Weight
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
				// Reconverts only on change. Because updateDate_ starts null, a null assignment on
				// a fresh instance leaves the parsed date at default(DateTime).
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
		/// Produces an instance with zeros and nulls, meant to be filled by a later Parse call.
		/// </summary>
		public ParsedBattlePrizeDetail(){}
		public ParsedBattlePrizeDetail( BattlePrizeDetail model )
		{
			Parse( model );
		}

		public ParsedBattlePrizeDetail( IDictionary param )
		{
			Parse( param );
		}
		#endregion

		#region Parse
		public void Parse( BattlePrizeDetail model )
		{
			// Fields are assigned in sequence, so an exception in one conversion leaves this
			// instance partly overwritten.
			Id = model.Id.ToInt64();
			GroupNo = model.GroupNo.ToInt64();
			Type = model.Type.ToInt64();
			ObjectId = model.ObjectId.ToInt64();
			Count = model.Count.ToInt64();
			Weight = model.Weight.ToInt64();
			DeleteFlg = model.DeleteFlg.ToInt64();
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse( IDictionary param )
		{
			// Keys must match the snake_case column names exactly, and each value is cast to
			// string before conversion.
			Id = ((string)param["id"]).ToInt64();
			GroupNo = ((string)param["group_no"]).ToInt64();
			Type = ((string)param["type"]).ToInt64();
			ObjectId = ((string)param["object_id"]).ToInt64();
			Count = ((string)param["count"]).ToInt64();
			Weight = ((string)param["weight"]).ToInt64();
			DeleteFlg = ((string)param["delete_flg"]).ToInt64();
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
	}
}
