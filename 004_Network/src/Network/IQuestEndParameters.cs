/*
 * Read-only view of the data returned when a quest ends. It covers whether the quest was cleared
 * and the ids of the next quest and scene. It also carries the collections of rewards, missions,
 * opened scenes and changed user state that came with the result, each list paired with a flag
 * where one is declared.
 */
using System.Collections.Generic;

using Model;
using static Model.QuestState.QuestScene;
using static Model.User;
using Character = Model.User.Character;

namespace Network {
	public interface IQuestEndParameters {
		int									IsQuestClear			{ get; }
		long								NextQuestId				{ get; }
		long								NextQuestSceneId		{ get; }

		List<QuestEndResponse.Reward>		RewardList				{ get; }
		List<QuestMission>					QuestMissionList		{ get; }
		List<OpenQuestScene>				OpenQuestList			{ get; }
		List<Character>						CharacterList			{ get; }
		List<CharacterForm>					CharacterFormList		{ get; }
		PartyCharacterData					PartyCharacterData		{ get; }
		List<Skill>							SkillList				{ get; }
		long								TruncationFlg			{ get; }
		List<Truncation>					TruncationList			{ get; }
		long								SendGiftBoxFlg			{ get; }
		List<GiftBox>						SendGiftBoxList			{ get; }
	}
}
