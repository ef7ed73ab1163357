// Stands in for the Unity SQLite plugin the game calls: SQLiteDB (Open, Key, Close) and SQLiteQuery
// (made from a db and one SQL text; Step, Names, GetString, GetInteger, Release) in the global
// namespace, and the namespace vu that the game imports, holding the plugin's error. A small
// replacement written from its callers, handing the work on to Microsoft.Data.Sqlite (with its
// bundled e_sqlite3). Plain SQLite has no encryption: Key takes the key and does nothing with it, and
// the file is stored unencrypted.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

public class SQLiteDB
{
    internal SqliteConnection Connection { get; private set; }

    /// <summary>Opens (and creates when missing) the database file at path.</summary>
    public void Open(string path)
    {
        Close();
        // No pooling, so Close really lets go of the file and it can be deleted afterwards.
        var settings = new SqliteConnectionStringBuilder { DataSource = path, Pooling = false };
        try
        {
            Connection = new SqliteConnection(settings.ToString());
            Connection.Open();
        }
        catch (SqliteException e)
        {
            Connection = null;
            throw new vu.SQLiteException("cannot open " + path + ": " + e.Message, e);
        }
    }

    /// <summary>Takes the key and does nothing with it, since plain SQLite cannot apply it.</summary>
    public void Key(string key)
    {
    }

    public void Close()
    {
        if (Connection != null)
        {
            Connection.Dispose();
            Connection = null;
        }
    }
}

/// <summary>
/// One statement on an open SQLiteDB. The statement runs at the first Step (or Names); each later
/// Step moves to the next row and answers false when there is none. Release frees it.
/// </summary>
public class SQLiteQuery
{
    private readonly SqliteCommand command;
    private SqliteDataReader reader;

    public SQLiteQuery(SQLiteDB db, string sql)
    {
        command = db.Connection.CreateCommand();
        command.CommandText = sql;
    }

    public bool Step()
    {
        try
        {
            return Reader.Read();
        }
        catch (SqliteException e)
        {
            throw new vu.SQLiteException(e.Message + " in: " + command.CommandText, e);
        }
    }

    /// <summary>The column names of the result, in order.</summary>
    public string[] Names
    {
        get
        {
            var names = new string[Reader.FieldCount];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = Reader.GetName(i);
            }
            return names;
        }
    }

    /// <summary>The value of the named column in the current row as text; null for NULL.</summary>
    public string GetString(string name)
    {
        int ordinal = reader.GetOrdinal(name);
        return reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);
    }

    /// <summary>The value of the named column in the current row as an integer; 0 for NULL.</summary>
    public int GetInteger(string name)
    {
        int ordinal = reader.GetOrdinal(name);
        return reader.IsDBNull(ordinal) ? 0 : reader.GetInt32(ordinal);
    }

    public void Release()
    {
        if (reader != null)
        {
            reader.Dispose();
            reader = null;
        }
        command.Dispose();
    }

    private SqliteDataReader Reader
    {
        get
        {
            if (reader == null)
            {
                try
                {
                    reader = command.ExecuteReader();
                }
                catch (SqliteException e)
                {
                    throw new vu.SQLiteException(e.Message + " in: " + command.CommandText, e);
                }
            }
            return reader;
        }
    }
}

namespace vu
{
    /// <summary>An error SQLite reported while opening a file or running a statement.</summary>
    public class SQLiteException : System.Exception
    {
        public SQLiteException(string message, System.Exception inner) : base(message, inner)
        {
        }
    }
}
