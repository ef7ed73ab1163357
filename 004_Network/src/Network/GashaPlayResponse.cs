/*
 * Handles a paid gasha draw reply. Success parses the new equipment and characters, new skills,
 * currency and friend point counts, the item list, gift box count, history and opened quest
 * scenes. It applies them to the shared user data through one nested chain and merges the quest
 * scenes on the gv instance. Error changes no local state and only invokes the completion
 * callback.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	/// <summary>
	/// ガシャ実行のレスポンス
	/// </summary>
	public class GashaPlayResponse : ResponseBase
	{
		public AcquiredEquipmentData NewEquipments { get; private set; }
		public AcquiredCharacterData NewCharacters { get; private set; }

		public List<Model.User.Skill> SkillList { get; private set; }

		/// <summary>
		/// Both counts default to 0 and are passed straight to SetCurrency and SetFriendPoint, so
		/// the stored totals take whatever value was read.
		/// </summary>
		public long CurrencyCount { get; private set; }
		public long PointCount { get; private set; }

		/// <summary>
		/// Parsed from item and applied with OptionallySetItemList, while SkillList goes through
		/// MergeSkill instead.
		/// </summary>
		public List<Model.User.Item> Item { get; private set; }

		public long GiftBoxCount { get; private set; }
		public List<Model.GashaHistory> GashaHistory { get; private set; }

		public List<Model.OpenQuestScene> OpenQuestList { get; private set; }
		
		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// Each wrapper is built from its key in the reply and later enumerated for the added
			// characters, forms and equipment.
			this.NewEquipments = new AcquiredEquipmentData ("new_equipments", response);
			this.NewCharacters = new AcquiredCharacterData ("new_characters", response);
			
			this.SkillList = ModelUserMethods.ParseToSkillList ("new_skills", response);

			CurrencyCount = ModelsUtil.ModelsHelper.OptionallyGetValue<long>((response), "currency_count", 0);

			PointCount = ModelsUtil.ModelsHelper.OptionallyGetValue<long>((response), "point_count", 0);
			
			Item = ModelUserMethods.ParseToItemList ("item", response);

			// Gift box count and history are only exposed to the caller; no shared state receives
			// them.
			GiftBoxCount = ModelsUtil.ModelsHelper.OptionallyGetValue<long>((response), "gift_box_count", 0);
			GashaHistory = ModelUserMethods.ParseToList<Model.GashaHistory>("gasha_history", response,
				(a) => { return Model.GashaHistory.createGashaHistory(a);});
			
			// Applied only after the user data chain below. That chain runs MergeCharacter,
			// MergeCharacterForm, MergeEquipment, OptionallySetItemList, SetFriendPoint with
			// PointCount, SetCurrency with CurrencyCount, and finally MergeSkill.
			OpenQuestList = ModelUserMethods.ParseToList<Model.OpenQuestScene>("open_quest_scene_list", response, 
			                                                                   param => { return Model.OpenQuestScene.createOpenQuestScene(param);} );
			
			// 獲得したものでリスト更新
			ModelUtilsExtensionMethodsAtGeneratedCode.
				MergeSkill (ModelUtilsExtensionMethodsAtGeneratedCode.
				            SetCurrency (ModelUtilsExtensionMethodsAtGeneratedCode.
				                         SetFriendPoint (ModelUtilsExtensionMethodsAtGeneratedCode.
				                                         OptionallySetItemList (ModelUtilsExtensionMethodsAtGeneratedCode.
				                                                                MergeEquipment (ModelUtilsExtensionMethodsAtGeneratedCode.
				                                                                                MergeCharacterForm (ModelUtilsExtensionMethodsAtGeneratedCode.
				                                                                                                    MergeCharacter (UniqueComponent<gv>.Instance.UserData,
				                                                                                                                    NewCharacters.EnumerateAddedUserCharacters ()),
				                                                                                                    NewCharacters.EnumerateAddedUserCharacterForms ()),
				                                                                                NewEquipments.EnumerateAddedUserEquipments ()),
				                                                                Item), 
				                         PointCount),
				                         CurrencyCount), 
			                SkillList);
			
			// ローカルのデータを常に使うので上書き(メモリ上ではリストは生きてる)
			UniqueComponent<gv>.Instance.MergeOpenQuestScene(OpenQuestList);

			// 成功のコールバックを実行
			complete.Invoke();
		}
		
		/// <summary>
		/// エラー時のコールバック
		/// </summary>
		public override void error (HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// 処理終了を外部に通知
			complete.Invoke();
		}
	}
}
