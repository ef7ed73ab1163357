/*
 * Keeps one open SQLite connection per file name: getConnection opens a file under the persistent
 * data path, keys it and caches it on first use, release closes one name and forgets it, and
 * OnDestroy closes every connection still cached.
 */
using System;
using System.Collections.Generic;
using UnityLibs;
using UnityEngine;
using vu;


[RequireComponent(typeof(BindDontDestroyOnLoad))]
public class DatabaseConnection : MonoBehaviour
{
	#region Properties
	public static DatabaseConnection Instance { get; private set; }
	// DB 接続中
	Dictionary<String, SQLiteDB> connections = new Dictionary<String, SQLiteDB>();
	#endregion

	#region Private Methods
	void Awake()
	{
		Instance = this.GetComponent<DatabaseConnection>();
	}

	void OnDestroy()
	{
        foreach (var connect in this.connections)
        {
            connect.Value.Close();
        }
	}

	public SQLiteDB getConnection(String name)
	{
		if(!connections.ContainsKey(name))
		{
			var connection = new SQLiteDB();
			connection.Open(File.getFullPath(name));
			connection.Key(GameConfig.Db_Auth_Key);
			
			connections[name] = connection;
		}
		return connections[name];
	}
	
	public void release(String name)
	{
		// Indexing throws KeyNotFoundException for a name that was never opened or was already
		// released.
		this.connections[name].Close();
		this.connections.Remove(name);
	}
	#endregion
}
