/*
 * Plain data record for one sound bank: its name, numeric ID, kind and asset paths.
 */
using System;

namespace BRASALIO.Sound
{
	public class Bank
	{
		public enum Type
		{
			Invalid,
			Bundle,
			AssetBundle,
			Num
		}

		public static readonly int InvalidID = -1;

		public string m_Name;

		public int m_ID;

		public Bank.Type m_Type;

		public string[] m_AssetPaths;
	}
}
