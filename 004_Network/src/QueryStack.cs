/*
 * Runs queued queries one at a time from a lazily created scene object: request appends and starts
 * a query only when the queue was empty, and Update polls the head query, terminates and removes
 * it once complete, then starts the next. The head of Queries is always CurrentQuery while work is
 * pending.
 */
using UnityEngine;
using System.Collections.Generic;

public class QueryStack : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        Queries = new List<IQuery>();
    }

    // Update is called once per frame
    void Update()
    {
        if (CurrentQuery != null)
        {
            if (CurrentQuery.IsComplete)
            {
                CurrentQuery.terminate();
                // Safe to drop index 0 because CurrentQuery was taken from the head of the list.
                Queries.RemoveAt(0); // 最初のものを消す
                // 次のリクエストがあったら
                if (Queries.Count > 0)
                {
                    CurrentQuery = Queries[0];
                    CurrentQuery.execute();
                }
                else
                {
                    // With nothing left the object removes itself and clears the static, so the
                    // next Instance access builds a new one from the prefab.
                    DelayedDestroy.destroy(gameObject);
                    Instance = null;
                }
            }
        }
    }

    static QueryStack instance;
    public static QueryStack Instance
    {
        get
        {
            if (instance == null)
            {
                //newしてコンポーネント追加
                var prefab = PrefabFactory.create("Database/QueryStack", "QueryStack");
                // Queries is created in Awake, so request can only be used after the prefab's
                // component has awakened.
                instance = prefab.GetComponent<QueryStack>();
            }
            return instance;
        }
        private set { instance = value; }
    }

    List<IQuery> Queries { get; set; }
    IQuery CurrentQuery { get; set; }

    /// <summary>
    /// Leaves the object alive; with CurrentQuery null, Update idles until a later request restarts
    /// processing.
    /// </summary>
    public void abort()
    {
        if (CurrentQuery != null)
        {
            CurrentQuery.abort();
            CurrentQuery = null;
        }
        Queries.Clear();
    }

    public void request(IQuery query)
    {
        Queries.Add(query);
        // A count above one means a query is already running, so the new one waits for Update to
        // reach it.
        if (Queries.Count == 1)
        {
            // 積まれているクエリを処理する
            CurrentQuery = query;
            CurrentQuery.execute();
        }
    }

    public interface IQuery
    {
        void execute();
        void abort();
        void terminate();
        bool IsComplete { get; }
    }

    public long QueryStackCount
    {
        get { return Queries.Count; }
    }
}
