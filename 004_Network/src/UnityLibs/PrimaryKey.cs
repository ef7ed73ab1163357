/*
 * Builds a table-level composite key clause, so it can sit in a schema array beside column
 * definitions.
 */
namespace UnityLibs
{
    public class PrimaryKey : Schema
    {
        public PrimaryKey(params string[] name)
        {
            Names = name;
        }
        string[] Names { get; set; }
        /// <summary>
        /// Names are joined by commas without spaces, e.g. ("a", "b") gives "PRIMARY KEY(a,b)".
        /// </summary>
        public override string CreateSql
        {
            get
            {
                var param = string.Empty;
                foreach(var name in Names)
                {
                    if(param != string.Empty)
                    {
                        param += ",";
                    }
                    param += name;
                }
                param = "PRIMARY KEY(" + param + ")";
                return param;
            }
        }
    }
}
