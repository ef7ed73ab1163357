/*
 * Parses the start-of-single-battle reply. It captures the battle id, merges the user's party,
 * characters, forms, skills, equipment and drain trees into gv.Instance.UserData, and replaces the
 * parameter list and gold. It also reads boost, premium membership and tutorial data, plus an
 * optional helper player taken from the first entry of assistant_user. The store is updated before
 * the assistant data is parsed, and Complete is called last.
 */
using System.Linq;
using ModelsUtil;


namespace Network
{
	// Response クラス定義
	public class SingleBattleStartBattleResponse : ResponseBase
	{
		/// <summary>
		/// Read with Convert.ToString, so a numeric battle_id in the JSON still becomes a string.
		/// </summary>
		public string BattleId{ get; private set; }
		public System.Collections.Generic.List<Model.User.Parameter> ParameterList{ get; private set; }
		public System.Collections.Generic.List<Model.User.Party> PartyList{ get; private set; }
		public System.Collections.Generic.List<Model.User.Character> CharacterList{ get; private set; }
		public System.Collections.Generic.List<Model.User.CharacterForm> CharacterFormList{ get; private set; }
		public PartyCharacterData PartyCharacterData{ get; private set; }
		public System.Collections.Generic.List<Model.User.Skill> SkillList{ get; private set; }
		public System.Collections.Generic.List<Model.User.Equipment> EquipmentList{ get; private set; }
		public System.Collections.Generic.List<Model.User.DrainTree> DrainTreeList{ get; private set; }
		public long Gold{ get; private set; }
		public System.Collections.Generic.List<Model.BattleBoost> BoostList{ get; private set; }
		public System.Collections.Generic.List<Model.User.PremiumMember> PremiumMemberList{ get; private set; }
		/// <summary>
		/// Nullable because tutorial_player_form_id is read with GetNullableValue and may be
		/// missing.
		/// </summary>
		public System.Nullable<long> TutorialPlayerFormId{ get; private set; }
		/// <summary>
		/// The four Assistant properties are assigned only inside the nested callbacks below. If
		/// assistant_user is absent, empty or its first element is not a dictionary, they stay
		/// null.
		/// </summary>
		public Model.Assistant AssistantUser{ get; private set; }
		public System.Collections.Generic.List<Model.User.Player> AssistantPlayerList{ get; private set; }
		public System.Collections.Generic.List<Model.User.PlayerModel> AssistantPlayerModelList{ get; private set; }
		public System.Collections.Generic.List<Model.User.Equipment> AssistantEquipmentList{ get; private set; }
		public override void success( HttpRequestCompleteCallback Complete, DefaultHttpRequest.DefaultField Field, System.Collections.Generic.Dictionary<string, object> Response )
		{
			BattleId = System.Convert.ToString( ModelsUtil.ModelsHelper.TryGetValue( Response, "battle_id" ) );
			ParameterList = Utils.ModelUserMethods.ParseToParameterList( "parameter", Response );
			PartyList = Utils.ModelUserMethods.ParseToPartyList( "party", Response );
			// CharacterList and CharacterFormList are both enumerated from this one parse of
			// "character", so it has to be built first.
			PartyCharacterData = new PartyCharacterData( "character", Response );
			CharacterList = this.PartyCharacterData.EnumerateUserCharacters()
				.ToList();
			CharacterFormList = this.PartyCharacterData.EnumerateUserCharacterForms()
				.ToList();
			SkillList = Utils.ModelUserMethods.ParseToSkillList( "skill", Response );
			EquipmentList = Utils.ModelUserMethods.ParseToEquipmentList( "equipment", Response );
			DrainTreeList = Utils.ModelUserMethods.ParseToDrainTreeList( "drain_tree", Response );
			Gold = System.Convert.ToInt64( ModelsUtil.ModelsHelper.TryGetValue( Response, "gold" ) );
			// Boosts are only exposed on the response. They are not written to the store.
			BoostList = Utils.ModelUserMethods.ParseToList( "boost", Response, a => Model.BattleBoost.createBattleBoost( a ) );
			PremiumMemberList = Utils.ModelUserMethods.ParseToPremiumMemberList( "premium_member", Response );
			TutorialPlayerFormId = Response.GetNullableValue<long>( "tutorial_player_form_id" );
			// Parameter list and gold are set outright, the other lists are merged, and premium
			// members go through the optional setter. Battle id, boosts, tutorial id and assistant
			// data are not stored here.
			gv.Instance.UserData.SetParameterList( ParameterList ).MergeParty( PartyList ).MergeCharacter( CharacterList ).MergeCharacterForm( CharacterFormList ).MergeSkill( SkillList ).MergeEquipment( EquipmentList ).MergeDrainTree( DrainTreeList ).OptionallySetPremiumMemberList( PremiumMemberList ).SetGold( Gold );
			// assistant_user is a list. Only its element at index 0 is used, and it has to be a
			// Dictionary<string, object> for As to run the innermost callback.
			Response.OptionallyGetValue<System.Collections.Generic.List<object>>( "assistant_user", true, a =>
			{
				a.OptionallyGetValue( 0, false, a2 =>
				{
					a2.As<System.Collections.Generic.Dictionary<string, object>>( true, assistant =>
					{
						AssistantUser = Model.Assistant.createAssistant( assistant );
						// The helper's player, player model and equipment are parsed from the
						// assistant's own dictionary, not from the top-level response.
						AssistantPlayerList = Utils.ModelUserMethods.ParseToPlayer( "player", assistant );
						AssistantPlayerModelList = Utils.ModelUserMethods.ParseToPlayerModelList( "player_model", assistant );
						AssistantEquipmentList = Utils.ModelUserMethods.ParseToEquipmentList( "equipment", assistant );
					} );
				} );
			} );
			// Complete runs after the optional assistant block, so callbacks see every property
			// that could be filled.
			Complete();
		}
	}
}
