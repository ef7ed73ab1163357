/*
 * Defines request order objects nested in RequestHelper.Orders, one per master-data kind, each
 * implementing IOrder. An order carries an OnGot callback that takes a list of the matching Parsed
 * type, an optional IdList of 64-bit ids, and a ModelType property naming the kind. Constructors
 * take ids either as strings, which pass through ModelsHelper.StringToInt64 before storage, or as
 * longs, which are stored as given. A null id collection leaves IdList null, the same state the
 * callback-only constructor produces. Nothing here sends a request or invokes OnGot; the objects
 * only hold data for whatever code consumes IOrder.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using Model.Master;

namespace Network
{
	public partial class RequestHelper
	{
		public static partial class Orders
		{

			public partial class ArenaWinningBonus : IOrder
			{
				/// <summary>
				/// String-id overload. A non-null sequence is handed to ModelsHelper.StringToInt64
				/// and the returned sequence becomes IdList. A null sequence is skipped, so the
				/// conversion is never called with null and IdList keeps its default.
				/// </summary>
				public ArenaWinningBonus(System.Action<List<ParsedArenaWinningBonus>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								/// <summary>
								/// Long-id overload. The sequence reference is stored as is, so if
								/// the caller passes a List and changes it later, or passes a lazy
								/// LINQ query, whoever reads IdList sees the contents at read time,
								/// not at construction.
								/// </summary>
								public ArenaWinningBonus(System.Action<List<ParsedArenaWinningBonus>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				/// <summary>
				/// The name resolves to the enum member because C# treats a simple name that
				/// matches both a property and that property's type as the type. The getter returns
				/// the member named like the class.
				/// </summary>
				public ModelType ModelType { get { return ModelType.ArenaWinningBonus; } }
			}

			/// <summary>
			/// Order for AssetbundleVersion records. Its four constructors cover no callback,
			/// callback only, callback plus string ids, and callback plus long ids.
			/// </summary>
			public class AssetbundleVersion : IOrder
			{
				/// <summary>
				/// Callback that receives the parsed list. It stays null after the parameterless
				/// constructor, so a null callback is a possible state for consumers.
				/// </summary>
				public System.Action<List<ParsedAssetbundleVersion>> OnGot = null;
				/// <summary>
				/// Ids to request. This is null unless an id constructor got a non-null sequence;
				/// an empty sequence is stored as is, so null and empty stay distinct.
				/// </summary>
				public System.Collections.Generic.IEnumerable<long> IdList;
				/// <summary>
				/// Leaves both public fields at their defaults, which suits object-initializer
				/// syntax.
				/// </summary>
				public AssetbundleVersion() { }
				public AssetbundleVersion(System.Action<List<ParsedAssetbundleVersion>> OnGot) {this.OnGot = OnGot;
				}
				public AssetbundleVersion(System.Action<List<ParsedAssetbundleVersion>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						// For example, new AssetbundleVersion(cb, new[] {"3", "7"}) passes the
						// array to ModelsHelper.StringToInt64 and keeps whatever sequence it
						// returns as IdList.
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public AssetbundleVersion(System.Action<List<ParsedAssetbundleVersion>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.AssetbundleVersion; } }
			}

			/// <summary>
			/// Inside Orders, the name Attribute binds to this nested class rather than
			/// System.Attribute, because enclosing type members are searched before types imported
			/// by using directives.
			/// </summary>
			public class Attribute : IOrder
			{
				public System.Action<List<ParsedAttribute>> OnGot = null;
				/// <summary>
				/// Public and mutable, like the other orders' fields, so IdList and OnGot can be
				/// replaced after construction.
				/// </summary>
				public System.Collections.Generic.IEnumerable<long> IdList;
				public Attribute() { }
				public Attribute(System.Action<List<ParsedAttribute>> OnGot) {this.OnGot = OnGot;
				}
				public Attribute(System.Action<List<ParsedAttribute>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public Attribute(System.Action<List<ParsedAttribute>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.Attribute; } }
			}

			/// <summary>
			/// Order for Barter records. OnGot is typed Action&lt;List&lt;ParsedBarter&gt;&gt;, so
			/// a callback for another kind does not compile here.
			/// </summary>
			public class Barter : IOrder
			{
				public System.Action<List<ParsedBarter>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public Barter() { }
				public Barter(System.Action<List<ParsedBarter>> OnGot) {this.OnGot = OnGot;
				}
				public Barter(System.Action<List<ParsedBarter>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public Barter(System.Action<List<ParsedBarter>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.Barter; } }
			}

			/// <summary>
			/// Order for BarterDemand records, built the same way as its siblings.
			/// </summary>
			public class BarterDemand : IOrder
			{
				public System.Action<List<ParsedBarterDemand>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public BarterDemand() { }
				public BarterDemand(System.Action<List<ParsedBarterDemand>> OnGot) {this.OnGot = OnGot;
				}
				/// <summary>
				/// Only null is checked, so an empty string collection still goes through
				/// StringToInt64.
				/// </summary>
				public BarterDemand(System.Action<List<ParsedBarterDemand>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public BarterDemand(System.Action<List<ParsedBarterDemand>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.BarterDemand; } }
			}

			/// <summary>
			/// Order for BarterMaterial records.
			/// </summary>
			public class BarterMaterial : IOrder
			{
				public System.Action<List<ParsedBarterMaterial>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public BarterMaterial() { }
				public BarterMaterial(System.Action<List<ParsedBarterMaterial>> OnGot) {this.OnGot = OnGot;
				}
				public BarterMaterial(System.Action<List<ParsedBarterMaterial>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								/// <summary>
								/// Accepts long[] or List&lt;long&gt;, but not int[]: array
								/// covariance applies only to reference types, so an int array does
								/// not convert to IEnumerable&lt;long&gt;.
								/// </summary>
								public BarterMaterial(System.Action<List<ParsedBarterMaterial>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.BarterMaterial; } }
			}

			/// <summary>
			/// Order for BattlePrize records.
			/// </summary>
			public class BattlePrize : IOrder
			{
				public System.Action<List<ParsedBattlePrize>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public BattlePrize() { }
				/// <summary>
				/// Leaves IdList null, the same end state as giving a null sequence to either id
				/// constructor.
				/// </summary>
				public BattlePrize(System.Action<List<ParsedBattlePrize>> OnGot) {this.OnGot = OnGot;
				}
				public BattlePrize(System.Action<List<ParsedBattlePrize>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public BattlePrize(System.Action<List<ParsedBattlePrize>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.BattlePrize; } }
			}

			/// <summary>
			/// Order for BattlePrizeDetail records.
			/// </summary>
			public class BattlePrizeDetail : IOrder
			{
				public System.Action<List<ParsedBattlePrizeDetail>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public BattlePrizeDetail() { }
				public BattlePrizeDetail(System.Action<List<ParsedBattlePrizeDetail>> OnGot) {this.OnGot = OnGot;
				}
				/// <summary>
				/// A call such as new BattlePrizeDetail(cb, null) does not compile, because a null
				/// literal converts equally to IEnumerable&lt;string&gt; and
				/// IEnumerable&lt;long&gt;. Callers must cast the null or use the callback-only
				/// constructor.
				/// </summary>
				public BattlePrizeDetail(System.Action<List<ParsedBattlePrizeDetail>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public BattlePrizeDetail(System.Action<List<ParsedBattlePrizeDetail>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.BattlePrizeDetail; } }
			}

			/// <summary>
			/// Order for BeginnerProvision records.
			/// </summary>
			public class BeginnerProvision : IOrder
			{
				public System.Action<List<ParsedBeginnerProvision>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public BeginnerProvision() { }
				public BeginnerProvision(System.Action<List<ParsedBeginnerProvision>> OnGot) {this.OnGot = OnGot;
				}
				public BeginnerProvision(System.Action<List<ParsedBeginnerProvision>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public BeginnerProvision(System.Action<List<ParsedBeginnerProvision>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				/// <summary>
				/// Read-only and computed on each get with no backing field, so the kind cannot
				/// differ between instances.
				/// </summary>
				public ModelType ModelType { get { return ModelType.BeginnerProvision; } }
			}

			/// <summary>
			/// Order for Boost records.
			/// </summary>
			public class Boost : IOrder
			{
				public System.Action<List<ParsedBoost>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public Boost() { }
				public Boost(System.Action<List<ParsedBoost>> OnGot) {this.OnGot = OnGot;
				}
				/// <summary>
				/// A lambda passed as OnGot infers its parameter as List&lt;ParsedBoost&gt; from
				/// this signature, so list =&gt; ... needs no explicit type.
				/// </summary>
				public Boost(System.Action<List<ParsedBoost>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public Boost(System.Action<List<ParsedBoost>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.Boost; } }
			}

			/// <summary>
			/// Order for BoostEvent records.
			/// </summary>
			public class BoostEvent : IOrder
			{
				public System.Action<List<ParsedBoostEvent>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public BoostEvent() { }
				public BoostEvent(System.Action<List<ParsedBoostEvent>> OnGot) {this.OnGot = OnGot;
				}
				public BoostEvent(System.Action<List<ParsedBoostEvent>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								/// <summary>
								/// The id overloads take only strings or longs, so ids held as ints
								/// must be converted to long before this call.
								/// </summary>
								public BoostEvent(System.Action<List<ParsedBoostEvent>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.BoostEvent; } }
			}

			/// <summary>
			/// Order for Character records, with the same two-way choice of id input.
			/// </summary>
			public class Character : IOrder
			{
				public System.Action<List<ParsedCharacter>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public Character() { }
				public Character(System.Action<List<ParsedCharacter>> OnGot) {this.OnGot = OnGot;
				}
				public Character(System.Action<List<ParsedCharacter>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public Character(System.Action<List<ParsedCharacter>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.Character; } }
			}

			/// <summary>
			/// Order for CharacterCreateReference records.
			/// </summary>
			public class CharacterCreateReference : IOrder
			{
				public System.Action<List<ParsedCharacterCreateReference>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterCreateReference() { }
				public CharacterCreateReference(System.Action<List<ParsedCharacterCreateReference>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterCreateReference(System.Action<List<ParsedCharacterCreateReference>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public CharacterCreateReference(System.Action<List<ParsedCharacterCreateReference>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						// The guard makes a null argument and the callback-only constructor end in
						// the same state.
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterCreateReference; } }
			}

			/// <summary>
			/// Order for CharacterCrosstalk records.
			/// </summary>
			public class CharacterCrosstalk : IOrder
			{
				public System.Action<List<ParsedCharacterCrosstalk>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterCrosstalk() { }
				public CharacterCrosstalk(System.Action<List<ParsedCharacterCrosstalk>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterCrosstalk(System.Action<List<ParsedCharacterCrosstalk>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public CharacterCrosstalk(System.Action<List<ParsedCharacterCrosstalk>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterCrosstalk; } }
			}

			/// <summary>
			/// Order for CharacterCrosstalkCondition records.
			/// </summary>
			public class CharacterCrosstalkCondition : IOrder
			{
				public System.Action<List<ParsedCharacterCrosstalkCondition>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterCrosstalkCondition() { }
				public CharacterCrosstalkCondition(System.Action<List<ParsedCharacterCrosstalkCondition>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterCrosstalkCondition(System.Action<List<ParsedCharacterCrosstalkCondition>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public CharacterCrosstalkCondition(System.Action<List<ParsedCharacterCrosstalkCondition>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterCrosstalkCondition; } }
			}

			/// <summary>
			/// Order for CharacterEvolution records.
			/// </summary>
			public class CharacterEvolution : IOrder
			{
				public System.Action<List<ParsedCharacterEvolution>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterEvolution() { }
				public CharacterEvolution(System.Action<List<ParsedCharacterEvolution>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterEvolution(System.Action<List<ParsedCharacterEvolution>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								/// <summary>
								/// Storing the caller's enumerable means an iterator-based sequence
								/// runs again each time IdList is enumerated.
								/// </summary>
								public CharacterEvolution(System.Action<List<ParsedCharacterEvolution>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterEvolution; } }
			}

			/// <summary>
			/// Order for CharacterExp records.
			/// </summary>
			public class CharacterExp : IOrder
			{
				public System.Action<List<ParsedCharacterExp>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterExp() { }
				public CharacterExp(System.Action<List<ParsedCharacterExp>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterExp(System.Action<List<ParsedCharacterExp>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public CharacterExp(System.Action<List<ParsedCharacterExp>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterExp; } }
			}

			/// <summary>
			/// Order for CharacterForm records.
			/// </summary>
			public class CharacterForm : IOrder
			{
				public System.Action<List<ParsedCharacterForm>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterForm() { }
				public CharacterForm(System.Action<List<ParsedCharacterForm>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterForm(System.Action<List<ParsedCharacterForm>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public CharacterForm(System.Action<List<ParsedCharacterForm>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterForm; } }
			}

			/// <summary>
			/// Order for CharacterFriendlyExp records.
			/// </summary>
			public class CharacterFriendlyExp : IOrder
			{
				public System.Action<List<ParsedCharacterFriendlyExp>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterFriendlyExp() { }
				public CharacterFriendlyExp(System.Action<List<ParsedCharacterFriendlyExp>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterFriendlyExp(System.Action<List<ParsedCharacterFriendlyExp>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public CharacterFriendlyExp(System.Action<List<ParsedCharacterFriendlyExp>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterFriendlyExp; } }
			}

			/// <summary>
			/// Order for CharacterFriendlyQuest records.
			/// </summary>
			public class CharacterFriendlyQuest : IOrder
			{
				public System.Action<List<ParsedCharacterFriendlyQuest>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterFriendlyQuest() { }
				public CharacterFriendlyQuest(System.Action<List<ParsedCharacterFriendlyQuest>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterFriendlyQuest(System.Action<List<ParsedCharacterFriendlyQuest>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public CharacterFriendlyQuest(System.Action<List<ParsedCharacterFriendlyQuest>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterFriendlyQuest; } }
			}

			/// <summary>
			/// Order for CharacterLiking records.
			/// </summary>
			public class CharacterLiking : IOrder
			{
				public System.Action<List<ParsedCharacterLiking>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterLiking() { }
				public CharacterLiking(System.Action<List<ParsedCharacterLiking>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterLiking(System.Action<List<ParsedCharacterLiking>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public CharacterLiking(System.Action<List<ParsedCharacterLiking>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterLiking; } }
			}

			/// <summary>
			/// Order for CharacterLikingWords records.
			/// </summary>
			public class CharacterLikingWords : IOrder
			{
				public System.Action<List<ParsedCharacterLikingWords>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterLikingWords() { }
				public CharacterLikingWords(System.Action<List<ParsedCharacterLikingWords>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterLikingWords(System.Action<List<ParsedCharacterLikingWords>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public CharacterLikingWords(System.Action<List<ParsedCharacterLikingWords>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterLikingWords; } }
			}

			/// <summary>
			/// Order for CharacterMaxLevel records.
			/// </summary>
			public class CharacterMaxLevel : IOrder
			{
				public System.Action<List<ParsedCharacterMaxLevel>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterMaxLevel() { }
				public CharacterMaxLevel(System.Action<List<ParsedCharacterMaxLevel>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterMaxLevel(System.Action<List<ParsedCharacterMaxLevel>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public CharacterMaxLevel(System.Action<List<ParsedCharacterMaxLevel>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterMaxLevel; } }
			}

			/// <summary>
			/// Order for CharacterModel records.
			/// </summary>
			public class CharacterModel : IOrder
			{
				public System.Action<List<ParsedCharacterModel>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterModel() { }
				public CharacterModel(System.Action<List<ParsedCharacterModel>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterModel(System.Action<List<ParsedCharacterModel>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								public CharacterModel(System.Action<List<ParsedCharacterModel>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterModel; } }
			}

			/// <summary>
			/// Order for CharacterSkill records.
			/// </summary>
			public class CharacterSkill : IOrder
			{
				public System.Action<List<ParsedCharacterSkill>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				public CharacterSkill() { }
				public CharacterSkill(System.Action<List<ParsedCharacterSkill>> OnGot) {this.OnGot = OnGot;
				}
				public CharacterSkill(System.Action<List<ParsedCharacterSkill>> OnGot, System.Collections.Generic.IEnumerable<string> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = ModelsHelper.StringToInt64(IdList); }
					}
								/// <summary>
								/// As in every long overload, duplicates in the sequence are kept,
								/// since the value is stored without filtering.
								/// </summary>
								public CharacterSkill(System.Action<List<ParsedCharacterSkill>> OnGot, System.Collections.Generic.IEnumerable<long> IdList) {this.OnGot = OnGot;
					
						if (IdList != null) { this.IdList = IdList; }
					}
				public ModelType ModelType { get { return ModelType.CharacterSkill; } }
			}

			public partial class CharacterVoice : IOrder
			{
				/// <summary>
				/// Callback that receives ParsedCharacterVoice lists. Like IdList below, it is set
				/// through the public field or an object initializer when only this constructor is
				/// available.
				/// </summary>
				public System.Action<List<ParsedCharacterVoice>> OnGot = null;
				public System.Collections.Generic.IEnumerable<long> IdList;
				/// <summary>
				/// Parameterless constructor. OnGot and IdList stay null until assigned.
				/// </summary>
				public CharacterVoice() { }
			}


		}
	}

}
