/*
 * Queues a list of SQL statements with SqlAsyncProcessor from a coroutine started by execute,
 * yielding after every twenty. Each statement's completion callback raises Complete, which feeds
 * Percent and IsComplete. abort and terminate set a flag that stops queuing at the next yield, and
 * terminate also runs the stored callback.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using CoroutinesProcessor = Utils.CoroutinesProcessor;
using JetBrains.Annotations;
using LockType = Database.LockType;
using static QueryStack;
using SqlAsyncProcessor = DBUtils.SqlAsyncProcessor;
using SQLiteQuery = DBUtils.SQLiteQuery;
using DatabaseExecuteCallback = Database.DatabaseExecuteCallback;

/// <summary>
/// Optimal efficiency 20
/// </summary>
public class DatabaseAsyncState : IQuery {
    /// <summary>
    /// Batch size queued per coroutine step.
    /// </summary>
    const int Max_Query_Count = 20;

    [CanBeNull]
    DatabaseExecuteCallback Callback;

    public int Complete { get; private set; }

    public List<string> Sql { get; private set; }

    public LockType LockType { get; private set; }

    public float Percent {
        get {
            // With 5 of 20 statements done this gives 0.25; a null list reports 0.
            return Sql == null ? 0 : (float) Complete/(float) Sql.Count;
        }
    }

    public bool IsComplete {
        get {
            return Sql == null || Complete >= Sql.Count;
        }
    }

    /// <summary>
    /// Private, so instances come only from create.
    /// </summary>
    DatabaseAsyncState() {}

    public static DatabaseAsyncState create(List<string> sql, LockType lockType,
        DatabaseExecuteCallback callback = null) {
        DatabaseAsyncState state = new DatabaseAsyncState {
            Sql = sql
            ,LockType = lockType
            ,Callback = callback
        };
        return state;
    }

    void databaseClosed(object state) {
        
    }

    public void execute() {
        CoroutinesProcessor.Add(QueryAdder());
    }

    IEnumerator QueryAdder() {
        int count = 0;
		foreach(string e in Sql) {
			SqlAsyncProcessor.Add(e, LockType, (q, p) => false
				, (_) => {Complete++;}, null);
			Thread.Sleep(0);
			count++;
			if(count >= Max_Query_Count){
				yield return null;
				// end is read only after a yield, so queuing stops at a batch boundary.
				if(end) {
					yield break;
				}
				count = 0;
			}
		}
    }
    
    bool end;
	
    public void abort() {
		end = true;
    }

    public void terminate() {
		end = true;
        if(Callback != null) {
            Callback();
        }
    }
}
