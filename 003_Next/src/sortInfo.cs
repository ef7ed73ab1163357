/*
 * Holds one screen's filter value, sort order value and ascending flag as plain public fields.
 */
namespace Next
{
	using UnityEngine;
	
	public class sortInfo
	{
	    public int  filterBy;
	    public int  orderBy;
		public bool ascending;
		
		public sortInfo()
		{
		}
	
	    public sortInfo(int f, int o, bool t)
	    {
	        filterBy = f;
	        orderBy = o;
			ascending = t;
	    }
	}
}
