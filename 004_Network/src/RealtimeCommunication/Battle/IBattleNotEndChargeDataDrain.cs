/*
 * Pairs a current DateTime with an end DateTime, both read-only.
 */
using System;

namespace RealtimeCommunication.Battle
{
    public interface IBattleNotEndChargeDataDrain
    {
        DateTime NowDateTime { get; }
        DateTime EndDateTime { get; }
    }
}
