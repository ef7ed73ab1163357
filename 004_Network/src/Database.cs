using System;
using System.Collections;
using System.Collections.Generic;
using Bellero.Kuzuryu.Disposables;
using UnityLibs;

/// <summary>
/// The local SQLite store (one file under persistentDataPath) that keeps the master tables and the
/// local save data. Everything runs on the frame loop's thread. Queued work (execute with Read or
/// Write, select, getList) goes through QueryStack one query at a time and through
/// DBUtils.SqlAsyncProcessor, and calls back on a later frame. create, count, getTables, delete and
/// execute with LockType.None run at once, under the lock the caller holds.
/// </summary>
public class Database
{
    public const string DatabaseName = "local.db";

    public enum LockType
    {
        None,
        Read,
        Write,
    }

    public delegate void DatabaseExecuteCallback();

    private static Database instance;

    public static Database Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Database();
            }
            return instance;
        }
    }

    private int writeLockCount;

    /// <summary>True while a lockForWrite scope is open; queued work waits until it closes.</summary>
    internal bool IsWriteLocked
    {
        get { return writeLockCount > 0; }
    }

    /// <summary>The connection to the file, opened (and keyed) on first use.</summary>
    internal SQLiteDB open()
    {
        if (DatabaseConnection.Instance == null)
        {
            PrefabFactory.create("Database/DatabaseConnection", "DatabaseConnection");
        }
        return DatabaseConnection.Instance.getConnection(DatabaseName);
    }

    public IDisposable lockForWrite()
    {
        writeLockCount++;
        return Disposable.Create(() => { writeLockCount--; });
    }

    public IDisposable lockForNone()
    {
        return Disposable.Empty;
    }

    public DatabaseAsyncState execute(string sql, LockType lockType, DatabaseExecuteCallback callback = null)
    {
        return execute(new List<string> { sql }, lockType, callback);
    }

    /// <summary>
    /// Read or Write queues the statements, in order, and calls back once all have run; the state
    /// tells how far they are. None runs them at once and calls back before returning null.
    /// </summary>
    public DatabaseAsyncState execute(List<string> sql, LockType lockType, DatabaseExecuteCallback callback = null)
    {
        if (lockType == LockType.None)
        {
            foreach (var statement in sql)
            {
                executeNow(statement);
            }
            if (callback != null)
            {
                callback();
            }
            return null;
        }
        var state = DatabaseAsyncState.create(sql, lockType, callback);
        QueryStack.Instance.request(state);
        return state;
    }

    /// <summary>
    /// Reads the rows of table that match where; each row comes as a Hashtable of decoded strings
    /// keyed by column name.
    /// </summary>
    public void select(string table, bool loadingShow, Action<ArrayList> callback, Column[] where = null, Option[] options = null)
    {
        DatabaseSelectQuery.request(new[] { SqlBuilder.select(table, where, options) }, LockType.Read, callback, loadingShow);
    }

    /// <summary>Reads the rows of T's table that match where, as models of T.</summary>
    public void getList<T>(Action<List<T>> callback, params Column[] where) where T : IModel, new()
    {
        select(new T().TableName, true, rows =>
        {
            var list = new List<T>(rows.Count);
            foreach (Hashtable row in rows)
            {
                var model = new T();
                model.deserialize(row);
                list.Add(model);
            }
            callback(list);
        }, where);
    }

    /// <summary>The number of rows of table that match where, counted at once.</summary>
    public int count(string table, bool loadingShow, Column[] where)
    {
        using (var query = new SQLiteQueryHelper(new SQLiteQuery(open(), "SELECT COUNT(*) AS count FROM " + table + " " + SqlBuilder.where(where) + ";")))
        {
            query.Query.Step();
            return query.getInteger("count");
        }
    }

    public void create(string table, Schema[] schemas, bool isLock)
    {
        using (isLock ? lockForWrite() : lockForNone())
        {
            executeNow(SqlBuilder.create(table, schemas));
        }
    }

    /// <summary>The names of the tables in the file (SQLite's own left out), or of those filter accepts.</summary>
    public IEnumerable<string> getTables(bool isLock, Func<string, bool> filter)
    {
        var tables = new List<string>();
        using (isLock ? lockForWrite() : lockForNone())
        {
            using (var query = new SQLiteQueryHelper(new SQLiteQuery(open(), "SELECT name FROM sqlite_master WHERE type = 'table';")))
            {
                // Table names are stored as they are, not Base64, so the raw text is read.
                while (query.Query.Step())
                {
                    var name = query.Query.GetString("name");
                    if (!name.StartsWith("sqlite_") && (filter == null || filter(name)))
                    {
                        tables.Add(name);
                    }
                }
            }
        }
        return tables;
    }

    /// <summary>Closes the file and deletes it; the next use starts an empty one.</summary>
    public void delete()
    {
        // release closes an open connection only, so the connection is opened first if need be.
        open();
        DatabaseConnection.Instance.release(DatabaseName);
        UnityLibs.File.delete(DatabaseName);
    }

    /// <summary>Reads the rows of table that match where at once, each as a Hashtable of decoded strings.</summary>
    internal List<Hashtable> selectNow(string table, Column[] where)
    {
        var rows = new List<Hashtable>();
        using (var query = new SQLiteQueryHelper(new SQLiteQuery(open(), SqlBuilder.select(table, where, null))))
        {
            while (query.Query.Step())
            {
                rows.Add(query.getRecord());
            }
        }
        return rows;
    }

    private void executeNow(string sql)
    {
        using (var query = new SQLiteQueryHelper(new SQLiteQuery(open(), sql)))
        {
            query.Query.Step();
        }
    }
}
