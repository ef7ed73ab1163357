using System.Collections.Generic;
using System;

namespace RealtimeCommunication.Battle
{
    /// <summary>
    /// Event sent when data drain has charged for the listed users, with the server's current time
    /// and the end time.
    /// </summary>
    public interface IBattleChargedDataDrain
    {
        /// <summary>
        /// ユーザIDリスト
        /// </summary>
        List<long> UserIds { get; }

        /// <summary>
        /// 現時刻（UNIX時間）
        /// </summary>
        DateTime NowDateTime { get; }

        /// <summary>
        /// データドレイン終了時間（UNIX時間）
        /// </summary>
        DateTime EndDateTime { get; }
    }
}
