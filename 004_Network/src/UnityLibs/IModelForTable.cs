/*
 * Contract for models kept as a named table, with a schema list, serialization to columns and
 * deserialization from a hashtable.
 */
using System.Collections;
using System.Collections.Generic;

namespace UnityLibs
{
	public interface IModelForTable : IModel {
		string				TableName		{ get; }
		List<Schema>		Schemas			{ get; }

		List<Column>		serialize();
		void				deserialize(Hashtable param);
	}
}
