/*
 * Table model contract: a table name and schemas, serialized to Columns and deserialized from a
 * Hashtable.
 */
using System.Collections;
using System.Collections.Generic;

namespace UnityLibs
{
    public interface IModel
    {
        string TableName { get; }
        List<Schema> Schemas { get; }
        List<Column> serialize();
        void deserialize(System.Collections.Hashtable param);
    }
}
