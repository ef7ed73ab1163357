/*
 * Chainable setters for Model.User. Each returns the same instance, and a null Self returns null
 * without touching anything, so a chain started on null stays null.
 */
using System.Collections.Generic;

public static partial class ModelUtilsExtensionMethodsAtGeneratedCode
{
	public static global::Model.User SetArenaMedal(this global::Model.User Self, long Value)
	{
		if (Self == null) return null;
		Self.ArenaMedal = Value;
		return Self;
	}

	/// <summary>
	/// A null Value leaves ArenaHideList as it was.
	/// </summary>
	public static global::Model.User OptionallySetArenaHideList(this global::Model.User Self, List<global::Model.ArenaHide> Value)
	{
		if (Self == null) return null;
		if (Value != null) Self.ArenaHideList = Value;
		return Self;
	}
}
