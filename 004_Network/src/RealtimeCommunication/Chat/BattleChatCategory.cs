/*
 * Battle chat categories whose numeric values are fixed explicitly, with Player as zero.
 */
namespace RealtimeCommunication.Chat {
	public enum BattleChatCategory {
		Player = 0, Hitokoto = 1,
	}
}
