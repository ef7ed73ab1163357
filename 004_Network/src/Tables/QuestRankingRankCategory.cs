/*
 * Caches ranking rank categories and adds an index that maps a quest ranking ID to its list of
 * categories. Get serves requested ranking IDs from that index, but only when allGot is set. Any
 * other IDs are queried directly through Database.Instance.select on quest_ranking_rank_category.
 * Each returned row is parsed, appended to the result and stored in both caches. Every path
 * reports through OnGot, and exceptions thrown from OnGot are swallowed.
 */
namespace Tables
{
	using System;
	using System.Collections.Generic;
	using Network;
	using Tables.Utils;
	using UnityLibs;

	using IEntry = System.Collections.Generic.KeyValuePair<string, object>;
	using Model.Master;

	public sealed class QuestRankingRankCategory : CacheableTableBase<ParsedQuestRankingRankCategory> 
	{
		/// <summary>
		/// Maps a quest ranking ID to the categories that belong to it; each record Id appears at
		/// most once in a list.
		/// </summary>
		readonly Dictionary<long, List<ParsedQuestRankingRankCategory>> dataAtQuestRankingRankCategory = new Dictionary<long, List<ParsedQuestRankingRankCategory>>();
		
		protected override bool InsertOrReplaceInto(ParsedQuestRankingRankCategory Record)
		{
			var isOk = base.InsertOrReplaceInto(Record);
			if( isOk ) 
			{
				List<ParsedQuestRankingRankCategory> grouped;
				if
				( 
					!dataAtQuestRankingRankCategory.TryGetValue(Record.QuestRankingId, out grouped)
				)
				{
					grouped  = new List<ParsedQuestRankingRankCategory>();
					grouped.Add(Record);
					dataAtQuestRankingRankCategory.Add(Record.QuestRankingId, grouped);
				}
				else
				{
					// Searching by Id keeps the list free of duplicates. For example, reinserting
					// Id 7 replaces its slot in place, so the position in the list is unchanged.
					var replaceIndex = grouped.FindIndex(x=>x.Id == Record.Id);
					if(replaceIndex >= 0){ grouped[replaceIndex] = Record; }
					else                { grouped.Add(Record); }
				}
			}
			return isOk;
		}

		/// <summary>
		/// Both caches are emptied under the same lock, so readers never see one of them emptied
		/// while the other still holds records.
		/// </summary>
		protected override void Clear()
		{
			lock( locker ) 
			{		
				base.Clear();
				dataAtQuestRankingRankCategory.Clear();
			}
		}

		/// <summary>
		/// Unlike AchievementGroupReward, an empty or null ID list does not load the whole table:
		/// OnGot immediately receives an empty list.
		/// </summary>
		public void Get( IEnumerable<long> IdList, Action<List<ParsedQuestRankingRankCategory>> OnGot ) 
		{
			var requestedIds = new HashSet<long>();
			if(IdList!=null){ requestedIds.UnionWith(IdList); }

			bool allGet = requestedIds.Count <= 0;

			List<ParsedQuestRankingRankCategory> gotList = new List<ParsedQuestRankingRankCategory>();
			if( allGet ) { try{ OnGot(gotList); } catch{} return; }
			
			var unloadedLists = new HashSet<long>();
			lock( locker ) 
			{
				foreach( var Id in requestedIds ) 
				{
					List<ParsedQuestRankingRankCategory> grouped = new List<ParsedQuestRankingRankCategory>();
					// A group is served from memory only when it exists and allGot is set.
					// Otherwise the ID is queried again, even if it is already in the index.
					if(dataAtQuestRankingRankCategory.TryGetValue(Id, out grouped) && this.allGot)
					{ gotList.AddRange(RemoveDeleted(grouped)); }
					else { unloadedLists.Add(Id); }
				}
			}

			// When every requested group was served from memory, OnGot runs synchronously and no
			// query is sent.
			if( unloadedLists.Count <= 0 ) { try{ OnGot(gotList); } catch{} return; }

			lock( locker ) { if( data == null ) { data = new Dictionary<long,ParsedQuestRankingRankCategory>(); } }

			List<Column> conditions = null;
			if( unloadedLists != null )
			{
				conditions = new List<Column>(unloadedLists.Count);
				foreach(var Id in unloadedLists ) 
				{ 
					// Each ranking ID becomes an equality condition on quest_ranking_id joined
					// with OR. For example, IDs {2, 9} select rows whose quest_ranking_id is 2 or
					// 9.
					conditions.Add(new Column("quest_ranking_id" , Id.ToString() , Column.ConditionType.Eq, Column.ConjuctionType.Or ) ); 
				}
			}
			
			// The query runs against quest_ranking_rank_category by table name. The callback
			// receives the matching rows as an ArrayList of Hashtables.
			Database.Instance.select("quest_ranking_rank_category", true, delegate (System.Collections.ArrayList result) 
				{
					if( result.Count > 0 ) 
					{
						lock( locker ) 
						{
							if( data == null ) { data = new Dictionary<long,ParsedQuestRankingRankCategory>(); }
							// Each row is parsed straight from its Hashtable, added to the
							// caller's result, and inserted into both caches. These new rows are
							// appended after any groups that were already served from memory.
							foreach( System.Collections.Hashtable row in result ) { var record = new ParsedQuestRankingRankCategory(row); gotList.Add(record); InsertOrReplaceInto(record); }
						}
					}

					// OnGot is called even when the query returns no rows, in which case it gets
					// only the groups that were already cached.
					try{ OnGot(gotList); } catch{}
				}
, conditions .ToArray());
		}

		public static QuestRankingRankCategory Instance { get { return UniqueComponent<MasterLinkage>.Instance.Linkers.QuestRankingRankCategory; } }

		/// <summary>
		/// Builds the model through its factory and wraps it; this is how records arriving through
		/// the base class are parsed, as opposed to the Hashtable rows handled in Get.
		/// </summary>
		public override ParsedQuestRankingRankCategory ParseRecord(IDictionary<string,object> Hashtable)
		{
			var record = 	Model.Master.QuestRankingRankCategory.createQuestRankingRankCategory(Hashtable);
			var parsedRecord = 	new ParsedQuestRankingRankCategory(record);
			return parsedRecord;
		}	
	}
}
