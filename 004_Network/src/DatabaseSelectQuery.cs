/*
 * Queues SQL reads and returns their rows as a list of tables that map column names to decoded
 * strings. request makes sure the singleton exists, wraps the SQL in a Query and hands it to
 * QueryStack. When execute is called, it starts a coroutine that feeds the statement to
 * DBUtils.SqlAsyncProcessor, collects rows and waits for the done signal. Leaving the coroutine's
 * inner using block passes the rows to the callback and marks the query complete while the loading
 * view is still shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityLibs;
using vu;
using static DBUtils;
using Utils;
using IEnumerator = System.Collections.IEnumerator;
using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;


public class DatabaseSelectQuery : MonoBehaviour
{
	[SerializeField] [Range(1, 10000)] int asyncSpeed;


	#region Queue Delegate
	public int AsyncSpeed { get { return asyncSpeed; } }
	public static DatabaseSelectQuery Instance { get; private set; }
	public static void request(IEnumerable<String> sql, Database.LockType lockType, Action<ArrayList> callback, bool loadingShow)
	{
		// Without an instance, the prefab is created and stored, and the Query below reads
		// Instance.AsyncSpeed from it, so the new object's Awake has to set Instance first. If
		// GlobalObjectStore is missing, the method returns early and the callback is never
		// invoked.
		if (Instance == null)
		{
			if (UniqueComponent<GlobalObjectStore>.Instance == null) return;
			GameObject prefabObject = PrefabFactory.create("Database/DatabaseSelectQuery", "DatabaseSelectQuery", null, true);
			UniqueComponent<GlobalObjectStore>.Instance.Add(prefabObject);
		}
		
		var query = new Query
			                   {
				                   Sql = sql,
				                   LockType = lockType,
				                   Callback = callback,
				                   AsyncSpeed = Instance.AsyncSpeed,
				                   LoadingShow = loadingShow,
			                   };
		QueryStack.Instance.request(query);
	}

	class Query : QueryStack.IQuery
	{
		#region Fields
		public IEnumerable<String> Sql;
		public Database.LockType LockType;
		public Action<ArrayList> Callback;
		public int AsyncSpeed;
		public bool LoadingShow;
		#endregion

		#region Private Fields
		IEnumerator getter;
		#endregion

		#region Methods
		public bool IsComplete { get; private set; }
		/// <summary>
		/// Only the first SQL string is scheduled, because break leaves the loop after one pass. An
		/// empty sequence starts nothing, so IsComplete stays false.
		/// </summary>
		public void execute()
		{
			foreach (var sql in Sql)
			{
				getter = Get(sql);
				CoroutinesProcessor.Add(getter);
				break;
			}
		}
		public void abort()
		{
			StopGetter();
		}
		public void terminate()
		{
			StopGetter();
		}
		#endregion

		#region Private Methods
		IEnumerator Get(String sql)
		{
			using (new ViewerSwitcher(UniqueComponent<gv>.Instance.LoadingViewer, this.LoadingShow))
			{
				var end = false;
				var result = new ArrayList();
				// Runs when the using block exits: end stops any further rows from being
				// collected, exceptions thrown by Callback are swallowed, and IsComplete is set
				// after the callback either way.
				using (Bellero.Kuzuryu.Disposables.Disposable.Create(() =>
					                                                     {
						                                                     end = true;

						                                                     try { Callback(result); }
						                                                     catch {}

						                                                     IsComplete = true;
					                                                     }))
				{
					var wait = true;
					DBUtils.SqlAsyncProcessor.Add(sql, LockType, (q, p) =>
						                                             {
							                                             // Returning false once end is set refuses rows that
							                                             // arrive after the result was delivered. Each
							                                             // accepted row becomes a Hashtable of decoded column
							                                             // strings, and a repeated column name would make Add
							                                             // throw.
							                                             if (end) return false;
							                                             var mapped = new Hashtable();
							                                             foreach (var name in q.Names)
							                                             {
								                                             mapped.Add(name, DBUtils.Methods.DecodeString(q.GetString(name)));
							                                             }
							                                             result.Add(mapped);

							                                             return true;
						                                             }, p =>
							                                                {
								                                                wait = false;
							                                                }, null);
					while (wait) yield return null;
				}
			}
		}
		void StopGetter()
		{
			if (getter != null) CoroutinesProcessor.Remove(getter);
		}
		#endregion
	}
	#endregion

	#region System Methods
	void Awake()
	{
		try { Instance = this; }
		catch
		{
			UnityEngine.Object.Destroy(gameObject);
			throw;
		}
	}
	void OnDestroy() { if (Instance == this) Instance = null; }
	#endregion
}
