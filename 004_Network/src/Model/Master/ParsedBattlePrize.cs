/*
 * Holds one battle_prize master row with typed fields, loaded from a BattlePrize model or from a
 * string-valued dictionary keyed by snake_case column names. Both Parse overloads convert the
 * numeric columns with ToInt64, copy InsertDate unchanged, and set UpdateDate last. The UpdateDate
 * setter stores the string and a parsed DateTime together, and GetParsedUpdateDate returns that
 * cached DateTime. The explicit interface members expose the table name and an IModel entry point
 * to generic master code.
 */
using System;
using System.Collections;
using Model;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// 戦闘報酬
	/// </summary>
	public class ParsedBattlePrize : Model.Master.Interfaces.IParsedMasterModel
	{
		#region テーブル情報
		/// <summary>
		/// Only accessible via an IParsedMasterModel reference, since it is implemented explicitly.
		/// </summary>
		string Model.Master.Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "battle_prize";
			}
		}
		#endregion

		#region パースメソッド
		void Model.Master.Interfaces.IParsedMasterModel.Parse( IModel model )
		{
			// Any IModel other than BattlePrize fails this cast with InvalidCastException.
			Parse( (BattlePrize)model );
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
		/// クエストシーンID
		/// </summary>
		public long QuestSceneId
		{
			set;
			get;
		}

		/// <summary>
		/// BattlePrizeGroupNo
		/// </summary>
		public long BattlePrizeGroupNo
		{
			set;
			get;
		}

		/// <summary>
		/// 貢献度ポイント
		/// </summary>
		public long ContributePoint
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
				// Skips conversion when the value is unchanged. Setting null on a new instance
				// therefore never calls ToDateTime.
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
		/// <summary>
		/// Returns default(DateTime) until UpdateDate has been set to a non-null string.
		/// </summary>
		public System.DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}

		#endregion

		#region コンストラクタ
		public ParsedBattlePrize(){}
		public ParsedBattlePrize( BattlePrize model )
		{
			Parse( model );
		}

		public ParsedBattlePrize( IDictionary param )
		{
			Parse( param );
		}
		#endregion

		#region Parse
		public void Parse( BattlePrize model )
		{
			// Properties are assigned one at a time. If a conversion throws partway through, the
			// earlier properties already hold new values and the later ones keep their old values.
			Id = model.Id.ToInt64();
			QuestSceneId = model.QuestSceneId.ToInt64();
			BattlePrizeGroupNo = model.BattlePrizeGroupNo.ToInt64();
			ContributePoint = model.ContributePoint.ToInt64();
			DeleteFlg = model.DeleteFlg.ToInt64();
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse( IDictionary param )
		{
			// A non-string cell makes the cast throw, and a null cell reaches ToInt64 as null.
			Id = ((string)param["id"]).ToInt64();
			QuestSceneId = ((string)param["quest_scene_id"]).ToInt64();
			BattlePrizeGroupNo = ((string)param["battle_prize_group_no"]).ToInt64();
			ContributePoint = ((string)param["contribute_point"]).ToInt64();
			DeleteFlg = ((string)param["delete_flg"]).ToInt64();
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
	}
}
