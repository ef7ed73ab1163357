/*
 * Holds one retryable gacha: its id, an expire flag and the list of discharge entries. The id and
 * flag default to 0 when absent. Each element of the "gasha_discharge" array becomes a
 * GashaDischarge.
 */
using UnityEngine;
using System;
using ModelsUtil;
using System.Collections;
using System.Collections.Generic;

namespace Network
{
	public class RetryGashaInfo
	{
		private long gashaId;
		private long expireFlg;
		private List<GashaDischarge> gashaDischargeList;

		public RetryGashaInfo()
		{
			// Both constructors create the list, so GashaDischargeList is never null.
			gashaDischargeList = new List<GashaDischarge>();
		}
		
		public RetryGashaInfo(Dictionary<string,object> Param)
		{
			this.gashaId	 = ModelsHelper.OptionallyGetValue<System.Int64>((IDictionary<string,object>)Param, "gasha_id", 0, true);
			this.expireFlg	 = ModelsHelper.OptionallyGetValue<System.Int64>((IDictionary<string,object>)Param, "expire_flg", 0, true);
			this.gashaDischargeList	= new List<GashaDischarge>();

			// An absent key, or a value that is not a List<object>, leaves the list empty.
			var gashaDischarge = ModelsHelper.TryGetValue<string, object>(Param, "gasha_discharge") as List<object>;
			if (gashaDischarge != null)
			{
				foreach(var elem in gashaDischarge)
				{
					this.gashaDischargeList.Add(new GashaDischarge(elem as Dictionary<string,object>));
				}
			}
		}

		public long GashaId
		{
			get {
				return gashaId;
			}
		}

		public long EpireFlg
		{
			get {
				return expireFlg;
			}
		}

		public List<GashaDischarge> GashaDischargeList
		{
			get {
				return gashaDischargeList;
			}
		}
	}
}
