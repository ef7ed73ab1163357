/*
 * Models one item dropped in a battle and turns it into a table of strings for an end-of-battle
 * request. Category and Type are stored as raw longs. DropCategory and DropType are typed views
 * that cast to and from those same two fields, so both constructors fill the same storage.
 */
using System.Collections.Generic;
using System;

using MiniJSON;

namespace Network
{
	public abstract class BattleBaseEndBattleDrop
	{
		public static class Constants
		{
			/// <summary>
			/// Members count up from 0, so TypeDependent is 0 and BronzeCoin is 9.
			/// </summary>
			public enum Category : long
			{
				TypeDependent,
				HpRecovery,
				SpRecovery,
				Enchant,
				VirusCore,
				DcCoin,
				DcChest,
				GoldCoin,
				SilverCoin,
				BronzeCoin,
			}
			/// <summary>
			/// Numbering starts at 1, so a Type of 0 matches no named member.
			/// </summary>
			public enum Type : long
			{
				Item = 1,
				Gold,
				Equipment,
				Unit,
				Coin,
			}
		}
		
		public BattleBaseEndBattleDrop() { }

		public BattleBaseEndBattleDrop(long Category, long Type, long ObjectId, long Count) {
			this.Category = Category;
			this.Type = Type;
			this.ObjectId = ObjectId;
			this.Count = Count;
		}

		public BattleBaseEndBattleDrop(Constants.Category DropCategory, Constants.Type DropType, long ObjectId, long Count) {
			this.DropCategory = DropCategory;
			this.DropType = DropType;
			this.ObjectId = ObjectId;
			this.Count = Count;
		}

		public long Category { get; set; }
		/// <summary>
		/// The cast does not check the range, so a Category of 42 reads back as an unnamed enum
		/// value.
		/// </summary>
		public Constants.Category DropCategory
		{
			get
			{ return (Constants.Category)Category; }
			set
			{ Category = (long)value; }
		}
	    public long Type { get; set; }
	    public Constants.Type DropType
	    {
			get
			{ return (Constants.Type)Type; }
			set
			{ Type = (long)value; }
		}
	    public long ObjectId { get; set; }
	    public long Count { get; set; }

		/// <summary>
		/// Every value goes out as its decimal string, so a Count of 3 becomes "3".
		/// </summary>
		public virtual Dictionary<string, object> createTable()
		{
			var table = new Dictionary<string, object>();
			table.Add("category", Category.ToString());
			table.Add("type", Type.ToString());
			table.Add("object_id", ObjectId.ToString());
			table.Add("count", Count.ToString());
			return table;
		}
	}
}
