/*
 * Describes one table column by name, SQL type and attributes and renders its CREATE TABLE
 * fragment through CreateSql, which SqlBuilder joins for create and alter. The extension methods
 * lazily project a sequence of schemas to their types or names in sequence order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs.SchemaExtensionMethods;

namespace UnityLibs
{
    public class Schema
    {
        public const string Type_String = "TEXT";

        /// <summary>
        /// Column types, as Schema.DataType.TEXT.
        /// </summary>
        public static class DataType
        {
            public const string TEXT = Type_String;
        }
      
        /// <summary>
        /// Leaves Attributes null, so the base CreateSql would throw on its foreach; PrimaryKey
        /// overrides CreateSql and uses this constructor.
        /// </summary>
        public Schema() { }
        public Schema(string type, string name, params Attribute[] attribute)
        {
            Type = type;
            Name = name;
            Attributes = attribute;
        }
        public string Type { get; set; }
        public string Name { get; set; }
        protected Attribute[] Attributes { get; set; }

        /// <summary>
        /// Each attribute adds its text and a space: ("name", TEXT, Not_Null) gives "name TEXT NOT
        /// NULL ", and no attributes give "name TEXT ".
        /// </summary>
        public virtual string CreateSql
        {
            get
            {
                var attributesStr = string.Empty;
                foreach (var attribute in Attributes)
                {
                    attributesStr += getAttributesText(attribute) + " ";
                }
                return Name + " " + Type + " " + attributesStr;
            }
        }

        public enum Attribute
        {
            None,
            Auto_Increment,
            Primary_Key,
            Not_Null,
        }

        string getAttributesText(Attribute attribute)
        {
            if (attribute == Attribute.Auto_Increment) return "AUTOINCREMENT";
            if (attribute == Attribute.Primary_Key) return "PRIMARY KEY";
            if (attribute == Attribute.Not_Null) return "NOT NULL";
            if (attribute == Attribute.None) return string.Empty;
            // Reached only for a value outside the four named members, such as a cast integer.
            throw new Exception("存在しない属性が指定されました");
        }
    }
}


namespace UnityLibs.SchemaExtensionMethods
{
    public static class ExtensionMethods
    {
        public static IEnumerable<string> GetTypes(this IEnumerable<Schema> Self)
        {
            foreach(var e in Self)
            {
                yield return e.Type;
            }
        }
        public static IEnumerable<string> GetNames(this IEnumerable<Schema> Self)
        {
            foreach (var e in Self)
            {
                yield return e.Name;
            }
        }
    }
}
