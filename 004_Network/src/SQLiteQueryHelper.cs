/*
 * Wraps one SQLiteQuery, decoding every text read with the UTF-8 decoder that matches the encoder
 * used when strings are written, and releases the query when disposed.
 */
using System;
using System.Collections;

public class SQLiteQueryHelper : IDisposable
{
    public SQLiteQueryHelper(SQLiteQuery query)
    {
        this.query = query;
    }

    SQLiteQuery query;
    public SQLiteQuery Query
    {
        get { return query; }
    }

    public string getString(string key)
    {
        return TextBase64Factory.createDecoderForUTF8().decode(Query.GetString(key));
    }
    public int getInteger(string key)
    {
        return Query.GetInteger(key);
    }

    public Hashtable getRecord()
    {
        var h = new Hashtable();
        // Every column, numeric or not, goes through getString, so record values are decoded
        // strings.
        foreach (var n in Query.Names)
        {
            h.Add(n, getString(n));
        }
        return h;
    }

    // 継承はしてないけど
    // インスタンス破棄時に確実にReleaseを呼ぶため
    public void Dispose()
    {
        Query.Release();
    }
}
