/*
 * Converts one row of the "town_find_material" master table, taken from a generated
 * TownFindMaterial model or a string dictionary, into typed properties. The matching Parse
 * converts the category, type, object, count, hit count and weight columns with ToInt64. It keeps
 * StartDate, EndDate and InsertDate as strings. UpdateDate alone also caches a DateTime for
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
	/// <summary>月読み素材テーブル</summary>
	public class ParsedTownFindMaterial
		: IParsedMasterModel
	{
		#region コンストラクタ

		public ParsedTownFindMaterial() {}

		/// <summary>
		/// mastermodelGenerator 生成時に利用
		/// </summary>
		public ParsedTownFindMaterial(TownFindMaterial model) {
			Parse(model);
		}

		/// <summary>
		/// ハッシュテーブル(プリミティブ型)からの生成時に利用
		/// </summary>
		public ParsedTownFindMaterial(IDictionary param)
		{
			Parse(param);
		}

		#endregion

		string IParsedMasterModel.TableName { get { return "town_find_material"; } }

		void IParsedMasterModel.Parse(IModel model) {
			// Throws InvalidCastException unless the model is a TownFindMaterial.
			Parse((TownFindMaterial)model);
		}
		
		                    /// <summary>言語 or country_TownFindMaterialID</summary>
						public long Id { get; set; }
		/// <summary>確率分類</summary>
						public long Category { get; set; }
		/// <summary>素材種別 1:クエスト 2:召喚石　3:召喚石強化素材</summary>
						public long Type { get; set; }
		/// <summary>素材指定ID(npcId, questID, equip_summon id)</summary>
						public long ObjectId { get; set; }
		/// <summary>この数字分だけ周回（ドロップテーブルから抽出する数）</summary>
						public long Count { get; set; }
		/// <summary>ドロップが発生する確率</summary>
						public long HitCount { get; set; }
		/// <summary>重さ 「/1000」して使う</summary>
						public long Weight { get; set; }
		/// <summary>対象開始日</summary>
	public string StartDate { get; set; }
	/// <summary>対象終了日</summary>
	public string EndDate { get; set; }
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
			// Conversion runs only when the string differs from the stored one, and the stored one
			// starts as null.
			if (this.updateDate_ != value) {
				this.updateDate_ = value ;
				this.parsed_updateDate_ = value.ToDateTime() ;
			}
		}
}


	/// <summary> パース済みの DateTime型の UpdateDate を取得します </summary>
	public DateTime GetParsedUpdateDate() {
		// Returns default(DateTime) until UpdateDate has been set to a non-null string.
		return this.parsed_updateDate_ ;
	}

	/// <summary> 月読み素材テーブル </summary>
	/// <param name="model"> mastermodelGenerator 生成時に利用 </param>
public void Parse(TownFindMaterial model) {
		Id = model.Id.ToInt64() ;
		Category = model.Category.ToInt64() ;
		Type = model.Type.ToInt64() ;
		ObjectId = model.ObjectId.ToInt64() ;
		Count = model.Count.ToInt64() ;
		HitCount = model.HitCount.ToInt64() ;
		// Weight is stored as the raw integer; this class does no division, so any scaling is left
		// to the caller.
		Weight = model.Weight.ToInt64() ;
		// StartDate and EndDate stay strings with no cached DateTime, unlike UpdateDate, so any
		// comparison against them needs its own conversion.
		StartDate = model.StartDate ;
		EndDate = model.EndDate ;
		DeleteFlg = model.DeleteFlg.ToInt64() ;
		InsertDate = model.InsertDate ;
		UpdateDate = model.UpdateDate ;
}

#endregion

	/// <summary> 月読み素材テーブル </summary>
	/// <param name="param"> ハッシュテーブル(プリミティブ型)からの生成時に利用 </param>
	public void Parse(IDictionary param) {
		// Values are cast to string before conversion, so every key, from id through update_date,
		// must hold a string or null.
		Id = ((string)param["id"]).ToInt64() ;
		Category = ((string)param["category"]).ToInt64() ;
		Type = ((string)param["type"]).ToInt64() ;
		ObjectId = ((string)param["object_id"]).ToInt64() ;
		Count = ((string)param["count"]).ToInt64() ;
		HitCount = ((string)param["hit_count"]).ToInt64() ;
		Weight = ((string)param["weight"]).ToInt64() ;
		StartDate = (string)param["start_date"] ;
		EndDate = (string)param["end_date"] ;
		DeleteFlg = ((string)param["delete_flg"]).ToInt64() ;
		InsertDate = (string)param["insert_date"] ;
		UpdateDate = (string)param["update_date"] ;
	}


}


}
