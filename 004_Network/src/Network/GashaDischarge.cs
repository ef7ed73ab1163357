/*
 * Holds one gacha result entry: a type code, an object id and a count. The dictionary constructor
 * reads each value from the keys "type", "object_id" and "count", using 0 for any key that is
 * absent.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;

namespace Network
{
	public class GashaDischarge
	{
		private long type;
		private long objectId;
		public long count;

		public GashaDischarge()
		{
		}

		public GashaDischarge(Dictionary<string,object> Param)
		{
			type	= ModelsUtil.ModelsHelper.OptionallyGetValue<System.Int64>((IDictionary<string,object>)Param, "type", 0, true);
			objectId= ModelsUtil.ModelsHelper.OptionallyGetValue<System.Int64>((IDictionary<string,object>)Param, "object_id", 0, true);
			count	= ModelsUtil.ModelsHelper.OptionallyGetValue<System.Int64>((IDictionary<string,object>)Param, "count", 0, true);
		}

		public long Type
		{
			get{
				return type;
			}
		}

		public long ObjectId
		{
			get{
				return objectId;
			}
		}

		public long Count
		{
			get{
				return count;
			}
		}
	}
}
