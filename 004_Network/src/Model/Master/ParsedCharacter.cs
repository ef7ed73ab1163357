/*
 * Holds one character master row. Numeric IDs and group numbers are stored as long, while
 * PersonalityId, IconImageId, ModelId and CtrId are kept as strings. The row is filled from a
 * Character model or from a dictionary of string cells keyed by column name. Both Parse overloads
 * assign UpdateDate last, and its setter caches a parsed DateTime returned by GetParsedUpdateDate.
 * The explicit interface members let generic master loaders read the table name and parse from an
 * IModel.
 */
using System;
using System.Collections;
using Model;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// キャラクター
	/// </summary>
	public class ParsedCharacter : Model.Master.Interfaces.IParsedMasterModel
	{
		#region テーブル情報
		/// <summary>
		/// Explicit interface member, reachable only through IParsedMasterModel.
		/// </summary>
		string Model.Master.Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "character";
			}
		}
		#endregion

		#region パースメソッド
		void Model.Master.Interfaces.IParsedMasterModel.Parse( IModel model )
		{
			// Throws InvalidCastException if the model is not a Character.
			Parse( (Character)model );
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
		/// Name
		/// </summary>
		public string Name
		{
			set;
			get;
		}

		/// <summary>
		/// Caption
		/// </summary>
		public string Caption
		{
			set;
			get;
		}

		/// <summary>
		/// FriendlyExpGroupNo
		/// </summary>
		public long FriendlyExpGroupNo
		{
			set;
			get;
		}

		/// <summary>
		/// QuestCategoryId
		/// </summary>
		public long QuestCategoryId
		{
			set;
			get;
		}

		/// <summary>
		/// PersonalityId
		/// </summary>
		public string PersonalityId
		{
			set;
			get;
		}

		/// <summary>
		/// CrosstalkGroupNo
		/// </summary>
		public long CrosstalkGroupNo
		{
			set;
			get;
		}

		/// <summary>
		/// IconImageId
		/// </summary>
		public string IconImageId
		{
			set;
			get;
		}

		/// <summary>
		/// ModelId
		/// </summary>
		public string ModelId
		{
			set;
			get;
		}

		/// <summary>
		/// CharacterModelId
		/// </summary>
		public long CharacterModelId
		{
			set;
			get;
		}

		/// <summary>
		/// CtrId
		/// </summary>
		public string CtrId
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
				// Re-parses only when the string differs from the stored one. Because the field
				// starts null, assigning null first leaves the cached date at default(DateTime).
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
		/// Leaves numbers at 0 and strings at null until Parse is called.
		/// </summary>
		public ParsedCharacter(){}
		public ParsedCharacter( Character model )
		{
			Parse( model );
		}

		public ParsedCharacter( IDictionary param )
		{
			Parse( param );
		}
		#endregion

		#region Parse
		public void Parse( Character model )
		{
			Id = model.Id.ToInt64();
			Name = model.Name;
			Caption = model.Caption;
			FriendlyExpGroupNo = model.FriendlyExpGroupNo.ToInt64();
			QuestCategoryId = model.QuestCategoryId.ToInt64();
			// PersonalityId, IconImageId, ModelId and CtrId are copied with no conversion.
			// CharacterModelId, by contrast, goes through ToInt64 and becomes a long.
			PersonalityId = model.PersonalityId;
			CrosstalkGroupNo = model.CrosstalkGroupNo.ToInt64();
			IconImageId = model.IconImageId;
			ModelId = model.ModelId;
			CharacterModelId = model.CharacterModelId.ToInt64();
			CtrId = model.CtrId;
			DeleteFlg = model.DeleteFlg.ToInt64();
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse( IDictionary param )
		{
			// Each cell is cast to string. The string-typed columns are stored as they are, and
			// the others are converted with ToInt64.
			Id = ((string)param["id"]).ToInt64();
			Name = (string)param["name"];
			Caption = (string)param["caption"];
			FriendlyExpGroupNo = ((string)param["friendly_exp_group_no"]).ToInt64();
			QuestCategoryId = ((string)param["quest_category_id"]).ToInt64();
			PersonalityId = (string)param["personality_id"];
			CrosstalkGroupNo = ((string)param["crosstalk_group_no"]).ToInt64();
			IconImageId = (string)param["icon_image_id"];
			ModelId = (string)param["model_id"];
			CharacterModelId = ((string)param["character_model_id"]).ToInt64();
			CtrId = (string)param["ctr_id"];
			DeleteFlg = ((string)param["delete_flg"]).ToInt64();
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
	}
}
