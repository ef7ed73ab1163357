/*
 * Extension methods that read quest state from a UIQuestItem's OrderData without throwing. Each
 * returns false or 0 when the item or its OrderData is null; the order-number and id getters also
 * return 0 when Quest is null.
 */
namespace Next
{
public static class QuestItemExtentionMethods
{
	public static bool IsUnlockKeyQuest(this UIQuestItem self)
	{
		if (self == null)
		{
			return false;
		}
		if (self.OrderData == null)
		{
			return false;
		}
		// True only for a key quest that is no longer locked.
		return self.OrderData.IsKey() && !self.OrderData.IsLocked();
	}

	public static bool HaveNewPart(this UIQuestItem self)
	{
		if (self == null)
		{
			return false;
		}
		if (self.OrderData == null)
		{
			return false;
		}
		return self.OrderData.IsExistNewPart();
	}

	public static long GetQuestOrderNo(this UIQuestItem self)
	{
		if (self == null)
		{
			return 0L;
		}
		if (self.OrderData == null)
		{
			return 0L;
		}
		// The object cast compares the reference directly, bypassing any overloaded == on the
		// Quest type.
		if ((object)self.OrderData.Quest == null)
		{
			return 0L;
		}
		return self.OrderData.Quest.OrderNo;
	}

	public static bool IsRoom(this UIQuestItem self)
	{
		if (self == null)
		{
			return false;
		}
		if (self.OrderData == null)
		{
			return false;
		}
		return self.OrderData.IsRoom();
	}

	public static long GetQuestId(this UIQuestItem self)
	{
		if (self == null)
		{
			return 0L;
		}
		if (self.OrderData == null)
		{
			return 0L;
		}
		if ((object)self.OrderData.Quest == null)
		{
			return 0L;
		}
		return self.OrderData.Quest.Id;
	}
}
}
