namespace Next
{
	/// <summary>
	/// Properties of a user character form that need its master (from the organise masters) or a
	/// rule of the organise screens.
	/// </summary>
	public static class OrganizeProperty
	{
		/// <summary>Order of a unit outside the party: after every party position (1 to 8).</summary>
		public const int OutOfOrder = 99;

		public static int getRarity(Model.User.CharacterForm cf)
		{
			var form = OrganizeManager.FormMaster(cf.CharacterFormId);
			return form == null ? 0 : (int)form.Rarity;
		}

		public static int getCost(Model.User.CharacterForm cf)
		{
			var form = OrganizeManager.FormMaster(cf.CharacterFormId);
			return form == null ? 0 : (int)form.Cost;
		}

		/// <summary>1 for a form the user has locked (kept), else 0.</summary>
		public static int IsFavoriteForm(Model.User.CharacterForm cf)
		{
			return cf.KeepFlg != 0 ? 1 : 0;
		}
	}
}
