/*
 * Represents one row of the "title" master table, filled from a generated Title model or from a
 * dictionary of strings keyed by the snake_case column names. Both data constructors call the
 * matching Parse. Parse converts the flag, rank, condition, Value1 to Value5 and expiry columns
 * with ToInt64, and keeps the name and caption texts as strings. UpdateDate's setter also caches a
 * DateTime that GetParsedUpdateDate hands back.
 */
using ModelsUtil;
using System;
using System.Collections;
using UnityLibs;
using Model.Master.Interfaces;
using Model.Master;

namespace Model.Master
{
	/// <summary>称号</summary>
	public class ParsedTitle
		: IParsedMasterModel
	{
		#region コンストラクタ

		/// <summary>
		/// Leaves all longs at 0 and all strings null until Parse or property sets fill them.
		/// </summary>
		public ParsedTitle() {}

		/// <summary>
		/// mastermodelGenerator 生成時に利用
		/// </summary>
		public ParsedTitle(Title model) {
			Parse(model);
		}

		/// <summary>
		/// ハッシュテーブル(プリミティブ型)からの生成時に利用
		/// </summary>
		public ParsedTitle(IDictionary param)
		{
			Parse(param);
		}

		#endregion

		string IParsedMasterModel.TableName { get { return "title"; } }

		void IParsedMasterModel.Parse(IModel model) {
			// A model of any type other than Title makes this cast throw InvalidCastException.
			Parse((Title)model);
		}
		
		                    /// <summary>称号ID</summary>
						public long Id { get; set; }
						/// <summary>
						/// Stored exactly as converted; this class applies no ordering by it.
						/// </summary>
						public long SequenceNo { get; set; }
		/// <summary>称号名</summary>
	public string Name { get; set; }
	/// <summary>キャプション</summary>
	public string Caption { get; set; }
	/// <summary>隠し称号名</summary>
	public string HideName { get; set; }
	/// <summary>隠し称号キャプション</summary>
	public string HideCaption { get; set; }
	/// <summary>名称表示するか</summary>
						public long DisplayNameFlg { get; set; }
		/// <summary>キャプション表示するか</summary>
						public long DisplayCaptionFlg { get; set; }
		/// <summary>ログに残すか</summary>
						public long FriendLogFlg { get; set; }
		/// <summary>ランク</summary>
						public long TitleRank { get; set; }
		/// <summary>種別</summary>
						public long Category { get; set; }
		/// <summary>条件技術</summary>
						public long ConditionType { get; set; }
		/// <summary>条件１</summary>
						public long Value1 { get; set; }
		/// <summary>条件２</summary>
						public long Value2 { get; set; }
		/// <summary>条件３</summary>
						public long Value3 { get; set; }
		/// <summary>条件４</summary>
						public long Value4 { get; set; }
		/// <summary>条件５</summary>
						public long Value5 { get; set; }
		/// <summary>期限</summary>
						public long ExpireDay { get; set; }
		/// <summary>削除可否</summary>
						public long DeleteFlg { get; set; }
		/// <summary>登録日時</summary>
	public string InsertDate { get; set; }




#region パース済みフィールドを取得するメソッド群



	private string updateDate_ ;
	private DateTime parsed_updateDate_ ;
	/// <summary>更新日時</summary>
	public string UpdateDate {
		get {
			return this.updateDate_ ;
		}
		set {
			// Equal strings skip ToDateTime, so refilling with an unchanged update_date keeps the
			// earlier cached DateTime.
			if (this.updateDate_ != value) {
				this.updateDate_ = value ;
				this.parsed_updateDate_ = value.ToDateTime() ;
			}
		}
}


	/// <summary> パース済みの DateTime型の UpdateDate を取得します </summary>
	public DateTime GetParsedUpdateDate() {
		// Returns the cached conversion, which is default(DateTime) if UpdateDate has only ever
		// been null.
		return this.parsed_updateDate_ ;
	}

	/// <summary> 称号 </summary>
	/// <param name="model"> mastermodelGenerator 生成時に利用 </param>
public void Parse(Title model) {
		Id = model.Id.ToInt64() ;
		SequenceNo = model.SequenceNo.ToInt64() ;
		Name = model.Name ;
		Caption = model.Caption ;
		HideName = model.HideName ;
		HideCaption = model.HideCaption ;
		DisplayNameFlg = model.DisplayNameFlg.ToInt64() ;
		DisplayCaptionFlg = model.DisplayCaptionFlg.ToInt64() ;
		FriendLogFlg = model.FriendLogFlg.ToInt64() ;
		TitleRank = model.TitleRank.ToInt64() ;
		Category = model.Category.ToInt64() ;
		ConditionType = model.ConditionType.ToInt64() ;
		// Value1 to Value5 are read by position: model.Value1 and key value1 both land in Value1.
		// Swapping source columns therefore changes which condition slot each number fills.
		Value1 = model.Value1.ToInt64() ;
		Value2 = model.Value2.ToInt64() ;
		Value3 = model.Value3.ToInt64() ;
		Value4 = model.Value4.ToInt64() ;
		Value5 = model.Value5.ToInt64() ;
		// ExpireDay stays a raw long; no date is computed from it here.
		ExpireDay = model.ExpireDay.ToInt64() ;
		DeleteFlg = model.DeleteFlg.ToInt64() ;
		InsertDate = model.InsertDate ;
		UpdateDate = model.UpdateDate ;
}

#endregion

	/// <summary> 称号 </summary>
	/// <param name="param"> ハッシュテーブル(プリミティブ型)からの生成時に利用 </param>
	public void Parse(IDictionary param) {
		// Each dictionary value is cast to string first, so only string or null values are
		// accepted; for example, the value under title_rank passes through ToInt64 into TitleRank.
		Id = ((string)param["id"]).ToInt64() ;
		SequenceNo = ((string)param["sequence_no"]).ToInt64() ;
		Name = (string)param["name"] ;
		Caption = (string)param["caption"] ;
		HideName = (string)param["hide_name"] ;
		HideCaption = (string)param["hide_caption"] ;
		DisplayNameFlg = ((string)param["display_name_flg"]).ToInt64() ;
		DisplayCaptionFlg = ((string)param["display_caption_flg"]).ToInt64() ;
		FriendLogFlg = ((string)param["friend_log_flg"]).ToInt64() ;
		TitleRank = ((string)param["title_rank"]).ToInt64() ;
		Category = ((string)param["category"]).ToInt64() ;
		ConditionType = ((string)param["condition_type"]).ToInt64() ;
		Value1 = ((string)param["value1"]).ToInt64() ;
		Value2 = ((string)param["value2"]).ToInt64() ;
		Value3 = ((string)param["value3"]).ToInt64() ;
		Value4 = ((string)param["value4"]).ToInt64() ;
		Value5 = ((string)param["value5"]).ToInt64() ;
		ExpireDay = ((string)param["expire_day"]).ToInt64() ;
		DeleteFlg = ((string)param["delete_flg"]).ToInt64() ;
		InsertDate = (string)param["insert_date"] ;
		// Set through the property so the cached DateTime is refreshed whenever the string
		// changes.
		UpdateDate = (string)param["update_date"] ;
	}


}


}
