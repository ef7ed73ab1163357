/*
 * Represents one row of the "tutorial" master table, built from a generated Tutorial model or from
 * a string dictionary keyed by snake_case columns. Parse converts Id, SequenceNo, QuestSceneId,
 * Priority and DeleteFlg with ToInt64, and keeps Name, DisplayName and InsertDate as strings. It
 * routes UpdateDate through a setter that caches a DateTime for GetParsedUpdateDate.
 */
using ModelsUtil;
using System;
using System.Collections;
using UnityLibs;
using Model.Master.Interfaces;
using Model.Master;

namespace Model.Master
{
	/// <summary>チュートリアル</summary>
	public class ParsedTutorial
		: IParsedMasterModel
	{
		#region コンストラクタ

		public ParsedTutorial() {}

		/// <summary>
		/// mastermodelGenerator 生成時に利用
		/// </summary>
		public ParsedTutorial(Tutorial model) {
			Parse(model);
		}

		/// <summary>
		/// ハッシュテーブル(プリミティブ型)からの生成時に利用
		/// </summary>
		public ParsedTutorial(IDictionary param)
		{
			Parse(param);
		}

		#endregion

		string IParsedMasterModel.TableName { get { return "tutorial"; } }

		void IParsedMasterModel.Parse(IModel model) {
			// The cast throws InvalidCastException for any model other than Tutorial.
			Parse((Tutorial)model);
		}
		
		                    /// <summary>チュートリアルID</summary>
						public long Id { get; set; }
						public long SequenceNo { get; set; }
		/// <summary>チュートリアル名</summary>
	public string Name { get; set; }
						public long QuestSceneId { get; set; }
						public long Priority { get; set; }
	public string DisplayName { get; set; }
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
			// Equal strings skip conversion, so the cached DateTime changes only when the text
			// does.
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

	/// <summary> チュートリアル </summary>
	/// <param name="model"> mastermodelGenerator 生成時に利用 </param>
public void Parse(Tutorial model) {
		Id = model.Id.ToInt64() ;
		SequenceNo = model.SequenceNo.ToInt64() ;
		Name = model.Name ;
		// QuestSceneId and Priority are converted but not interpreted; this class neither resolves
		// the scene nor sorts by priority.
		QuestSceneId = model.QuestSceneId.ToInt64() ;
		Priority = model.Priority.ToInt64() ;
		DisplayName = model.DisplayName ;
		DeleteFlg = model.DeleteFlg.ToInt64() ;
		InsertDate = model.InsertDate ;
		UpdateDate = model.UpdateDate ;
}

#endregion

	/// <summary> チュートリアル </summary>
	/// <param name="param"> ハッシュテーブル(プリミティブ型)からの生成時に利用 </param>
	public void Parse(IDictionary param) {
		// The (string) cast means each value, such as the one under quest_scene_id, must be a
		// string or null.
		Id = ((string)param["id"]).ToInt64() ;
		SequenceNo = ((string)param["sequence_no"]).ToInt64() ;
		Name = (string)param["name"] ;
		QuestSceneId = ((string)param["quest_scene_id"]).ToInt64() ;
		Priority = ((string)param["priority"]).ToInt64() ;
		DisplayName = (string)param["display_name"] ;
		DeleteFlg = ((string)param["delete_flg"]).ToInt64() ;
		InsertDate = (string)param["insert_date"] ;
		UpdateDate = (string)param["update_date"] ;
	}


}


}
