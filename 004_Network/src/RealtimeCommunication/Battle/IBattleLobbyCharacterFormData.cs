/*
 * Read-only contract exposing a character form id, its level and position.
 */
namespace RealtimeCommunication.Battle {
	public interface IBattleLobbyCharacterFormData {
		long CharacterFormId { get; }
		int Level { get; }
		int Position { get; }
	}
}
