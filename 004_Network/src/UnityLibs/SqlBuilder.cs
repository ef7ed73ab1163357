/*
 * Returns SQL statement text from static helpers that take a table name, Column conditions or
 * data, Schema definitions and Option clauses. Values go through getDataSql, which writes NULL for
 * null, encodes and quotes strings and uses ToString otherwise, and where chains Column conditions
 * using their condition and conjunction kinds.
 */
namespace UnityLibs
{
    public class SqlBuilder
    {
        public static string begin()
        {
            return "BEGIN TRANSACTION";
        }

        public static string commit()
        {
            return "COMMIT;";
        }

        public static string rollback()
        {
            return "ROLLBACK;";
        }

        /// <summary>
        /// With no columns the WHERE part is empty and the statement removes every row, as truncate
        /// does.
        /// </summary>
        public static string delete(string tableName, params Column[] column)
        {
            return ("DELETE FROM " + tableName + " " + where(column) + ";");
        }

        public static string truncate(string tableName)
        {
            return ("DELETE FROM " + tableName + ";");
        }

        public static string create(string tableName, Schema[] schemas)
        {
            return ("CREATE TABLE IF NOT EXISTS " + tableName + "( " + getSchemaSql(schemas) + ");");
        }

        /// <summary>
        /// Both arrays are optional; select("t") gives "SELECT * FROM t  ;".
        /// </summary>
        public static string select(string tableName, Column[] column = null, Option[] options = null)
        {
            return ("SELECT * FROM " + tableName + " " + where(column) + " " + option(options) + ";");
        }

        public static string alter(string tableName, Schema[] schemas)
        {
            return ("ALTER TABLE " + tableName + " ADD " + getSchemaSql(schemas) + ";");
        }

        public static string drop(string tableName)
        {
            return ("DROP TABLE " + tableName);
        }

        /// <summary>
        /// data needs at least one entry, or indexing data[0] throws; each entry becomes "name =
        /// value", joined by commas.
        /// </summary>
        public static string update(string tableName, Column[] data, Column[] column)
        {
            var param = data[0].Name + " = " + getDataSql(data[0].Data);
            if (data.Length > 1)
            {
                for (int i = 1; i < data.Length; i++)
                {
                    param += ", " + data[i].Name + " = " + getDataSql(data[i].Data);
                }
            }
            return ("UPDATE " + tableName + " SET " + param + " " + where(column) + " ;");
        }

        /// <summary>
        /// Names and values are built in one loop so positions match; data must not be empty.
        /// </summary>
        public static string insert(string tableName, params Column[] data)
        {

            var param = getDataSql(data[0].Data);
            var column = data[0].Name;
            if (data.Length > 1)
            {
                for (int i = 1; i < data.Length; i++)
                {
                    param += ", " + getDataSql(data[i].Data);
                    column += ", " + data[i].Name;
                }
            }

            return ("INSERT INTO " + tableName + "(" + column + ") VALUES(" + param + ")");
        }
        public static string replace(string tableName, Column[] data, Column[] where = null)
        {
            var param = getDataSql(data[0].Data);
            var column = data[0].Name;

            if (data.Length > 1)
            {
                for (int i = 1; i < data.Length; i++)
                {
                    param += ", " + getDataSql(data[i].Data);
                    column += ", " + data[i].Name;
                }
            }

            return ("INSERT OR REPLACE INTO " + tableName + "(" + column + ") VALUES(" + param + ");");
        }

        /// <summary>
        /// The first column's conjunction is never read; a column with condition Is and null data
        /// gives "WHERE x IS NULL ".
        /// </summary>
        public static string where(Column[] where)
        {
            if (where == null || where.Length == 0)
            {
                return string.Empty;
            }

            var param = "WHERE " + where[0].Name + " " + getConditionText(where[0].Condition) + " " + getDataSql(where[0].Data) + " ";
            if (where.Length > 1)
            {
                for (int i = 1; i < where.Length; i++)
                {
                    param += getConjuctionText(where[i].Conjuction) + " " + where[i].Name + " " + getConditionText(where[i].Condition) + " " + getDataSql(where[i].Data) + " ";
                }
            }
            return param;
        }

        /// <summary>
        /// Clauses come out in array order, each followed by a space.
        /// </summary>
        public static string option(Option[] options)
        {
            if (options == null || options.Length == 0)
            {
                return string.Empty;
            }
            var result = string.Empty;
            foreach (var option in options)
            {
                result += option.Sql + " ";
            }
            return result;
        }

        static string getDataSql(object value)
        {
            if (value == null)
            {
                return "NULL";
            }
            if (value.GetType() == typeof(string))
            {
                return "'" + TextBase64Factory.createEncoderForUTF8().encode((string)value) + "'";
            }
            // A number like 42 becomes "42" through its own ToString.
            return value + string.Empty;
        }

        static string getSchemaSql(Schema[] schemas)
        {
            // Requires at least one schema; fragments are joined with ", ".
            var param = schemas[0].CreateSql;
            if (schemas.Length > 1)
            {
                for (int i = 1; i < schemas.Length; i++)
                {
                    param += ", " + schemas[i].CreateSql;
                }
            }
            return param;
        }

        static string getConditionText(Column.ConditionType condition)
        {
            switch (condition)
            {
                // A condition built from a column and its value only (the committers' deletes)
                // compares for equality.
                case Column.ConditionType.None:
                case Column.ConditionType.Eq: return "=";
                case Column.ConditionType.Ne: return "<>";
                case Column.ConditionType.Lt: return "<";
                case Column.ConditionType.Le: return "<=";
                case Column.ConditionType.Gt: return ">";
                case Column.ConditionType.Ge: return ">=";
                case Column.ConditionType.Is: return "IS";
            }
            return string.Empty;
        }

        static string getConjuctionText(Column.ConjuctionType conjuction)
        {
            switch (conjuction)
            {
                // Conditions given without a conjunction (one a listed id) match any of them.
                case Column.ConjuctionType.None:
                case Column.ConjuctionType.Or: return "OR";
                case Column.ConjuctionType.And: return "AND";
            }
            return string.Empty;
        }


    }
}
