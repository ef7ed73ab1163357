/*
 * Records a before and an after integer for each string key, set separately through AddBefore and
 * AddAfter, and getDifference lists the keys whose two values differ.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Next
{
	public class DifferenceRec
	{
		private class DRec
		{
			public int	before;
			public int	after;
		}
		Dictionary<string, DRec>	record = new Dictionary<string, DRec>();

		public DifferenceRec()
		{

		}

		public void Clear()
		{
			record.Clear();
		}

		public int	Count
		{ get{ return	record.Count; } }

		public void AddBefore(string key, int beforeValue)
		{
			if(record.ContainsKey(key) == false)
			{
				DRec	d = new DRec();
				d.before = beforeValue;
				record.Add(key, d);
			}
			else
				record[key].before = beforeValue;
		}

		public void AddAfter(string key, int afterValue)
		{
			if(record.ContainsKey(key) == false)
			{
				DRec	d = new DRec();
				d.after = afterValue;
				record.Add(key, d);
			}
			else
				record[key].after = afterValue;
		}

		public string	getDifference()
		{
			string	buffer = string.Empty;
			foreach(string key in record.Keys)
			{
				if(buffer != string.Empty)	buffer += "\n";
				// A side that was never set stays 0, so AddBefore("hp", 10) alone yields "hp 10 ->
				// 0", while adding AddAfter("hp", 12) gives "hp 10 -> 12".
				if(record[key].before != record[key].after)
					buffer += key + " " + record[key].before + " -> " + record[key].after;
			}
			return	buffer;
		}
	}
}
