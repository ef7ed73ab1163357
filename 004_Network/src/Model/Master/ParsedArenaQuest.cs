/*
 * Holds a typed arena_quest row, which links a quest, an arena season and entry requirements with
 * the opposing party's name, level, rank and starting point award. Id and link columns, along with
 * the level, rank and point values, are converted to long. The story texts and ThumbnailImageList
 * stay as plain strings, and ThumbnailImageList is not split into parts here. Both Parse overloads
 * fill the same fields from either the string model or a column-keyed dictionary. UpdateDate also
 * caches a parsed DateTime so that callers can compare dates without reparsing.
 */
namespace Model.Master
{
	using System;
	using System.Collections;
	using ModelsUtil;
	
	/// <summary>
	/// 【自動生成】
	/// arena_quest
	/// </summary>
	public class ParsedArenaQuest : Model.Master.Interfaces.IParsedMasterModel
	{
		//==============================
		// Constructor
		//==============================
		
		public ParsedArenaQuest()
		{
		}

		/// <summary>
		/// Construction and Parse share one code path, so a change to Parse applies here as well.
		/// </summary>
		public ParsedArenaQuest(ArenaQuest model)
		{
			Parse(model);
		}
		
		public ParsedArenaQuest(IDictionary param)
		{
			Parse(param);
		}

		//==============================
		// Property
		//==============================
		
		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "arena_quest"; } }
		

		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// 使用するクエストマスターのアソシエーションID
		/// </summary>
		public long QuestId { get; set; }

		/// <summary>
		/// 使用するアリーナシーズンのアソシエーションID
		/// </summary>
		public long ArenaSeasonId { get; set; }

		/// <summary>
		/// 挑戦可能なアリーナランクの制限
		/// </summary>
		public long NeedArenaRankId { get; set; }

		/// <summary>
		/// クリアが必要な通常クエストの制限 ※「群衆心理」では、A-3クリアがなければ挑戦できない
		/// </summary>
		public long NeedQuestId { get; set; }

		/// <summary>
		/// パーティ名
		/// </summary>
		public string PartyName { get; set; }

		/// <summary>
		/// パーティの平均Lv
		/// </summary>
		public long PartyLevel { get; set; }

		/// <summary>
		/// パーティのアリーナランク
		/// </summary>
		public long PartyArenaRankId { get; set; }

		/// <summary>
		/// 初回撃破時の獲得アリーナポイント
		/// </summary>
		public long DefaultArenaPoint { get; set; }

		/// <summary>
		/// クエスト発生画面で表示される、アリーナでこのクエストが発生した理由を示すテキスト
		/// </summary>
		public string BurstStory { get; set; }

		/// <summary>
		/// クエスト開始時に表示されるストーリー。誰が動いた時にこのクエストが発生したか
		/// </summary>
		public string EncounterStory { get; set; }

		/// <summary>
		/// クエスト開始画面の左中央に表示するサムネイル画像
		/// </summary>
		public string ThumbnailImageList { get; set; }

		/// <summary>
		/// delete_flg
		/// </summary>
		public long DeleteFlg { get; set; }

		/// <summary>
		/// insert_date
		/// </summary>
		public string InsertDate { get; set; }

		/// <summary>
		/// update_date
		/// </summary>
		string updateDate_;
		/// <summary>
		/// Returns the raw text exactly as last assigned. The parsed form comes from
		/// GetParsedUpdateDate.
		/// </summary>
		public string UpdateDate {
			get {
				return updateDate_;
			}
			set {
				// The inequality is a string value comparison, so an equal string from a different
				// source does not trigger a parse.
				if (updateDate_ != value) {
					updateDate_ = value;
					parsed_updateDate_ = ModelsHelper.ToDateTime(value);
				}
			}
		}

		/// <summary>
		/// This stays at default(DateTime) until UpdateDate first receives a non-null value that
		/// differs from the stored one.
		/// </summary>
		System.DateTime parsed_updateDate_;
		public System.DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}

		//==============================
		// 操作メソッド
		//==============================
		public void Parse(Model.Master.ArenaQuest model)
		{
			// Each long field passes through ModelsHelper.ToInt64, so whatever that helper does
			// with empty or bad text decides these values.
			this.Id = ModelsHelper.ToInt64(model.Id);
			this.QuestId = ModelsHelper.ToInt64(model.QuestId);
			this.ArenaSeasonId = ModelsHelper.ToInt64(model.ArenaSeasonId);
			this.NeedArenaRankId = ModelsHelper.ToInt64(model.NeedArenaRankId);
			this.NeedQuestId = ModelsHelper.ToInt64(model.NeedQuestId);
			this.PartyName = model.PartyName;
			this.PartyLevel = ModelsHelper.ToInt64(model.PartyLevel);
			this.PartyArenaRankId = ModelsHelper.ToInt64(model.PartyArenaRankId);
			this.DefaultArenaPoint = ModelsHelper.ToInt64(model.DefaultArenaPoint);
			this.BurstStory = model.BurstStory;
			this.EncounterStory = model.EncounterStory;
			this.ThumbnailImageList = model.ThumbnailImageList;
			this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			this.UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Generic loaders reach Parse through this member. A model of the wrong type fails at the
		/// cast with InvalidCastException.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((Model.Master.ArenaQuest) model); }

		public void Parse(System.Collections.IDictionary param)
		{
			// Keys are the snake_case column names. Each value must already be a string, because a
			// boxed number throws InvalidCastException at the cast.
			this.Id = ModelsHelper.ToInt64((string)param["id"]);
			this.QuestId = ModelsHelper.ToInt64((string)param["quest_id"]);
			this.ArenaSeasonId = ModelsHelper.ToInt64((string)param["arena_season_id"]);
			this.NeedArenaRankId = ModelsHelper.ToInt64((string)param["need_arena_rank_id"]);
			this.NeedQuestId = ModelsHelper.ToInt64((string)param["need_quest_id"]);
			this.PartyName = (string)param["party_name"];
			this.PartyLevel = ModelsHelper.ToInt64((string)param["party_level"]);
			this.PartyArenaRankId = ModelsHelper.ToInt64((string)param["party_arena_rank_id"]);
			this.DefaultArenaPoint = ModelsHelper.ToInt64((string)param["default_arena_point"]);
			this.BurstStory = (string)param["burst_story"];
			this.EncounterStory = (string)param["encounter_story"];
			this.ThumbnailImageList = (string)param["thumbnail_image_list"];
			this.DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}
	}
}
