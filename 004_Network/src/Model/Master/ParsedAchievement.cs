/*
 * Builds a typed view of one achievement master row. Numeric columns are converted to long through
 * ModelsHelper.ToInt64, while the text columns StartDate, EndDate and InsertDate stay strings.
 * UpdateDate is kept both as text and as a DateTime that is cached when it is set. A row can come
 * from the string-typed Achievement model or from a raw dictionary keyed by snake_case column
 * names, and both Parse overloads assign the same fields in the same order. The constructors
 * delegate to those overloads. The explicit interface members let generic master-loading code
 * parse the row and learn its table name without knowing the concrete type.
 */
namespace Model.Master
{
	using System;
	using System.Collections;
	using ModelsUtil;
	
	/// <summary>
	/// 【自動生成】
	/// achievement
	/// </summary>
	public class ParsedAchievement : Model.Master.Interfaces.IParsedMasterModel
	{
		//==============================
		// Constructor
		//==============================
		
		public ParsedAchievement()
		{
		}

		/// <summary>
		/// Delegates straight to Parse, so a model built this way matches one built empty and then
		/// parsed.
		/// </summary>
		public ParsedAchievement(Achievement model)
		{
			Parse(model);
		}
		
		/// <summary>
		/// Delegates to the dictionary overload of Parse, so the same key and cast rules apply.
		/// </summary>
		public ParsedAchievement(IDictionary param)
		{
			Parse(param);
		}

		//==============================
		// Property
		//==============================
		
		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "achievement"; } }
		

		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// 実績名
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 実績説明
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// 実績グループ
		/// </summary>
		public long GroupNo { get; set; }

		/// <summary>
		/// ランク
		/// </summary>
		public long Rank { get; set; }

		/// <summary>
		/// 条件種別
		/// </summary>
		public long ConditionType { get; set; }

		/// <summary>
		/// 条件値1
		/// </summary>
		public long Value1 { get; set; }

		/// <summary>
		/// 条件値2 
		/// </summary>
		public long Value2 { get; set; }

		/// <summary>
		/// 条件値3
		/// </summary>
		public long Value3 { get; set; }

		/// <summary>
		/// 条件値4
		/// </summary>
		public long Value4 { get; set; }

		/// <summary>
		/// 条件値5
		/// </summary>
		public long Value5 { get; set; }

		/// <summary>
		/// 条件値の種類
		/// </summary>
		public long ValueType { get; set; }

		/// <summary>
		/// 条件値のチェック数
		/// </summary>
		public long ValueCheckNum { get; set; }

		/// <summary>
		/// デフォルトタイトルID
		/// </summary>
		public long TitleId { get; set; }

		/// <summary>
		/// デイリー100ダイヤ配布対象か
		/// </summary>
		public long DailyFlg { get; set; }

		/// <summary>
		/// 途中経過も送るか
		/// </summary>
		public long FriendLogFlg { get; set; }

		/// <summary>
		/// 開始日時
		/// </summary>
		public string StartDate { get; set; }

		/// <summary>
		/// 終了日時
		/// </summary>
		public string EndDate { get; set; }

		/// <summary>
		/// 表示順
		/// </summary>
		public long OrderNo { get; set; }

		/// <summary>
		/// GameCenterのAchivement
		/// </summary>
		public long GameCenterId { get; set; }

		/// <summary>
		/// GooglePlayServiceのAchivement
		/// </summary>
		public long GooglePlayId { get; set; }

		/// <summary>
		/// 有効フラグ
		/// </summary>
		public long DeleteFlg { get; set; }

		/// <summary>
		/// Only the raw text is kept here. Unlike UpdateDate, no parsed date is cached for this
		/// column.
		/// </summary>
		public string InsertDate { get; set; }

		/// <summary>
		/// This backing field lets the setter detect a change and keep the parsed copy in step.
		/// </summary>
		string updateDate_;
		public string UpdateDate {
			get {
				return updateDate_;
			}
			set {
				// A parse happens only when the text actually changes. Setting "X" twice converts
				// once. A first assignment of null matches the initial null, so no parse happens,
				// and the cached date stays at default(DateTime).
				if (updateDate_ != value) {
					updateDate_ = value;
					parsed_updateDate_ = ModelsHelper.ToDateTime(value);
				}
			}
		}

		/// <summary>
		/// Updated only by the UpdateDate setter. GetParsedUpdateDate returns it without converting
		/// again.
		/// </summary>
		System.DateTime parsed_updateDate_;
		public System.DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}

		//==============================
		// 操作メソッド
		//==============================
		public void Parse(Model.Master.Achievement model)
		{
			// Every field is overwritten, so reusing an instance leaves no values from a previous
			// row.
			this.Id = ModelsHelper.ToInt64(model.Id);
			this.Name = model.Name;
			this.Caption = model.Caption;
			this.GroupNo = ModelsHelper.ToInt64(model.GroupNo);
			this.Rank = ModelsHelper.ToInt64(model.Rank);
			this.ConditionType = ModelsHelper.ToInt64(model.ConditionType);
			this.Value1 = ModelsHelper.ToInt64(model.Value1);
			this.Value2 = ModelsHelper.ToInt64(model.Value2);
			this.Value3 = ModelsHelper.ToInt64(model.Value3);
			this.Value4 = ModelsHelper.ToInt64(model.Value4);
			this.Value5 = ModelsHelper.ToInt64(model.Value5);
			this.ValueType = ModelsHelper.ToInt64(model.ValueType);
			this.ValueCheckNum = ModelsHelper.ToInt64(model.ValueCheckNum);
			this.TitleId = ModelsHelper.ToInt64(model.TitleId);
			this.DailyFlg = ModelsHelper.ToInt64(model.DailyFlg);
			this.FriendLogFlg = ModelsHelper.ToInt64(model.FriendLogFlg);
			this.StartDate = model.StartDate;
			this.EndDate = model.EndDate;
			this.OrderNo = ModelsHelper.ToInt64(model.OrderNo);
			this.GameCenterId = ModelsHelper.ToInt64(model.GameCenterId);
			this.GooglePlayId = ModelsHelper.ToInt64(model.GooglePlayId);
			this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			// This goes through the property setter, so the cached DateTime follows the new text.
			this.UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// The cast throws InvalidCastException for any other IModel type. A null model passes the
		/// cast and then fails with NullReferenceException on the first member access in Parse.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((Model.Master.Achievement) model); }

		public void Parse(System.Collections.IDictionary param)
		{
			// Each value is cast to string before conversion. A boxed number such as the long 5
			// therefore throws InvalidCastException instead of being converted.
			this.Id = ModelsHelper.ToInt64((string)param["id"]);
			this.Name = (string)param["name"];
			this.Caption = (string)param["caption"];
			this.GroupNo = ModelsHelper.ToInt64((string)param["group_no"]);
			this.Rank = ModelsHelper.ToInt64((string)param["rank"]);
			this.ConditionType = ModelsHelper.ToInt64((string)param["condition_type"]);
			this.Value1 = ModelsHelper.ToInt64((string)param["value1"]);
			this.Value2 = ModelsHelper.ToInt64((string)param["value2"]);
			this.Value3 = ModelsHelper.ToInt64((string)param["value3"]);
			this.Value4 = ModelsHelper.ToInt64((string)param["value4"]);
			this.Value5 = ModelsHelper.ToInt64((string)param["value5"]);
			this.ValueType = ModelsHelper.ToInt64((string)param["value_type"]);
			this.ValueCheckNum = ModelsHelper.ToInt64((string)param["value_check_num"]);
			this.TitleId = ModelsHelper.ToInt64((string)param["title_id"]);
			this.DailyFlg = ModelsHelper.ToInt64((string)param["daily_flg"]);
			this.FriendLogFlg = ModelsHelper.ToInt64((string)param["friend_log_flg"]);
			this.StartDate = (string)param["start_date"];
			this.EndDate = (string)param["end_date"];
			this.OrderNo = ModelsHelper.ToInt64((string)param["order_no"]);
			this.GameCenterId = ModelsHelper.ToInt64((string)param["game_center_id"]);
			this.GooglePlayId = ModelsHelper.ToInt64((string)param["google_play_id"]);
			this.DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}
	}
}
