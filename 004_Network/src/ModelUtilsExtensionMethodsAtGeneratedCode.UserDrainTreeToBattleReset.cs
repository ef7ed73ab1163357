/*
 * Fluent extension methods on Model.User for reading and writing its members, each returning the
 * same User so calls can be chained. Every member gets four shapes: a plain setter, an "optional"
 * setter that skips null or empty-nullable input, a deferred projection over a sequence of users,
 * and a callback getter. For the Id-keyed collections (Equipment, DrainTree, Character,
 * CharacterForm, Skill, Party) there are also remove-by-Id and merge-by-Id helpers. In those, the
 * copying Merge* overloads route through the Merge*ByMove overloads, which take over and alter the
 * list they are given. Because extension methods can be called on a null receiver, every method
 * checks Self first and hands null back unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

public static partial class ModelUtilsExtensionMethodsAtGeneratedCode
{
	/// <summary>
	/// Stores the list reference itself, null included, so the User and the caller share one list
	/// and later edits through either are seen by both. Returning null on a null Self keeps a chain
	/// going, and each later call hits its own null guard.
	/// </summary>
	public static global::Model.User SetEquipmentList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Equipment> Value)
	{
		if( Self == null ) return null;
		Self.EquipmentList = Value;
		return Self;
	}
	
	/// <summary>
	/// Null means "leave as is", so this overload can never clear the list. Clearing needs
	/// SetEquipmentList(null).
	/// </summary>
	public static global::Model.User OptionallySetEquipmentList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Equipment> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.EquipmentList = Value;
		return Self;
	}
	
	/// <summary>
	/// For each id, only the first entry with that Id is removed, and ids with no match are
	/// ignored. Example: Ids [5,7,5] with IdList [5] leave [7,5]; passing [5,5] removes both. Cost
	/// grows with ids times list length.
	/// </summary>
	public static global::Model.User RemoveEquipment(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<long> IdList)
	{
		if( Self == null || object.ReferenceEquals( IdList, null ) ) return Self;
		foreach( var id in IdList )
		{
			foreach( var Equipment in Self.EquipmentList )
			{
				if( Equipment.Id == id )
				{
					// Removing from the list being enumerated is allowed only because the break
					// below leaves the foreach before its enumerator advances again.
					Self.EquipmentList.Remove( Equipment );
					break;
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// The input is copied once into a new list so the ByMove overload's removals and its possible
	/// adoption of the list never touch the caller's collection. This also means a lazy sequence is
	/// enumerated exactly once.
	/// </summary>
	public static global::Model.User MergeEquipment(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<global::Model.User.Equipment> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		return MergeEquipmentByMove(Self,new global::System.Collections.Generic.List<global::Model.User.Equipment>( Source ));
	}
	
	/// <summary>
	/// Upserts by Id and takes ownership of Source: matched items are removed from it, and if the
	/// User's list is null or empty, Source itself becomes EquipmentList. Callers must not reuse
	/// Source afterwards. Existing entries keep their positions; only their objects are swapped.
	/// </summary>
	public static global::Model.User MergeEquipmentByMove(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Equipment> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		var toList = Self.EquipmentList;
		// An empty Source changes nothing, so a null EquipmentList stays null rather than becoming
		// an empty list.
		if( Source.Count > 0 )
		{
			if( object.ReferenceEquals( toList, null ) || toList.Count <= 0 )
			{
				// No copy is made here; later edits to Source show up in the User.
				Self.EquipmentList = Source;
			}
			else
			{
				// Each existing entry is replaced by the first Source entry with the same Id, and
				// that Source entry is removed so it is not appended again. Example: target Ids
				// [1,2], Source Ids [2,3] gives [1, new 2]; Source shrinks to [3].
				for( int i = 0; i < toList.Count; ++i )
				{
					var id = toList[ i ].Id;
					for( int j = 0; j < Source.Count; ++j )
					{
						if( id == Source[ j ].Id )
						{
							toList[ i ] = Source[ j ];
							// Removing here and breaking right away keeps j valid. Each Source
							// item can replace at most one target entry.
							Source.RemoveAt( j );
							break;
						}
					}
				}
				// Whatever is left in Source has no Id match in the target, so it is appended in
				// its original order. Continuing the example: [1, new 2, 3].
				for( int j = 0; j < Source.Count; ++j )
				{
					toList.Add( Source[ j ] );
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// Runs lazily, so the null check and the reading happen only when the result is enumerated,
	/// not when this is called. Each yielded value is the User's own list reference, possibly null,
	/// not a copy.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.User.Equipment>> GetEquipmentList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.EquipmentList;
	}
	
	/// <summary>
	/// Lets a read sit inside a fluent chain. OnGot is skipped when Self or OnGot is null, but it
	/// is still called when the list itself is null.
	/// </summary>
	public static global::Model.User GetEquipmentList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.User.Equipment>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.EquipmentList );
		return Self;
	}
	
	/// <summary>
	/// Same reference-sharing rule as the other plain setters: the given list, or null, is stored
	/// directly.
	/// </summary>
	public static global::Model.User SetDrainTreeList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.DrainTree> Value)
	{
		if( Self == null ) return null;
		Self.DrainTreeList = Value;
		return Self;
	}
	
	/// <summary>
	/// A null Value is treated as "no change", so existing trees stay in place.
	/// </summary>
	public static global::Model.User OptionallySetDrainTreeList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.DrainTree> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.DrainTreeList = Value;
		return Self;
	}
	
	/// <summary>
	/// Repeating an id in IdList removes one more entry with that Id each time. An id absent from
	/// the list costs a full scan and removes nothing.
	/// </summary>
	public static global::Model.User RemoveDrainTree(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<long> IdList)
	{
		if( Self == null || object.ReferenceEquals( IdList, null ) ) return Self;
		foreach( var id in IdList )
		{
			foreach( var DrainTree in Self.DrainTreeList )
			{
				if( DrainTree.Id == id )
				{
					// Safe to remove mid-enumeration only because of the immediate break that
					// follows.
					Self.DrainTreeList.Remove( DrainTree );
					break;
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// Copies Source first so the caller's collection stays intact while the ByMove overload
	/// consumes its own list.
	/// </summary>
	public static global::Model.User MergeDrainTree(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<global::Model.User.DrainTree> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		return MergeDrainTreeByMove(Self,new global::System.Collections.Generic.List<global::Model.User.DrainTree>( Source ));
	}
	
	/// <summary>
	/// Id-based upsert that consumes Source. Example with duplicates in Source: target [4], Source
	/// [4a,4b] replaces 4 with 4a, removes 4a, then appends 4b, giving [4a,4b].
	/// </summary>
	public static global::Model.User MergeDrainTreeByMove(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.DrainTree> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		var toList = Self.DrainTreeList;
		// Empty Source leaves DrainTreeList untouched, even when it is null.
		if( Source.Count > 0 )
		{
			if( object.ReferenceEquals( toList, null ) || toList.Count <= 0 )
			{
				// Source is adopted as the list object itself, so the caller now shares it with
				// the User.
				Self.DrainTreeList = Source;
			}
			else
			{
				// Target Count is read on every pass, but nothing is added inside this loop, so
				// only the original entries are visited.
				for( int i = 0; i < toList.Count; ++i )
				{
					var id = toList[ i ].Id;
					for( int j = 0; j < Source.Count; ++j )
					{
						if( id == Source[ j ].Id )
						{
							toList[ i ] = Source[ j ];
							Source.RemoveAt( j );
							break;
						}
					}
				}
				// Appends the remaining Source items, which had no matching target Id or were
				// extra duplicates.
				for( int j = 0; j < Source.Count; ++j )
				{
					toList.Add( Source[ j ] );
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// Deferred: nothing is read until enumeration, and a null sequence yields nothing instead of
	/// failing at call time.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.User.DrainTree>> GetDrainTreeList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.DrainTreeList;
	}
	
	/// <summary>
	/// Passes the live list to OnGot, so changes made in the callback affect the User.
	/// </summary>
	public static global::Model.User GetDrainTreeList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.User.DrainTree>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.DrainTreeList );
		return Self;
	}
	
	/// <summary>
	/// Direct reference assignment; a null Value clears CharacterList.
	/// </summary>
	public static global::Model.User SetCharacterList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Character> Value)
	{
		if( Self == null ) return null;
		Self.CharacterList = Value;
		return Self;
	}
	
	/// <summary>
	/// Only a non-null list replaces CharacterList.
	/// </summary>
	public static global::Model.User OptionallySetCharacterList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Character> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.CharacterList = Value;
		return Self;
	}
	
	/// <summary>
	/// Removes by matching Id, first match only per requested id, keeping the order of the
	/// remaining characters.
	/// </summary>
	public static global::Model.User RemoveCharacter(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<long> IdList)
	{
		if( Self == null || object.ReferenceEquals( IdList, null ) ) return Self;
		foreach( var id in IdList )
		{
			foreach( var Character in Self.CharacterList )
			{
				if( Character.Id == id )
				{
					Self.CharacterList.Remove( Character );
					break;
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// Materializes any sequence into a fresh list so the consuming merge cannot reach the caller's
	/// data.
	/// </summary>
	public static global::Model.User MergeCharacter(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<global::Model.User.Character> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		return MergeCharacterByMove(Self,new global::System.Collections.Generic.List<global::Model.User.Character>( Source ));
	}
	
	/// <summary>
	/// Consumes Source while upserting by Id. When the target holds duplicate Ids, each one takes
	/// the next Source item with that Id. Example: target [8,8], Source [8x,8y] gives [8x,8y];
	/// Source [8x] alone gives [8x,8].
	/// </summary>
	public static global::Model.User MergeCharacterByMove(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Character> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		var toList = Self.CharacterList;
		if( Source.Count > 0 )
		{
			if( object.ReferenceEquals( toList, null ) || toList.Count <= 0 )
			{
				// Empty or missing target: Source becomes the list, with no Id matching done.
				Self.CharacterList = Source;
			}
			else
			{
				for( int i = 0; i < toList.Count; ++i )
				{
					var id = toList[ i ].Id;
					for( int j = 0; j < Source.Count; ++j )
					{
						if( id == Source[ j ].Id )
						{
							// The replacement swaps the object at the same index, so positions in
							// CharacterList stay the same.
							toList[ i ] = Source[ j ];
							Source.RemoveAt( j );
							break;
						}
					}
				}
				// New Ids go to the end, in Source order.
				for( int j = 0; j < Source.Count; ++j )
				{
					toList.Add( Source[ j ] );
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// Lazily yields each user's CharacterList reference. A null sequence produces an empty result.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.User.Character>> GetCharacterList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.CharacterList;
	}
	
	/// <summary>
	/// Callback read; it returns Self unchanged so the chain can go on.
	/// </summary>
	public static global::Model.User GetCharacterList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.User.Character>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.CharacterList );
		return Self;
	}
	
	/// <summary>
	/// Stores the reference as given, null included.
	/// </summary>
	public static global::Model.User SetCharacterFormList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.CharacterForm> Value)
	{
		if( Self == null ) return null;
		Self.CharacterFormList = Value;
		return Self;
	}
	
	/// <summary>
	/// Skips null so partial updates can leave CharacterFormList as it is.
	/// </summary>
	public static global::Model.User OptionallySetCharacterFormList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.CharacterForm> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.CharacterFormList = Value;
		return Self;
	}
	
	/// <summary>
	/// One removal per requested id, first Id match only. Unknown ids are ignored.
	/// </summary>
	public static global::Model.User RemoveCharacterForm(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<long> IdList)
	{
		if( Self == null || object.ReferenceEquals( IdList, null ) ) return Self;
		foreach( var id in IdList )
		{
			foreach( var CharacterForm in Self.CharacterFormList )
			{
				if( CharacterForm.Id == id )
				{
					Self.CharacterFormList.Remove( CharacterForm );
					break;
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// Copies the input once; the consuming overload then edits only that copy.
	/// </summary>
	public static global::Model.User MergeCharacterForm(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<global::Model.User.CharacterForm> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		return MergeCharacterFormByMove(Self,new global::System.Collections.Generic.List<global::Model.User.CharacterForm>( Source ));
	}
	
	/// <summary>
	/// Same upsert as the other merges. Example: target [1,2,3], Source [3,9] gives [1,2,new 3,9],
	/// and Source is left as [9].
	/// </summary>
	public static global::Model.User MergeCharacterFormByMove(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.CharacterForm> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		var toList = Self.CharacterFormList;
		if( Source.Count > 0 )
		{
			if( object.ReferenceEquals( toList, null ) || toList.Count <= 0 )
			{
				// Adoption without copying: Source and CharacterFormList become the same object.
				Self.CharacterFormList = Source;
			}
			else
			{
				for( int i = 0; i < toList.Count; ++i )
				{
					var id = toList[ i ].Id;
					for( int j = 0; j < Source.Count; ++j )
					{
						if( id == Source[ j ].Id )
						{
							toList[ i ] = Source[ j ];
							Source.RemoveAt( j );
							break;
						}
					}
				}
				// Leftovers are Ids not found in the target, appended after the existing forms.
				for( int j = 0; j < Source.Count; ++j )
				{
					toList.Add( Source[ j ] );
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// Deferred projection; work happens per item during enumeration.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.User.CharacterForm>> GetCharacterFormList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.CharacterFormList;
	}
	
	/// <summary>
	/// OnGot receives the live list, not a snapshot.
	/// </summary>
	public static global::Model.User GetCharacterFormList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.User.CharacterForm>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.CharacterFormList );
		return Self;
	}
	
	/// <summary>
	/// Plain setter; a null Value clears SkillList.
	/// </summary>
	public static global::Model.User SetSkillList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Skill> Value)
	{
		if( Self == null ) return null;
		Self.SkillList = Value;
		return Self;
	}
	
	/// <summary>
	/// Null input leaves SkillList as it is.
	/// </summary>
	public static global::Model.User OptionallySetSkillList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Skill> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.SkillList = Value;
		return Self;
	}
	
	/// <summary>
	/// Each id removes at most one matching skill. To drop every duplicate, that id must appear as
	/// many times as it occurs.
	/// </summary>
	public static global::Model.User RemoveSkill(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<long> IdList)
	{
		if( Self == null || object.ReferenceEquals( IdList, null ) ) return Self;
		foreach( var id in IdList )
		{
			foreach( var Skill in Self.SkillList )
			{
				if( Skill.Id == id )
				{
					// The break after Remove is what keeps the foreach from advancing over the
					// modified list.
					Self.SkillList.Remove( Skill );
					break;
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// Copying here lets callers pass arrays or lazy queries without them being changed.
	/// </summary>
	public static global::Model.User MergeSkill(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<global::Model.User.Skill> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		return MergeSkillByMove(Self,new global::System.Collections.Generic.List<global::Model.User.Skill>( Source ));
	}
	
	/// <summary>
	/// Consuming upsert by Id. An empty Source is a no-op, an empty target adopts Source, and
	/// otherwise matches are replaced in place and the rest are appended.
	/// </summary>
	public static global::Model.User MergeSkillByMove(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Skill> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		var toList = Self.SkillList;
		if( Source.Count > 0 )
		{
			if( object.ReferenceEquals( toList, null ) || toList.Count <= 0 )
			{
				Self.SkillList = Source;
			}
			else
			{
				for( int i = 0; i < toList.Count; ++i )
				{
					var id = toList[ i ].Id;
					for( int j = 0; j < Source.Count; ++j )
					{
						if( id == Source[ j ].Id )
						{
							// The first Source item with this Id wins. Later items with the same
							// Id either match later target entries or get appended.
							toList[ i ] = Source[ j ];
							Source.RemoveAt( j );
							break;
						}
					}
				}
				// Appends the unmatched remainder of Source in order.
				for( int j = 0; j < Source.Count; ++j )
				{
					toList.Add( Source[ j ] );
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// Yields SkillList references lazily, one per user.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.User.Skill>> GetSkillList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.SkillList;
	}
	
	/// <summary>
	/// Skips OnGot when Self or OnGot is null and returns Self either way.
	/// </summary>
	public static global::Model.User GetSkillList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.User.Skill>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.SkillList );
		return Self;
	}
	
	/// <summary>
	/// Shares the caller's list, or null, with the User.
	/// </summary>
	public static global::Model.User SetPartyList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Party> Value)
	{
		if( Self == null ) return null;
		Self.PartyList = Value;
		return Self;
	}
	
	/// <summary>
	/// Non-null only; a null Value means "keep the current parties".
	/// </summary>
	public static global::Model.User OptionallySetPartyList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Party> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.PartyList = Value;
		return Self;
	}
	
	/// <summary>
	/// Removes the first party per requested Id. Repeated ids remove repeated matches.
	/// </summary>
	public static global::Model.User RemoveParty(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<long> IdList)
	{
		if( Self == null || object.ReferenceEquals( IdList, null ) ) return Self;
		foreach( var id in IdList )
		{
			foreach( var Party in Self.PartyList )
			{
				if( Party.Id == id )
				{
					Self.PartyList.Remove( Party );
					break;
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// Works on a copy so the caller's parties are not removed from or adopted.
	/// </summary>
	public static global::Model.User MergeParty(this global::Model.User Self, global::System.Collections.Generic.IEnumerable<global::Model.User.Party> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		return MergePartyByMove(Self,new global::System.Collections.Generic.List<global::Model.User.Party>( Source ));
	}
	
	/// <summary>
	/// Upsert by Id that consumes Source. Example: target [10,20], Source [20,30,10] gives [new 10,
	/// new 20, 30].
	/// </summary>
	public static global::Model.User MergePartyByMove(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Party> Source)
	{
		if( Self == null || object.ReferenceEquals( Source, null ) ) return Self;
		var toList = Self.PartyList;
		if( Source.Count > 0 )
		{
			if( object.ReferenceEquals( toList, null ) || toList.Count <= 0 )
			{
				// Source becomes PartyList directly, so both names now point to one list.
				Self.PartyList = Source;
			}
			else
			{
				for( int i = 0; i < toList.Count; ++i )
				{
					var id = toList[ i ].Id;
					for( int j = 0; j < Source.Count; ++j )
					{
						if( id == Source[ j ].Id )
						{
							toList[ i ] = Source[ j ];
							Source.RemoveAt( j );
							break;
						}
					}
				}
				// Only Source items that matched no existing party are left here, and they are
				// appended.
				for( int j = 0; j < Source.Count; ++j )
				{
					toList.Add( Source[ j ] );
				}
			}
		}
		return Self;
	}
	
	/// <summary>
	/// Deferred projection of each user's PartyList.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.User.Party>> GetPartyList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.PartyList;
	}
	
	/// <summary>
	/// Callback read of the live PartyList.
	/// </summary>
	public static global::Model.User GetPartyList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.User.Party>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.PartyList );
		return Self;
	}
	
	/// <summary>
	/// Chat messages have only set and get helpers; there is no remove or merge by Id for them.
	/// </summary>
	public static global::Model.User SetChatMessageList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.ChatMessage> Value)
	{
		if( Self == null ) return null;
		Self.ChatMessageList = Value;
		return Self;
	}
	
	/// <summary>
	/// A null Value leaves ChatMessageList unchanged.
	/// </summary>
	public static global::Model.User OptionallySetChatMessageList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.ChatMessage> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.ChatMessageList = Value;
		return Self;
	}
	
	/// <summary>
	/// Lazily yields each user's ChatMessageList reference.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.User.ChatMessage>> GetChatMessageList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.ChatMessageList;
	}
	
	/// <summary>
	/// Hands the live list to OnGot unless Self or OnGot is null.
	/// </summary>
	public static global::Model.User GetChatMessageList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.User.ChatMessage>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.ChatMessageList );
		return Self;
	}
	
	/// <summary>
	/// Stores the given stamp list reference, or null.
	/// </summary>
	public static global::Model.User SetChatStampList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.ChatStamp> Value)
	{
		if( Self == null ) return null;
		Self.ChatStampList = Value;
		return Self;
	}
	
	/// <summary>
	/// Only a non-null list replaces ChatStampList.
	/// </summary>
	public static global::Model.User OptionallySetChatStampList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.ChatStamp> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.ChatStampList = Value;
		return Self;
	}
	
	/// <summary>
	/// Deferred: nothing is read until the result is enumerated.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.User.ChatStamp>> GetChatStampList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.ChatStampList;
	}
	
	/// <summary>
	/// Callback read; Self is returned for chaining.
	/// </summary>
	public static global::Model.User GetChatStampList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.User.ChatStamp>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.ChatStampList );
		return Self;
	}
	
	/// <summary>
	/// The element type here is Model.LoginBonus.LoginBonusData, not a type nested in User. The
	/// reference is stored as given.
	/// </summary>
	public static global::Model.User SetLoginBonus(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.LoginBonus.LoginBonusData> Value)
	{
		if( Self == null ) return null;
		Self.LoginBonus = Value;
		return Self;
	}
	
	/// <summary>
	/// A null Value keeps the current LoginBonus list.
	/// </summary>
	public static global::Model.User OptionallySetLoginBonus(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.LoginBonus.LoginBonusData> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.LoginBonus = Value;
		return Self;
	}
	
	/// <summary>
	/// Yields each user's LoginBonus list lazily.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.LoginBonus.LoginBonusData>> GetLoginBonus(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.LoginBonus;
	}
	
	/// <summary>
	/// Reads LoginBonus through a callback without breaking the chain.
	/// </summary>
	public static global::Model.User GetLoginBonus(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.LoginBonus.LoginBonusData>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.LoginBonus );
		return Self;
	}
	
	/// <summary>
	/// Shares the given ArenaScoreList reference with the User.
	/// </summary>
	public static global::Model.User SetArenaScoreList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.ArenaScore> Value)
	{
		if( Self == null ) return null;
		Self.ArenaScoreList = Value;
		return Self;
	}
	
	/// <summary>
	/// Null means no change here.
	/// </summary>
	public static global::Model.User OptionallySetArenaScoreList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.ArenaScore> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.ArenaScoreList = Value;
		return Self;
	}
	
	/// <summary>
	/// Deferred projection over users.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.User.ArenaScore>> GetArenaScoreList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.ArenaScoreList;
	}
	
	/// <summary>
	/// Callback read of ArenaScoreList.
	/// </summary>
	public static global::Model.User GetArenaScoreList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.User.ArenaScore>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.ArenaScoreList );
		return Self;
	}
	
	/// <summary>
	/// Value-type setter: the long is copied in, so nothing is shared with the caller.
	/// </summary>
	public static global::Model.User SetTutorialProgress(this global::Model.User Self, long Value)
	{
		if( Self == null ) return null;
		Self.TutorialProgress = Value;
		return Self;
	}
	
	/// <summary>
	/// Nullable input: only a value that is present is written, so 0 is stored while null leaves
	/// TutorialProgress unchanged.
	/// </summary>
	public static global::Model.User OptionallySetTutorialProgress(this global::Model.User Self, long? Value)
	{
		if( Self == null ) return null;
		if( Value.HasValue )
		Self.TutorialProgress = Value.Value;
		return Self;
	}
	
	/// <summary>
	/// Yields the long value of each user lazily.
	/// </summary>
	public static IEnumerable<long> GetTutorialProgress(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.TutorialProgress;
	}
	
	/// <summary>
	/// OnGot receives a copy of the number, so changing it there does not affect the User.
	/// </summary>
	public static global::Model.User GetTutorialProgress(this global::Model.User Self, global::System.Action<long> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.TutorialProgress );
		return Self;
	}
	
	/// <summary>
	/// Stores the given long.
	/// </summary>
	public static global::Model.User SetTutorialStatus(this global::Model.User Self, long Value)
	{
		if( Self == null ) return null;
		Self.TutorialStatus = Value;
		return Self;
	}
	
	/// <summary>
	/// Writes only when Value.HasValue is true. A present 0 still overwrites.
	/// </summary>
	public static global::Model.User OptionallySetTutorialStatus(this global::Model.User Self, long? Value)
	{
		if( Self == null ) return null;
		if( Value.HasValue )
		Self.TutorialStatus = Value.Value;
		return Self;
	}
	
	/// <summary>
	/// Lazy sequence of TutorialStatus values.
	/// </summary>
	public static IEnumerable<long> GetTutorialStatus(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.TutorialStatus;
	}
	
	/// <summary>
	/// Passes the value to OnGot and returns Self.
	/// </summary>
	public static global::Model.User GetTutorialStatus(this global::Model.User Self, global::System.Action<long> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.TutorialStatus );
		return Self;
	}
	
	/// <summary>
	/// TutorialInfoList is a string here, stored as given, null included.
	/// </summary>
	public static global::Model.User SetTutorialInfoList(this global::Model.User Self, string Value)
	{
		if( Self == null ) return null;
		Self.TutorialInfoList = Value;
		return Self;
	}
	
	/// <summary>
	/// A null string is skipped, but an empty string is written.
	/// </summary>
	public static global::Model.User OptionallySetTutorialInfoList(this global::Model.User Self, string Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.TutorialInfoList = Value;
		return Self;
	}
	
	/// <summary>
	/// Yields each user's TutorialInfoList string lazily.
	/// </summary>
	public static IEnumerable<string> GetTutorialInfoList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.TutorialInfoList;
	}
	
	/// <summary>
	/// Callback read of the string.
	/// </summary>
	public static global::Model.User GetTutorialInfoList(this global::Model.User Self, global::System.Action<string> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.TutorialInfoList );
		return Self;
	}
	
	/// <summary>
	/// Stores the list reference directly, so it is shared with the caller.
	/// </summary>
	public static global::Model.User SetPremiumMemberList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.PremiumMember> Value)
	{
		if( Self == null ) return null;
		Self.PremiumMemberList = Value;
		return Self;
	}
	
	/// <summary>
	/// Replaces PremiumMemberList only when Value is non-null.
	/// </summary>
	public static global::Model.User OptionallySetPremiumMemberList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.PremiumMember> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.PremiumMemberList = Value;
		return Self;
	}
	
	/// <summary>
	/// Deferred per-user projection.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.User.PremiumMember>> GetPremiumMemberList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.PremiumMemberList;
	}
	
	/// <summary>
	/// OnGot gets the live list.
	/// </summary>
	public static global::Model.User GetPremiumMemberList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.User.PremiumMember>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.PremiumMemberList );
		return Self;
	}
	
	/// <summary>
	/// Elements are Model.Assistant; the reference is assigned as is.
	/// </summary>
	public static global::Model.User SetAssistantUserList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.Assistant> Value)
	{
		if( Self == null ) return null;
		Self.AssistantUserList = Value;
		return Self;
	}
	
	/// <summary>
	/// A null Value leaves AssistantUserList untouched.
	/// </summary>
	public static global::Model.User OptionallySetAssistantUserList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.Assistant> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.AssistantUserList = Value;
		return Self;
	}
	
	/// <summary>
	/// Lazily yields each user's AssistantUserList.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.Assistant>> GetAssistantUserList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.AssistantUserList;
	}
	
	/// <summary>
	/// Callback read; it is skipped for a null Self or a null OnGot.
	/// </summary>
	public static global::Model.User GetAssistantUserList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.Assistant>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.AssistantUserList );
		return Self;
	}
	
	/// <summary>
	/// Stores the VipList reference, or null, directly.
	/// </summary>
	public static global::Model.User SetVipList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Vip> Value)
	{
		if( Self == null ) return null;
		Self.VipList = Value;
		return Self;
	}
	
	/// <summary>
	/// Null input leaves VipList as it is.
	/// </summary>
	public static global::Model.User OptionallySetVipList(this global::Model.User Self, global::System.Collections.Generic.List<global::Model.User.Vip> Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.VipList = Value;
		return Self;
	}
	
	/// <summary>
	/// Deferred projection of VipList references.
	/// </summary>
	public static IEnumerable<global::System.Collections.Generic.List<global::Model.User.Vip>> GetVipList(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.VipList;
	}
	
	/// <summary>
	/// Callback read, chained.
	/// </summary>
	public static global::Model.User GetVipList(this global::Model.User Self, global::System.Action<global::System.Collections.Generic.List<global::Model.User.Vip>> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.VipList );
		return Self;
	}
	
	/// <summary>
	/// ServerDate is kept as a string, with no parsing or format check.
	/// </summary>
	public static global::Model.User SetServerDate(this global::Model.User Self, string Value)
	{
		if( Self == null ) return null;
		Self.ServerDate = Value;
		return Self;
	}
	
	/// <summary>
	/// Only a non-null string replaces ServerDate; an empty string still replaces it.
	/// </summary>
	public static global::Model.User OptionallySetServerDate(this global::Model.User Self, string Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.ServerDate = Value;
		return Self;
	}
	
	/// <summary>
	/// Yields each user's ServerDate string lazily.
	/// </summary>
	public static IEnumerable<string> GetServerDate(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.ServerDate;
	}
	
	/// <summary>
	/// Hands the raw string to OnGot.
	/// </summary>
	public static global::Model.User GetServerDate(this global::Model.User Self, global::System.Action<string> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.ServerDate );
		return Self;
	}
	
	/// <summary>
	/// Stores the long as given, with no range check.
	/// </summary>
	public static global::Model.User SetBattleResetFlg(this global::Model.User Self, long Value)
	{
		if( Self == null ) return null;
		Self.BattleResetFlg = Value;
		return Self;
	}
	
	/// <summary>
	/// Writes BattleResetFlg only when a value is present, so 0 is stored but null is not.
	/// </summary>
	public static global::Model.User OptionallySetBattleResetFlg(this global::Model.User Self, long? Value)
	{
		if( Self == null ) return null;
		if( Value.HasValue )
		Self.BattleResetFlg = Value.Value;
		return Self;
	}
	
	/// <summary>
	/// Lazy sequence of BattleResetFlg values.
	/// </summary>
	public static IEnumerable<long> GetBattleResetFlg(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.BattleResetFlg;
	}
	
	/// <summary>
	/// Passes the value to OnGot.
	/// </summary>
	public static global::Model.User GetBattleResetFlg(this global::Model.User Self, global::System.Action<long> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.BattleResetFlg );
		return Self;
	}
	
	/// <summary>
	/// Stored as the given string, with no format check.
	/// </summary>
	public static global::Model.User SetWebDomain(this global::Model.User Self, string Value)
	{
		if( Self == null ) return null;
		Self.WebDomain = Value;
		return Self;
	}
	
	/// <summary>
	/// A null Value keeps the current WebDomain.
	/// </summary>
	public static global::Model.User OptionallySetWebDomain(this global::Model.User Self, string Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.WebDomain = Value;
		return Self;
	}
	
	/// <summary>
	/// Deferred projection of WebDomain strings.
	/// </summary>
	public static IEnumerable<string> GetWebDomain(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.WebDomain;
	}
	
	/// <summary>
	/// Callback read of WebDomain.
	/// </summary>
	public static global::Model.User GetWebDomain(this global::Model.User Self, global::System.Action<string> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.WebDomain );
		return Self;
	}
	
	/// <summary>
	/// Stored as the given string, with no format check.
	/// </summary>
	public static global::Model.User SetS3Domain(this global::Model.User Self, string Value)
	{
		if( Self == null ) return null;
		Self.S3Domain = Value;
		return Self;
	}
	
	/// <summary>
	/// Replaces S3Domain only for a non-null string.
	/// </summary>
	public static global::Model.User OptionallySetS3Domain(this global::Model.User Self, string Value)
	{
		if( Self == null ) return null;
		if( Value != null )
		Self.S3Domain = Value;
		return Self;
	}
	
	/// <summary>
	/// Lazily yields each user's S3Domain.
	/// </summary>
	public static IEnumerable<string> GetS3Domain(this IEnumerable<global::Model.User> Self)
	{
		if( object.ReferenceEquals( Self, null ) ) yield break;
		foreach( var item in Self )
			yield return item.S3Domain;
	}
	
	/// <summary>
	/// Callback read; like every getter here, it returns Self so the chain can go on.
	/// </summary>
	public static global::Model.User GetS3Domain(this global::Model.User Self, global::System.Action<string> OnGot)
	{
		if( Self == null || object.ReferenceEquals( OnGot, null ) ) return Self;
		OnGot( Self.S3Domain );
		return Self;
	}
}
