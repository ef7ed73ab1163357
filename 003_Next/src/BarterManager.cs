/*
 * Static holder of the chosen barter Inventory and category, which persist across scene changes.
 * StartTransitionToBarter resets them only on a move into Barter from Home or Town, so coming back
 * from other scenes keeps the selection.
 */
namespace Next
{
	// このクラスではフレームワークの状態にかかわる情報を保持する
	public static class BarterManager
	{
		public static bool IsBarterSelected()
		{
			return CurrentInventory != null;
		}

		public static Barter.Data.Inventory CurrentInventory { get; set; }
		public static long SelectCategory { get; set; }

		public static void Clear()
		{
			CurrentInventory = null;
			SelectCategory = 0;
		}

		public static void StartTransitionToBarter(string from, string to)
		{
			if (to != "Barter")
			{
				return;
			}
			switch (from)
			{
				case "Home":
				case "Town":
					// の場合のみクリアする
					Clear();
					break;
			}
		}
	}
}
