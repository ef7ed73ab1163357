/*
 * Holds one barter entry as the player's per-entry state (UserMaterial) paired with its master row
 * (Material), plus any master records the entry refers to, such as a character with its skills, a
 * form, an item, equipment, a stamp or a title. The three checks read both halves, so both must be
 * set before they are called.
 */
namespace Next.Barter.Data
{
	public class GoodsData
	{
		public Model.Barter.Material UserMaterial;
		public Model.Master.ParsedBarterMaterial Material;

		//交換条件複数
		public System.Collections.Generic.List<Model.Master.ParsedBarterDemand> Demands;

		public Model.Master.ParsedCharacter Character;
		public System.Collections.Generic.List<Model.Master.ParsedCharacterSkill> CharacterSkills;

		public Model.Master.ParsedSkill  ActiveSkill;
		public Model.Master.ParsedSkill  SpecialSkill;
		public Model.Master.ParsedCharacterSkill ActiveCharacterSkill;

		public Model.Master.ParsedSkill  LeaderSkill;
		public Model.Master.ParsedSkill  SpecialLeaderSkill;
		public Model.Master.ParsedCharacterSkill LeaderCharacterSkill;

        public Model.Master.ParsedSkill  SupportSkill;
        public Model.Master.ParsedSkill  SpecialSupportSkill;
        public Model.Master.ParsedCharacterSkill SupportCharacterSkill;

		public Model.Master.ParsedCharacterForm CharacterForm;
		public Model.Master.ParsedItem Item;
		public Model.Master.ParsedEquipment Equipment;
		public Model.Master.ParsedEquipmentOption EquipmentOption;
		public Model.Master.ParsedChatStamp ChatStamp;
		public Model.Master.ParsedTitle Title;

		/// <summary>
		/// 交換可能数無限か？
		/// </summary>
		/// <returns>無限ならtrue</returns>
		public bool IsInifinity()
		{
			// A LimitCount of 0 means there is no trade limit, so the remaining count is not
			// consulted.
			return Material.LimitCount == 0;
		}

		/// <summary>
		/// 期間設定が無いか？
		/// </summary>
		/// <returns>期限無いならtrue</returns>
		public bool IsUnlimited()
		{
			return Material.DisplayDateFlg == 0;
		}

		/// <summary>
		/// 交換上限に達しているか？
		/// </summary>
		/// <returns>達しているならtrue</returns>
		public bool IsTradeLimit()
		{
			// Example: LimitCount 5 with Rest 0 gives true, while LimitCount 0 gives false
			// whatever Rest is.
			return IsInifinity() == false && UserMaterial.Rest == 0;
		}
	}
}
