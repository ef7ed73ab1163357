/*
 * Builds one SQL statement by chaining calls on three buffers, the statement head, the WHERE
 * conditions and the trailing OFFSET/LIMIT clauses, which ToString joins and ends with a
 * semicolon. A generator is not reset, so each call appends to what earlier calls wrote; use a new
 * instance per statement. String values are encoded and quoted, booleans become 1 or 0, and
 * createQuery hands the text to SQLiteQuery.
 */
using System;
using System.Collections;
using System.Text;

/// <summary>
/// iosのSqlite4Unityを使うためのSQLジェネレータ
/// </summary>
public class SqlGenerator
{
    public enum Condition
    {
        Eq,
        Ne,
        Lt,
        Le,
        Gt,
        Ge,
    }

    string tableName;
    StringBuilder sql;
    StringBuilder whereSql;
    StringBuilder conditionSql;

    public SqlGenerator(string tableName)
    {
        sql = new StringBuilder();
        whereSql = new StringBuilder();
        conditionSql = new StringBuilder();
        this.tableName = tableName;
    }

    public static SqlGenerator createInstance(string tableName)
    {
        return new SqlGenerator(tableName);
    }

    string getConditionText(Condition condition)
    {
        switch (condition)
        {
            case Condition.Eq: return "=";
            case Condition.Ne: return "<>";
            case Condition.Lt: return "<";
            case Condition.Le: return "<=";
            case Condition.Gt: return ">";
            case Condition.Ge: return ">=";
        }
        return string.Empty;
    }

    /// <summary>
    /// A null value throws at GetType. true becomes "1", and numbers use invariant culture, so 1.5
    /// is always written "1.5".
    /// </summary>
    string convertValue(object value)
    {
        var type = value.GetType();
        if (type == typeof(string))
        {
            var encoder = TextBase64Factory.createEncoderForUTF8();
            value = "'" + encoder.encode((string)value) + "'";
        }
        else if (type == typeof(bool))
        {
            value = Convert.ToInt32(value);
        }
        return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
    }

    string convertInsertValue(Hashtable columnInfo)
    {
        var column = string.Empty;
        var value = string.Empty;
        // Columns and values are appended in the same pass, so they stay aligned in the
        // Hashtable's own key order; { id: 3 } gives "(id) VALUES(3)".
        foreach (var key in columnInfo.Keys)
        {
            if (column != string.Empty)
            {
                column += ", ";
            }
            if (value != string.Empty)
            {
                value += ", ";
            }
            column += key;
            value += convertValue(columnInfo[key]);
        }
        return "(" + column + ") VALUES(" + value + ")";
    }

    /// <summary>
    /// "int" and "long" map to INTEGER, "float" and "double" to REAL; any other name throws.
    /// </summary>
    string getTypeText(string type)
    {
        if (type == "int" || type == "long") { return "INTEGER"; }
        if (type == "float" || type == "double") { return "REAL"; }
        // Besides the four numeric names, "string" maps to TEXT and "bool" to NUMERIC; only a name
        // outside these six throws.
        if (type == "string") { return "TEXT"; }
        if (type == "bool") { return "NUMERIC"; }
        throw new Exception("[SqlGenerator] Logic_error - type not found : " + type);
    }

    public SqlGenerator drop()
    {
        sql.Append("DROP TABLE IF EXISTS ");
        sql.Append(tableName);
        return this;
    }

    /// <summary>
    /// Each value in columnInfo must be one of the type names above, e.g. { id: "int" } gives
    /// "CREATE TABLE IF NOT EXISTS t(id INTEGER)".
    /// </summary>
    public SqlGenerator create(Hashtable columnInfo)
    {
        var column = string.Empty;
        foreach (var key in columnInfo.Keys)
        {
            var type = (string)columnInfo[key];
            var typeText = getTypeText(type);
            if (column != string.Empty)
            {
                column += ", ";
            }
            column += key + " " + typeText;
        }
        sql.Append("CREATE TABLE IF NOT EXISTS ");
        sql.Append(tableName);
        sql.Append("(");
        sql.Append(column);
        sql.Append(")");
        return this;
    }

    public SqlGenerator insert(Hashtable columnInfo)
    {
        var value = convertInsertValue(columnInfo);
        sql.Append("INSERT INTO ");
        sql.Append(tableName);
        sql.Append(value);
        return this;
    }

    public SqlGenerator insertOrUpdate(Hashtable columnInfo)
    {
        var value = convertInsertValue(columnInfo);
        sql.Append("INSERT OR REPLACE INTO ");
        sql.Append(tableName);
        sql.Append(value);
        return this;
    }

    public SqlGenerator select()
    {
        sql.Append("SELECT * FROM ");
        sql.Append(tableName);
        sql.Append(" ");
        return this;
    }

    public SqlGenerator and(string columnName, Condition condition, object value)
    {
        // The first condition gets no conjunction; later ones are joined in call order, and SQL
        // evaluates AND before OR when both are mixed.
        if (whereSql.ToString() != string.Empty)
        {
            whereSql.Append("AND ");
        }
        var conditionText = getConditionText(condition);
        value = convertValue(value);

        whereSql.Append(columnName);
        whereSql.Append(" ");
        whereSql.Append(conditionText);
        whereSql.Append(" ");
        whereSql.Append(value);
        whereSql.Append(" ");
        return this;
    }

    public SqlGenerator or(string columnName, Condition condition, object value)
    {
        if (whereSql.ToString() != string.Empty)
        {
            whereSql.Append("OR ");
        }

        var conditionText = getConditionText(condition);
        value = convertValue(value);

        whereSql.Append(columnName);
        whereSql.Append(" ");
        whereSql.Append(conditionText);
        whereSql.Append(" ");
        whereSql.Append(value);
        whereSql.Append(" ");
        return this;
    }

    /// <summary>
    /// Clauses come out in call order, and SQLite accepts OFFSET only after LIMIT, so limit must be
    /// called first.
    /// </summary>
    public SqlGenerator offset(int value)
    {
        conditionSql.Append("OFFSET ");
        conditionSql.Append(value);
        conditionSql.Append(" ");
        return this;
    }

    public SqlGenerator limit(int value)
    {
        conditionSql.Append("LIMIT ");
        conditionSql.Append(value);
        conditionSql.Append(" ");
        return this;
    }

    /// <summary>
    /// Uses the given text as is, ignoring anything built on this instance.
    /// </summary>
    public SQLiteQuery createQuery(SQLiteDB db, string sql)
    {
        return new SQLiteQuery(db, sql);
    }

    public SQLiteQuery createQuery(SQLiteDB db)
    {
        var s = ToString();
        return createQuery(db, s);
    }

    /// <summary>
    /// Trace of select().and("id", Eq, 3).limit(1) on table t: "SELECT * FROM t  WHERE id = 3 LIMIT
    /// 1 ;", the trailing space of each part separating the next.
    /// </summary>
    public override string ToString()
    {
        var ret = sql.ToString();
        if (whereSql.ToString() != string.Empty)
        {
            ret += " WHERE " + whereSql.ToString();
        }
        if (conditionSql.ToString() != string.Empty)
        {
            ret += conditionSql.ToString();
        }
        ret += ";";
        return ret;
    }
}
