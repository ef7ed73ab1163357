/*
 * Caches achievement group rewards and adds a second index, keyed by achievement group ID, on top
 * of the base cache. GetByAchievementGroupId answers from this index when it can. Groups it does
 * not have are loaded through Methods.Foreach with OR-joined conditions, and the results are
 * inserted into both caches. Finally OnGot receives the cached and newly loaded records together.
 * Clear empties both structures under the same lock, so they stay consistent.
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

	public sealed class AchievementGroupReward : CacheableTableBase<ParsedAchievementGroupReward> 
	{
		/// <summary>
		/// Maps an achievement group ID to a dictionary that maps a reward record Id to its record.
		/// </summary>
		readonly Dictionary<long, Dictionary<long, ParsedAchievementGroupReward>> dataAtAchievementGroupId = new Dictionary<long, Dictionary<long, ParsedAchievementGroupReward>>();

		public static AchievementGroupReward Instance { get { return UniqueComponent<MasterLinkage>.Instance.Linkers.AchievementGroupReward; } }

		public override ParsedAchievementGroupReward ParseRecord(IDictionary<string,object> Hashtable)
		{
			var record = 	Model.Master.AchievementGroupReward.createAchievementGroupReward(Hashtable);
			var parsedRecord = 	new ParsedAchievementGroupReward(record);
			return parsedRecord;
		}

		/// <summary>
		/// The group index is only updated when the base insert succeeds. A record with an Id
		/// already in its group overwrites the old entry instead of being added twice.
		/// </summary>
		protected override bool InsertOrReplaceInto(ParsedAchievementGroupReward Record)
		{
			var isOk = base.InsertOrReplaceInto(Record);
			if( isOk ) 
			{
				Dictionary<long,ParsedAchievementGroupReward> grouped;
				if
				( 
					!dataAtAchievementGroupId.TryGetValue(Record.AchievementGroupId, out grouped)
				)
				{
					grouped = new Dictionary<long,ParsedAchievementGroupReward>();
					dataAtAchievementGroupId.Add(Record.AchievementGroupId, grouped);
				}
				grouped[Record.Id] = Record;
			}
			return isOk;
		}

		/// <summary>
		/// Both caches are cleared under one lock so that no reader sees one of them emptied and
		/// the other still full.
		/// </summary>
		protected override void Clear()
		{
			lock( locker ) 
			{		
				base.Clear();
				dataAtAchievementGroupId.Clear();
			}
		}

		/// <summary>
		/// A null or empty ID list means "every record". Both paths can call OnGot synchronously
		/// when the cache already covers the request; otherwise OnGot runs from the load
		/// completion.
		/// </summary>
		internal void GetByAchievementGroupId( IEnumerable<long> AchievementGroupIdList, Action<List<ParsedAchievementGroupReward>> OnGot, params RequestOption[] Options )
		{
			lock( locker ) { if( data == null ) { data = new Dictionary<long,ParsedAchievementGroupReward>(); } }

			var unloadedLists = new HashSet<long>();
			if(AchievementGroupIdList!=null){ unloadedLists.UnionWith(AchievementGroupIdList); }

			// For example, passing { } or null sets allGet, so the request goes down the
			// whole-table path.
			bool allGet = unloadedLists.Count <= 0;

			List<ParsedAchievementGroupReward> gotList = new List<ParsedAchievementGroupReward>();
			if( allGet )
			{
				bool cached = false;
				// The whole table is served from memory only after an earlier full load has set
				// allGot. Records that RemoveDeleted rejects are left out.
				lock( locker ) { if( allGot && data != null ) { gotList.AddRange(RemoveDeleted(data.Values)); cached = true; } }
				if( cached ) { OnGot(gotList); return; }
			}
			else
			{
				var stillUnloaded = new HashSet<long>();
				
				bool allGotFlag = false;
				lock( locker ) 
				{
					if( data != null ) 
					{
						foreach(var id in unloadedLists ) 
						{
							Dictionary<long,ParsedAchievementGroupReward> grouped;
							// For example, with a request for {3, 5} where group 3 is cached with
							// two rewards: those two go into gotList and 5 is queued for loading.
							if(dataAtAchievementGroupId.TryGetValue(id, out grouped))
							{
								gotList.AddRange(RemoveDeleted(grouped.Values));
							}
							else
							{
								stillUnloaded.Add(id);
							}
						}
					}				
					else
					{
						stillUnloaded.UnionWith(unloadedLists);
					}
					allGotFlag = this.allGot;
				}
				
				// Once allGot is set, a group missing from the index is taken to have no rewards,
				// and no query is sent.
				if( allGotFlag || stillUnloaded.Count <= 0 ) { OnGot(gotList); return; }
				unloadedLists = stillUnloaded;
			}

			var conditions = new List<Column>();
			// Every requested group ID becomes an equality condition on achievement_group_id
			// joined with OR. On the whole-table path this list stays empty.
			foreach(var record in unloadedLists ) { conditions .Add(new Column("achievement_group_id" , record.ToString() , Column.ConditionType.Eq, Column.ConjuctionType.Or ) ); }

			var loadedList = new List<ParsedAchievementGroupReward>();
			// Each loaded record is collected into loadedList. The second delegate runs after
			// loading has finished.
			Methods.Foreach<ParsedAchievementGroupReward>(conditions , a=>
				{ 
					loadedList.Add(a);
					return true;
				}
, delegate
				{
					try
					{
						lock( locker ) 
						{
							if( data == null ) { data = new Dictionary<long,ParsedAchievementGroupReward>(); }
							foreach( var record in loadedList ) { InsertOrReplaceInto(record); }
							// allGot is set only when this load was a whole-table request, so
							// loading selected groups never marks the table as complete.
							if( allGet ) { this.allGot = true; }
						}
						// The records that were already cached come first, followed by the newly
						// loaded ones.
						if( gotList.Count > 0 ) { gotList.AddRange(loadedList); } else { gotList = loadedList; }
						OnGot(gotList);
						// OnGot runs before CallbackLoaded. Any exception thrown by either is
						// swallowed by the empty catch, so if OnGot throws, CallbackLoaded is
						// skipped.
						CallbackLoaded(loadedList, allGet);
					} catch {}
				}
, Options
			);
		}	
	}
}
