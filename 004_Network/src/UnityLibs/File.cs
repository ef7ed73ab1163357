/*
 * Resolves file names against Application.persistentDataPath by joining them with "/", and checks
 * for or deletes files there.
 */
using System;
using System.IO;

using UnityEngine;

namespace UnityLibs
{
	public static class File
	{
		#region Properties
		private static string DataPath { get { return Application.persistentDataPath; } }
		#endregion

		#region Public Methods
		public static string getFullPath( string name)
		{
			return DataPath + "/" + name;
		}
		public static bool exists( string name)
		{
			return System.IO.File.Exists( getFullPath(name));
		}
		/// <summary>
		/// Returns true even when no file existed, because File.Delete does not throw in that case.
		/// It returns false only when an exception is raised.
		/// </summary>
		public static bool delete( string name)
		{
			try
			{
				System.IO.File.Delete( getFullPath(name));
				return true;
			}
			catch( System.Exception)
			{
				return false;
			}
		}
		#endregion

	}

}
