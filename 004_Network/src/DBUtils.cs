using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Model;
using UnityEngine;

/// <summary>
/// The row-by-row access to the local database: the queue that runs statements on the frame loop,
/// the query handed to each row callback, and the reading of a row into a master model.
/// </summary>
public static class DBUtils
{
    /// <summary>One statement as the row callbacks see it: the current row's columns, by name.</summary>
    public class SQLiteQuery : global::SQLiteQuery
    {
        public SQLiteQuery(SQLiteDB db, string sql) : base(db, sql)
        {
            Sql = sql;
        }

        public string Sql { get; private set; }
    }

    public static class Methods
    {
        /// <summary>Turns a stored column value back into its text; NULL stays null.</summary>
        public static string DecodeString(string value)
        {
            return TextBase64Factory.createDecoderForUTF8().decode(value);
        }
    }

    /// <summary>
    /// Reads rows of one master table into models of that table: the row's decoded columns go into
    /// one Hashtable, which a new model of the table's type (ModelTables.MasterModelList) is
    /// deserialized from.
    /// </summary>
    public class CamouflageDictionary
    {
        private static readonly Regex fromTable = new Regex(@"\bFROM\s+(\w+)", RegexOptions.IgnoreCase);

        private readonly Hashtable row = new Hashtable();
        private ModelTables.MasterModelList.Builder builder;

        public UnityLibs.IModel Set(SQLiteQuery q)
        {
            if (builder == null)
            {
                var table = fromTable.Match(q.Sql).Groups[1].Value;
                builder = ModelTables.MasterModelList.GetBuilder(table);
                if (builder == null)
                {
                    throw new InvalidOperationException("no master model for table " + table);
                }
            }
            row.Clear();
            foreach (var name in q.Names)
            {
                row[name] = Methods.DecodeString(q.GetString(name));
            }
            var model = builder();
            model.deserialize(row);
            return model;
        }
    }

    /// <summary>
    /// Runs queued statements on the frame loop, one whole statement at a time and in the order
    /// they were added, from the next frame on. OnStep is called for each row until it answers
    /// false, then OnCompleted once (also when the statement failed, which is logged). Statements
    /// added with AddSub run only while no statement added with Add is waiting, and none runs while
    /// a Database.lockForWrite scope is open.
    /// </summary>
    public static class SqlAsyncProcessor
    {
        public delegate bool OnStep(SQLiteQuery q, object p);
        public delegate void OnCompleted(object p);

        /// <summary>Rows (or statements without rows) handled in one frame before the rest waits.</summary>
        private const int Max_Step_Count_Per_Frame = 1000;

        private class Job
        {
            public string Sql;
            public OnStep Step;
            public OnCompleted Completed;
            public object Param;
        }

        private static readonly Queue<Job> jobs = new Queue<Job>();
        private static readonly Queue<Job> subJobs = new Queue<Job>();
        private static bool running;

        public static void Add(string sql, Database.LockType lockType, OnStep onStep, OnCompleted onCompleted, object param)
        {
            jobs.Enqueue(new Job { Sql = sql, Step = onStep, Completed = onCompleted, Param = param });
            Start();
        }

        public static void AddSub(string sql, Database.LockType lockType, OnStep onStep, OnCompleted onCompleted, object param)
        {
            subJobs.Enqueue(new Job { Sql = sql, Step = onStep, Completed = onCompleted, Param = param });
            Start();
        }

        private static void Start()
        {
            if (running)
            {
                return;
            }
            running = true;
            Utils.CoroutinesProcessor.Add(Process());
        }

        private static IEnumerator Process()
        {
            while (jobs.Count > 0 || subJobs.Count > 0)
            {
                yield return null;
                var steps = 0;
                while (steps < Max_Step_Count_Per_Frame && !Database.Instance.IsWriteLocked)
                {
                    var job = jobs.Count > 0 ? jobs.Dequeue() : subJobs.Count > 0 ? subJobs.Dequeue() : null;
                    if (job == null)
                    {
                        break;
                    }
                    steps += Run(job);
                }
            }
            running = false;
        }

        private static int Run(Job job)
        {
            var steps = 1;
            SQLiteQuery query = null;
            try
            {
                query = new SQLiteQuery(Database.Instance.open(), job.Sql);
                while (query.Step())
                {
                    steps++;
                    if (!job.Step(query, job.Param))
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogError("[DBUtils] " + e.Message);
            }
            finally
            {
                if (query != null)
                {
                    query.Release();
                }
            }
            try
            {
                job.Completed(job.Param);
            }
            catch (Exception e)
            {
                Debug.LogError("[DBUtils] " + e);
            }
            return steps;
        }
    }
}
