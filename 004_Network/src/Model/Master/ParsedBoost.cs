using System;
using System.Collections;
using Model;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// ブースト
	/// </summary>
	public class ParsedBoost : Model.Master.Interfaces.IParsedMasterModel
	{
		#region テーブル情報
		/// <summary>
		/// Explicit interface implementation, so it is readable only via IParsedMasterModel.
		/// </summary>
		string Model.Master.Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "boost";
			}
		}
		#endregion

		#region パースメソッド
		void Model.Master.Interfaces.IParsedMasterModel.Parse( IModel model )
		{
			// Throws InvalidCastException when the model is not a Boost.
			Parse( (Boost)model );
		}
		#endregion

		#region モデル
		private string updateDate_;
		private DateTime parsed_updateDate_;
		#endregion

		#region 簡易モデル
		/// <summary>
		/// ブーストid
		/// </summary>
		public long Id
		{
			set;
			get;
		}

		/// <summary>
		/// 名称
		/// </summary>
		public string Name
		{
			set;
			get;
		}

		/// <summary>
		/// 説明文
		/// </summary>
		public string Caption
		{
			set;
			get;
		}

		/// <summary>
		/// UIに表示する文章
		/// </summary>
		public string ShortLabel
		{
			set;
			get;
		}

		/// <summary>
		/// ブーストタイプ
		/// </summary>
		public long BoostType
		{
			set;
			get;
		}

		/// <summary>
		/// レート
		/// </summary>
		public double Rate
		{
			set;
			get;
		}

		/// <summary>
		/// クエストカテゴリーID
		/// </summary>
		public long QuestId
		{
			set;
			get;
		}

		/// <summary>
		/// 付与プレイヤーレベル
		/// </summary>
		public long LimitUserRank
		{
			set;
			get;
		}

		/// <summary>
		/// ユーザー作成日からの付与猶予日数
		/// </summary>
		public long LimitCreateDay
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
				// Skips ToDateTime when the string is unchanged. On a fresh instance a null
				// assignment leaves the cached date at default(DateTime).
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
		public ParsedBoost(){}
		public ParsedBoost( Boost model )
		{
			Parse( model );
		}

		public ParsedBoost( IDictionary param )
		{
			Parse( param );
		}
		#endregion

		#region Parse
		public void Parse( Boost model )
		{
			Id = model.Id.ToInt64();
			Name = model.Name;
			Caption = model.Caption;
			ShortLabel = model.ShortLabel;
			BoostType = model.BoostType.ToInt64();
			Rate = model.Rate.ToDouble();
			QuestId = model.QuestId.ToInt64();
			LimitUserRank = model.LimitUserRank.ToInt64();
			LimitCreateDay = model.LimitCreateDay.ToInt64();
			DeleteFlg = model.DeleteFlg.ToInt64();
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse( IDictionary param )
		{
			Id = ((string)param["id"]).ToInt64();
			Name = (string)param["name"];
			Caption = (string)param["caption"];
			ShortLabel = (string)param["short_label"];
			BoostType = ((string)param["boost_type"]).ToInt64();
			Rate = ((string)param["rate"]).ToDouble();
			QuestId = ((string)param["quest_id"]).ToInt64();
			LimitUserRank = ((string)param["limit_user_rank"]).ToInt64();
			LimitCreateDay = ((string)param["limit_create_day"]).ToInt64();
			DeleteFlg = ((string)param["delete_flg"]).ToInt64();
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
	}
}
