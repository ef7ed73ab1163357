/*
 * Declares order types for reading parsed master rows. Each order holds a callback for the list of
 * parsed rows, an optional id filter and a fixed ModelType that names the table it reads.
 * ArenaWinningBonus and QuestGroup get only their callback and id fields here. GashaDischargeGroup
 * gets its constructor and ModelType. The QuestMission listener passes a parsed list on to its
 * OnGot callback.
 */
using System;
using System.Collections.Generic;
using Model.Master;

namespace Network
{
	public partial class RequestHelper
	{
		public static partial class Orders
		{
			// Orders of the tables from Achievement to ArenaSeasonGroup, in the shape of the orders
			// that follow them: the callback for the parsed rows, the ids asked for (null: all) and
			// the table as ModelType.

			public class Achievement : IOrder
			{
				/// <summary>
				/// OnGot and IdList are public fields with no default, so an order built with an
				/// object initializer that skips IdList leaves it null.
				/// </summary>
				public Action<List<ParsedAchievement>> OnGot;
				public IEnumerable<long> IdList;
				/// <summary>
				/// The getter returns a constant, so each order type reads exactly one table,
				/// whatever its fields hold.
				/// </summary>
				public ModelType ModelType { get { return ModelType.Achievement; } }
			}

			public class AchievementReward : IOrder
			{
				public Action<List<ParsedAchievementReward>> OnGot;
				public IEnumerable<long> IdList;
				public ModelType ModelType { get { return ModelType.AchievementReward; } }
			}

			public class ArenaQuest : IOrder
			{
				public Action<List<ParsedArenaQuest>> OnGot;
				public IEnumerable<long> IdList;
				public ModelType ModelType { get { return ModelType.ArenaQuest; } }
			}

			public class ArenaQuestDropRate : IOrder
			{
				public Action<List<ParsedArenaQuestDropRate>> OnGot;
				public IEnumerable<long> IdList;
				public ModelType ModelType { get { return ModelType.ArenaQuestDropRate; } }
			}

			public class ArenaQuestParty : IOrder
			{
				public Action<List<ParsedArenaQuestParty>> OnGot;
				public IEnumerable<long> IdList;
				public ModelType ModelType { get { return ModelType.ArenaQuestParty; } }
			}

			public class ArenaQuestPartyLevel : IOrder
			{
				public Action<List<ParsedArenaQuestPartyLevel>> OnGot;
				public IEnumerable<long> IdList;
				public ModelType ModelType { get { return ModelType.ArenaQuestPartyLevel; } }
			}

			public class ArenaRank : IOrder
			{
				public Action<List<ParsedArenaRank>> OnGot;
				public IEnumerable<long> IdList;
				public ModelType ModelType { get { return ModelType.ArenaRank; } }
			}

			public class ArenaReward : IOrder
			{
				public Action<List<ParsedArenaReward>> OnGot;
				public IEnumerable<long> IdList;
				public ModelType ModelType { get { return ModelType.ArenaReward; } }
			}

			public class ArenaRewardDetail : IOrder
			{
				public Action<List<ParsedArenaRewardDetail>> OnGot;
				public IEnumerable<long> IdList;
				public ModelType ModelType { get { return ModelType.ArenaRewardDetail; } }
			}

			public class ArenaSeason : IOrder
			{
				public Action<List<ParsedArenaSeason>> OnGot;
				public IEnumerable<long> IdList;
				public ModelType ModelType { get { return ModelType.ArenaSeason; } }
			}

			public class ArenaSeasonGroup : IOrder
			{
				public Action<List<ParsedArenaSeasonGroup>> OnGot;
				public IEnumerable<long> IdList;
				public ModelType ModelType { get { return ModelType.ArenaSeasonGroup; } }
			}

			// The fields of the orders whose other part declares only constructors, and the
			// remaining members of GashaDischargeGroup.

			public partial class ArenaWinningBonus
			{
				/// <summary>
				/// Like the orders above, these fields carry no constructor logic here and are set
				/// directly by whoever builds the order.
				/// </summary>
				public Action<List<ParsedArenaWinningBonus>> OnGot;
				public IEnumerable<long> IdList;
			}

			public partial class QuestGroup
			{
				public Action<List<ParsedQuestGroup>> OnGot;
				public IEnumerable<long> IdList;
			}

			public partial class GashaDischargeGroup
			{
				/// <summary>
				/// The callback is stored as given, even when it is null. A null IdList skips the
				/// assignment, so the field keeps its default or initializer instead of being
				/// overwritten.
				/// </summary>
				public GashaDischargeGroup(Action<List<ParsedGashaDischargeGroup>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
				public ModelType ModelType { get { return ModelType.GashaDischargeGroup; } }
			}
		}

		public static partial class Listeners
		{
			public partial class QuestMission
			{
				/// <summary>
				/// This is an explicit interface implementation, so it is reachable only through
				/// IGetParsedQuestMissionListListener. When no OnGot callback is set, the list is
				/// dropped without error.
				/// </summary>
				void IGetParsedQuestMissionListListener.OnGetParsedQuestMissionList(List<ParsedQuestMission> List)
				{
					if (OnGot != null)
						this.OnGot(List);
				}
			}
		}
	}
}
