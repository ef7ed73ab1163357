/*
 * Carries the initial town sync: TownUserAllData keyed by a long id, plus the SentYellUserId
 * array.
 */
using System.Collections.Generic;
using RealtimeCommunication.Town;

namespace RealtimeCommunication.Town
{
	public class InitialSyncArgument
	{
		public Dictionary <long, TownUserAllData> Data;
		public long[] SentYellUserId;
	}
}
