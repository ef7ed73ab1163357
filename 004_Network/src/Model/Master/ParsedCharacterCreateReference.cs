/*
 * Holds one character_create_reference master row, pairing a GroupNo, Category and Gender with a
 * ReferenceId, all stored as long. It is loaded from a CharacterCreateReference model or from a
 * dictionary of string cells keyed by column name. Both Parse overloads convert with ToInt64, keep
 * InsertDate as a string, and set UpdateDate last, where its setter caches a DateTime for
 * GetParsedUpdateDate. The explicit interface members expose the table name and an IModel-based
 * Parse.
 */
using System;
using System.Collections;
using Model;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// キャラクター作成参照
	/// </summary>
	public class ParsedCharacterCreateReference : Model.Master.Interfaces.IParsedMasterModel
	{
		#region テーブル情報
		/// <summary>
		/// Implemented explicitly, so it is readable only through IParsedMasterModel.
		/// </summary>
		string Model.Master.Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "character_create_reference";
			}
		}
		#endregion

		#region パースメソッド
		void Model.Master.Interfaces.IParsedMasterModel.Parse( IModel model )
		{
			// Any IModel other than CharacterCreateReference fails this cast with
			// InvalidCastException.
			Parse( (CharacterCreateReference)model );
		}
		#endregion

		#region モデル
		private string updateDate_;
		private DateTime parsed_updateDate_;
		#endregion

		#region 簡易モデル
		/// <summary>
		/// 参照ID
		/// </summary>
		public long Id
		{
			set;
			get;
		}

		/// <summary>
		/// グループNO
		/// </summary>
		public long GroupNo
		{
			set;
			get;
		}

		/// <summary>
		/// 参照カテゴリ
		/// </summary>
		public long Category
		{
			set;
			get;
		}

		/// <summary>
		/// 性別
		/// </summary>
		public long Gender
		{
			set;
			get;
		}

		/// <summary>
		/// 参照ID
		/// </summary>
		public long ReferenceId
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
		/// 挿入時間
		/// </summary>
		public string InsertDate
		{
			set;
			get;
		}

		/// <summary>
		/// 更新時間
		/// </summary>
		public string UpdateDate
		{
			set
			{
				// Calls ToDateTime only on a changed value. On a fresh instance, null leaves the
				// cached date at default(DateTime).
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
		/// All properties remain 0 or null until a Parse overload fills them.
		/// </summary>
		public ParsedCharacterCreateReference(){}
		public ParsedCharacterCreateReference( CharacterCreateReference model )
		{
			Parse( model );
		}

		public ParsedCharacterCreateReference( IDictionary param )
		{
			Parse( param );
		}
		#endregion

		#region Parse
		public void Parse( CharacterCreateReference model )
		{
			Id = model.Id.ToInt64();
			GroupNo = model.GroupNo.ToInt64();
			Category = model.Category.ToInt64();
			Gender = model.Gender.ToInt64();
			ReferenceId = model.ReferenceId.ToInt64();
			DeleteFlg = model.DeleteFlg.ToInt64();
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse( IDictionary param )
		{
			// Values must be strings, because any other type throws at the cast. Assignment runs
			// in order, so a failure leaves the instance partly updated.
			Id = ((string)param["id"]).ToInt64();
			GroupNo = ((string)param["group_no"]).ToInt64();
			Category = ((string)param["category"]).ToInt64();
			Gender = ((string)param["gender"]).ToInt64();
			ReferenceId = ((string)param["reference_id"]).ToInt64();
			DeleteFlg = ((string)param["delete_flg"]).ToInt64();
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
	}
}
