/*
 * Internal handlers for mini-game objects that are attacked, with an optional attacker, or
 * retired.
 */
namespace Next.MiniGames {
    internal interface IAttackedHandler {
        void OnAttacked(UnityEngine.GameObject attacker = null);
    }

    internal interface IRetiredHandler {
        void OnRetired();
    }
}
