using System.Collections.Generic;
using System.Linq.Expressions;
using static Model.User;
using Character = Model.User.Character;
using Model;
using ModelsUtil;
using Utils;

namespace Network
{
	/// <summary>
	/// Multi battle user.
	/// </summary>
	public class MultiBattleUser
	{
		/// <summary>
		/// Empty lists keep every collection non-null for a user built without server data.
		/// </summary>
		public MultiBattleUser()
		{
			ParameterList = new List<Parameter>();
			PartyList = new List<Party>();
			this.PartyCharacterData = new PartyCharacterData();
			CharacterList = new List<Character>();
			CharacterFormList = new List<CharacterForm>();
			SkillList = new List<Skill>();
			EquipmentList = new List<Equipment>();
			DrainTreeList = new List<DrainTree>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Network.MultiBattleUser"/> class.
		/// </summary>
		/// <param name='Param'>
		/// Parameter.
		/// </param>
		public MultiBattleUser(Dictionary<string, object> Param)
		{
			// Absent user id or relation reads as 0.
			UserId = Param.OptionallyGetValue<long>("user_id", 0);
			Relation = Param.OptionallyGetValue<long>("relation", 0);
			ParameterList = ModelUserMethods.ParseToParameterList("parameter", Param);
			PartyList = ModelUserMethods.ParseToPartyList("party", Param);
			// Must run before the two lines below, which are filled from the character data it
			// parses.
			this.PartyCharacterData = new PartyCharacterData("character", Param);
			// Copies into new lists, so later changes to CharacterList do not touch
			// PartyCharacterData's own collection.
			CharacterList = new List<Character>(this.PartyCharacterData.EnumerateUserCharacters());
			CharacterFormList = new List<CharacterForm>(this.PartyCharacterData.EnumerateUserCharacterForms());
			SkillList = ModelUserMethods.ParseToSkillList("skill", Param);
			EquipmentList = ModelUserMethods.ParseToEquipmentList("equipment", Param);
			DrainTreeList = ModelUserMethods.ParseToDrainTreeList("drain_tree", Param);
		}

		/// <summary>
		/// Gets or sets the user id.
		/// </summary>
		/// <value>
		/// The user id.
		/// </value>
		public long UserId
		{ get; private set; }

		/// <summary>
		/// Gets or sets the relation.
		/// </summary>
		/// <value>
		/// The relation.
		/// </value>
		public long Relation
		{ get; private set; }

		/// <summary>
		/// Gets or sets the parameter list.
		/// </summary>
		/// <value>
		/// The parameter list.
		/// </value>
		public List<Parameter> ParameterList
		{ get; private set; }

		/// <summary>
		/// Gets or sets the party list.
		/// </summary>
		/// <value>
		/// The party list.
		/// </value>
		public List<Model.User.Party> PartyList
		{ get; private set; }
		
		public List<Model.User.Character> CharacterList
		{ get; private set; }
		public List<Model.User.CharacterForm> CharacterFormList
		{ get; private set; }
		public PartyCharacterData PartyCharacterData
		{ get; private set; }

		/// <summary>
		/// Gets or sets the skill list.
		/// </summary>
		/// <value>
		/// The skill list.
		/// </value>
		public List<Skill> SkillList
		{ get; private set; }

		/// <summary>
		/// Gets or sets the equipment list.
		/// </summary>
		/// <value>
		/// The equipment list.
		/// </value>
		public List<Equipment> EquipmentList
		{ get; private set; }

		/// <summary>
		/// Gets or sets the drain tree list.
		/// </summary>
		/// <value>
		/// The drain tree list.
		/// </value>
		public List<DrainTree> DrainTreeList
		{ get; private set; }
	}
}
