/*
 * Holds one column's name, value, comparison and joining operator; the committers build one with
 * Eq and None to match a row by its id.
 */
namespace UnityLibs
{
    public class Column
    {
		public enum ConditionType
		{
			None,
			Eq,
			Ne,
			Lt,
			Le,
			Gt,
			Ge,
			Is,
		}

		public enum ConjuctionType
		{
			None,
			Or,
			And,
		}

		/// <summary>
		/// Condition and conjunction both default to None when they are left out.
		/// </summary>
		public Column (string key, object value, ConditionType condition = ConditionType.None, ConjuctionType conjuction = ConjuctionType.None)
		{
			Name = key;
			Data = value;
			Condition = condition;
			Conjuction = conjuction;
		}

		public object Data { get; set; }

		public string Name { get; set; }

		public ConditionType Condition { get; set; }

		public ConjuctionType Conjuction { get; set; }

    }
}
