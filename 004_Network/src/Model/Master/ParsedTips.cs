/*
 * Turns one row of the "tips" master table, taken from a generated Tips model or a string
 * dictionary, into typed properties. Id, Category and DeleteFlg go through ToInt64, while Title,
 * Content and InsertDate stay strings. UpdateDate also keeps a cached DateTime for
 * GetParsedUpdateDate.
 */
using ModelsUtil;
using System;
using System.Collections;
using UnityLibs;
using Model.Master.Interfaces;
using Model.Master;

namespace Model.Master
{
	/// <summary>tips</summary>
	public class ParsedTips
		: IParsedMasterModel
	{
		#region コンストラクタ

		public ParsedTips() {}

		/// <summary>
		/// mastermodelGenerator 生成時に利用
		/// </summary>
		public ParsedTips(Tips model) {
			Parse(model);
		}

		/// <summary>
		/// ハッシュテーブル(プリミティブ型)からの生成時に利用
		/// </summary>
		public ParsedTips(IDictionary param)
		{
			Parse(param);
		}

		#endregion

		string IParsedMasterModel.TableName { get { return "tips"; } }

		void IParsedMasterModel.Parse(IModel model) {
			// The cast requires a Tips model and throws InvalidCastException otherwise.
			Parse((Tips)model);
		}
		
		                    /// <summary>ID</summary>
						public long Id { get; set; }
		/// <summary>種別</summary>
						public long Category { get; set; }
		/// <summary>タイトル</summary>
	public string Title { get; set; }
	/// <summary>内容</summary>
	public string Content { get; set; }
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
			// Conversion runs only when the string changes, so assigning the same value twice
			// converts once.
			if (this.updateDate_ != value) {
				this.updateDate_ = value ;
				this.parsed_updateDate_ = value.ToDateTime() ;
			}
		}
}


	/// <summary> パース済みの DateTime型の UpdateDate を取得します </summary>
	public DateTime GetParsedUpdateDate() {
		return this.parsed_updateDate_ ;
	}

	/// <summary> tips </summary>
	/// <param name="model"> mastermodelGenerator 生成時に利用 </param>
public void Parse(Tips model) {
		Id = model.Id.ToInt64() ;
		Category = model.Category.ToInt64() ;
		Title = model.Title ;
		Content = model.Content ;
		DeleteFlg = model.DeleteFlg.ToInt64() ;
		InsertDate = model.InsertDate ;
		UpdateDate = model.UpdateDate ;
}

#endregion

	/// <summary> tips </summary>
	/// <param name="param"> ハッシュテーブル(プリミティブ型)からの生成時に利用 </param>
	public void Parse(IDictionary param) {
		// Dictionary values are cast to string, so a non-string value under id, category or any
		// other key throws InvalidCastException before any conversion.
		Id = ((string)param["id"]).ToInt64() ;
		Category = ((string)param["category"]).ToInt64() ;
		Title = (string)param["title"] ;
		Content = (string)param["content"] ;
		DeleteFlg = ((string)param["delete_flg"]).ToInt64() ;
		InsertDate = (string)param["insert_date"] ;
		// Assigned through the setter so the cached DateTime follows the string.
		UpdateDate = (string)param["update_date"] ;
	}


}


}
