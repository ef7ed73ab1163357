/*
 * Carries only a list of user IDs for a data-drain invocation.
 */
using System.Collections.Generic;

namespace RealtimeCommunication.Battle
{
    public interface IBattleInvokeDataDrain
    {
        /// <summary>
        /// ユーザIDリスト
        /// </summary>
        List<long> UserIds { get; }
    }
}
