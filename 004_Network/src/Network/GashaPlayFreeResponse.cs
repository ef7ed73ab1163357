/*
 * Handles a free gasha draw reply. Success wraps the new equipment and characters and parses the
 * new skills, gift box count, history, point count and opened quest scenes. It then merges
 * characters, character forms, equipment and skills into the shared user data, in that order. The
 * friend point total is overwritten with point_count, and the quest scenes are merged on the gv
 * instance itself rather than on its user data.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	public class GashaPlayFreeResponse : ResponseBase
	{
		/// <summary>
		/// Both wrappers are built from their response keys and supply the enumerations that feed
		/// MergeCharacter, MergeCharacterForm and MergeEquipment.
		/// </summary>
		public AcquiredEquipmentData NewEquipments { get; private set; }
		public AcquiredCharacterData NewCharacters { get; private set; }

		public List<Model.User.Skill> SkillList { get; private set; }

		/// <summary>
		/// The gift box count and history are only exposed to the caller; nothing below writes them
		/// to shared state.
		/// </summary>
		public long GiftBoxCount { get; private set; }
		public List<Model.GashaHistory> GashaHistory { get; private set; }

		public long PointCount { get; private set; }
		public List<Model.OpenQuestScene> OpenQuestList { get; private set; }
		
		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			this.NewEquipments = new AcquiredEquipmentData ("new_equipments", response);
			this.NewCharacters = new AcquiredCharacterData ("new_characters", response);
			
			// Skills come from new_skills rather than skill, and they are merged last.
			this.SkillList = ModelUserMethods.ParseToSkillList ("new_skills", response);
			
			GiftBoxCount = ModelsUtil.ModelsHelper.OptionallyGetValue<long>((response), "gift_box_count", 0);

			GashaHistory = ModelUserMethods.ParseToList<Model.GashaHistory>("gasha_history", response,
				(a) => { return Model.GashaHistory.createGashaHistory(a);});
			
			PointCount = ModelsUtil.ModelsHelper.OptionallyGetValue<long>((response), "point_count", 0);

			OpenQuestList = ModelUserMethods.ParseToList<Model.OpenQuestScene>("open_quest_scene_list", response, 
			                                                                   param => { return Model.OpenQuestScene.createOpenQuestScene(param);} );
			
			// 獲得したものでリスト更新
			ModelUtilsExtensionMethodsAtGeneratedCode.
				MergeSkill (ModelUtilsExtensionMethodsAtGeneratedCode.
				            MergeEquipment (ModelUtilsExtensionMethodsAtGeneratedCode.
				                            MergeCharacterForm (ModelUtilsExtensionMethodsAtGeneratedCode.
				                                                MergeCharacter (UniqueComponent<gv>.Instance.UserData,
				                                                                NewCharacters.EnumerateAddedUserCharacters ()),
				                                                NewCharacters.EnumerateAddedUserCharacterForms ()),
				                            NewEquipments.EnumerateAddedUserEquipments ()),
				            this.SkillList);
			
			// ローカルの保持フレンドポイントを更新する
			UniqueComponent<gv>.Instance.UserData.SetFriendPoint (PointCount);
			
			// ローカルのデータを常に使うので上書き(メモリ上ではリストは生きてる)
			UniqueComponent<gv>.Instance.MergeOpenQuestScene(OpenQuestList);
			
			// 成功のコールバックを実行
			complete.Invoke();
		}
	}
}
