/*
 * Callbacks for ending a multi battle: a response on success, a result code on failure, and end of
 * process.
 */
namespace RealtimeCommunication.Battle
{
    public interface IEndMultiBattleListener
    {
        void OnSucceeded(Network.MultiBattleEndBattleResponse Response);
        void OnFailed(string ResultCode);
        void OnEndProcess();
    }
}
