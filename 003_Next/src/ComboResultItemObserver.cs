/*
 * Counts item notifications until an expected total arrives and then raises IsEnd; Setup must run
 * first to set that total and reset the count.
 */
using UnityEngine;

namespace Next
{
	public class ComboResultItemObserver : ItemObserver
	{
		#region Field
		int receiveCount = 0;
		int receiveMaxCount = 0;
		#endregion Field

		#region Property
		public bool IsEnd
		{
			get;
			set;
		} 
		public int ReceiveMaxCount
		{
			get
			{
				return this.receiveMaxCount;
			}
		}
		public int ReceiveCount
		{
			get
			{
				return this.receiveCount;
			}
		}
		#endregion Property

		#region Method
		public void Setup( int maxCount )
		{
			this.receiveCount = 0;
			this.receiveMaxCount = maxCount;
			// A total of zero means nothing will arrive, so the observer is finished at once.
			this.IsEnd = this.receiveMaxCount == 0;
		}
		public override void OnNotified()
		{
			base.OnNotified();
			++this.receiveCount;
			if( this.receiveCount == this.receiveMaxCount )
			{
				this.OnReceivedAllItems();
				this.receiveMaxCount = 0;
			}
		}
		private void OnReceivedAllItems()
		{
			this.IsEnd = true;
		}
        #endregion Method
    }
}
