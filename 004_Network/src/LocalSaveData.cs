using System.Collections;
using System.Collections.Generic;
using Model;
using UnityLibs;

/// <summary>
/// Values this device keeps for itself (the last check-info number, the accepted terms of use...),
/// by name, in the local database's local_save_data table, which the master cache clear leaves
/// alone. They are read from the file on first use; a value set is written at once.
/// </summary>
public class LocalSaveData : UniqueComponent<LocalSaveData>
{
    public const string DatabaseTableName = "local_save_data";

    private Dictionary<string, string> values;

    public static ModelBase CreateModel()
    {
        return new Record();
    }

    public bool HasValue(string key)
    {
        return Values.ContainsKey(key);
    }

    /// <summary>The value under key; null when there is none.</summary>
    public string GetString(string key)
    {
        string value;
        return Values.TryGetValue(key, out value) ? value : null;
    }

    public void SetValue(string key, string value)
    {
        Values[key] = value;
        var record = new Record { Name = key, Value = value };
        using (Database.Instance.lockForWrite())
        {
            Database.Instance.execute(SqlBuilder.replace(DatabaseTableName, record.serialize().ToArray()), Database.LockType.None);
        }
    }

    public void SetValue(string key, bool value)
    {
        SetValue(key, value ? "1" : "0");
    }

    /// <summary>Writes nothing: SetValue has written each value at once.</summary>
    public void Save()
    {
    }

    /// <summary>Forgets the values read, so the next use reads the file again.</summary>
    public void ClearCache()
    {
        values = null;
    }

    private Dictionary<string, string> Values
    {
        get
        {
            if (values == null)
            {
                values = new Dictionary<string, string>();
                foreach (var row in Database.Instance.selectNow(DatabaseTableName, null))
                {
                    var record = new Record();
                    record.deserialize(row);
                    values[record.Name] = record.Value;
                }
            }
            return values;
        }
    }

    /// <summary>One saved value: its name and its text.</summary>
    private class Record : ModelBase
    {
        public override string TableName
        {
            get { return DatabaseTableName; }
        }

        public string Name { get; set; }
        public string Value { get; set; }

        protected override void setSchema(List<Schema> Param)
        {
            base.setSchema(new List<Schema>
            {
                new Schema("TEXT", "name", Schema.Attribute.Primary_Key),
                new Schema("TEXT", "value"),
            });
        }

        public override List<Column> serialize()
        {
            return base.serialize(new List<Column>
            {
                new Column("name", Name),
                new Column("value", Value),
            });
        }

        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            Name = (string)param["name"];
            Value = (string)param["value"];
        }
    }
}
