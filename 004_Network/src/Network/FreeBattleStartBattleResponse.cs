/*
 * Handles the reply that starts a free battle. It keeps the battle id and parses two player
 * snapshots, the user's own side and the rival, through the shared abstract UserData parser. Only
 * the self snapshot is written back into the shared user data. The rival's lists, including its
 * player and player model entries, are exposed read-only, and complete runs last, after the merge.
 */
using System;
using System.Collections.Generic;
using Model;
using Utils;
using ModelsUtil;
using static Model.User;

namespace Network
{
	public class FreeBattleStartBattleResponse : ResponseBase
	{
		private string battleId;

		private FreeBattleStartBattleResponse.SelfData self;

		private FreeBattleStartBattleResponse.RivalData rival;

		public string BattleId
		{
			get
			{
				return battleId;
			}
		}

		public FreeBattleStartBattleResponse.SelfData Self
		{
			get
			{
				return self;
			}
		}

		public FreeBattleStartBattleResponse.RivalData Rival
		{
			get
			{
				return rival;
			}
		}

		public FreeBattleStartBattleResponse() : base()
		{
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> param)
		{
			battleId = ModelsHelper.OptionallyGetValue<string>(param, "battle_id", string.Empty, true);
			// Self is created before parsing, so it is non-null even if the parse callback below
			// never runs; in that case all of its lists stay null.
			self = new FreeBattleStartBattleResponse.SelfData();
			// "self" is read as an array, and only its element at index 0 is handed to Parse as a
			// dictionary; any further elements are ignored.
			ModelsHelper.OptionallyGetValue<object>((IList<object>)ModelsHelper.OptionallyGetValue<List<object>>((IDictionary<string, object>)param, "self", (List<object>)null, true), 0, true, (Action<object>)((a) => ModelsHelper.As<Dictionary<string, object>>(a, true, (Action<Dictionary<string, object>>)((b) =>
			{
				self.Parse(b);
			}))));
			rival = new FreeBattleStartBattleResponse.RivalData();
			// The rival section follows the same first-element rule as self.
			ModelsHelper.OptionallyGetValue<object>((IList<object>)ModelsHelper.OptionallyGetValue<List<object>>((IDictionary<string, object>)param, "rival", (List<object>)null, true), 0, true, (Action<object>)((a) => ModelsHelper.As<Dictionary<string, object>>(a, true, (Action<Dictionary<string, object>>)((b) =>
			{
				rival.Parse(b);
			}))));
			SelfData selfdata = self;
			// Only self is merged, innermost first: parameters are set, then parties, characters,
			// character forms, skills, equipment and drain trees are merged. Rival data never
			// reaches the user data.
			ModelUtilsExtensionMethodsAtGeneratedCode.MergeDrainTree(ModelUtilsExtensionMethodsAtGeneratedCode.MergeEquipment(ModelUtilsExtensionMethodsAtGeneratedCode.MergeSkill(ModelUtilsExtensionMethodsAtGeneratedCode.MergeCharacterForm(ModelUtilsExtensionMethodsAtGeneratedCode.MergeCharacter(ModelUtilsExtensionMethodsAtGeneratedCode.MergeParty(ModelUtilsExtensionMethodsAtGeneratedCode.SetParameterList(UniqueComponent<gv>.Instance.UserData, selfdata.ParameterList), selfdata.PartyList), selfdata.CharacterList), selfdata.CharacterFormList), selfdata.SkillList), selfdata.EquipmentList), selfdata.DrainTreeList);
			complete();
		}

		/// <summary>
		/// Base for both snapshots: it holds the lists that one player section yields and fills
		/// them all in Parse, and every getter returns null until Parse has run.
		/// </summary>
		public abstract class UserData
		{
			private List<Parameter> parameterList;

			private List<Party> partyList;

			private List<Model.User.Character> characterList;

			private List<CharacterForm> characterFormList;

			private PartyCharacterData partyCharacterData;

			private List<Skill> skillList;

			private List<Equipment> equipmentList;

			private List<DrainTree> drainTreeList;

			public List<Parameter> ParameterList
			{
				get
				{
					return parameterList;
				}
			}

			public List<Party> PartyList
			{
				get
				{
					return partyList;
				}
			}

			public List<Model.User.Character> CharacterList
			{
				get
				{
					return characterList;
				}
			}

			public List<CharacterForm> CharacterFormList
			{
				get
				{
					return characterFormList;
				}
			}

			public PartyCharacterData PartyCharacterData
			{
				get
				{
					return partyCharacterData;
				}
			}

			public List<Skill> SkillList
			{
				get
				{
					return skillList;
				}
			}

			public List<Equipment> EquipmentList
			{
				get
				{
					return equipmentList;
				}
			}

			public List<DrainTree> DrainTreeList
			{
				get
				{
					return drainTreeList;
				}
			}

			protected UserData()
			{
			}

			/// <summary>
			/// Each list comes from its own key of the section. "character" is parsed once into
			/// PartyCharacterData, and its characters and forms are copied into new lists, so
			/// CharacterList and CharacterFormList are materialized while PartyCharacterData stays
			/// available.
			/// </summary>
			public virtual void Parse(Dictionary<string, object> param)
			{
				parameterList = Utils.ModelUserMethods.ParseToParameterList("parameter", param);
				partyList = Utils.ModelUserMethods.ParseToPartyList("party", param);
				partyCharacterData = new PartyCharacterData("character", param);
				characterList = new List<Model.User.Character>(partyCharacterData.EnumerateUserCharacters());
				characterFormList = new List<CharacterForm>(partyCharacterData.EnumerateUserCharacterForms());
				skillList = Utils.ModelUserMethods.ParseToSkillList("skill", param);
				equipmentList = Utils.ModelUserMethods.ParseToEquipmentList("equipment", param);
				drainTreeList = Utils.ModelUserMethods.ParseToDrainTreeList("drain_tree", param);
			}
		}

		/// <summary>
		/// Own-side snapshot; it parses exactly the base lists.
		/// </summary>
		public sealed class SelfData : FreeBattleStartBattleResponse.UserData
		{
			public SelfData() : base()
			{
			}
		}

		/// <summary>
		/// Rival snapshot, which also carries the rival's player and player model lists.
		/// </summary>
		public sealed class RivalData : FreeBattleStartBattleResponse.UserData
		{
			private List<Player> playerList;

			private List<PlayerModel> playerModelList;

			public List<Player> PlayerList
			{
				get
				{
					return playerList;
				}
			}

			public List<PlayerModel> PlayerModelList
			{
				get
				{
					return playerModelList;
				}
			}

			public RivalData() : base()
			{
			}

			public override void Parse(Dictionary<string, object> param)
			{
                // Base parsing runs first, so the shared lists are filled before the rival-only
                // "player" and "player_model" keys are read.
                base.Parse(param);
                playerList = Utils.ModelUserMethods.ParseToPlayer("player", param);
				playerModelList = Utils.ModelUserMethods.ParseToPlayerModelList("player_model", param);
			}
		}
    }
}
