using System.Collections;

using UnityEngine;

namespace Boot
{
	/// <summary>
	/// Boot step: creates the tables of the local store (persistentDataPath/local.db) that do not
	/// exist yet, then loads the master tables through MasterLinkage.
	/// </summary>
	public class DatabaseInitializer : MonoBehaviour, Booter.IInitializerForOnlyOnce
	{
		public IEnumerator ProcessingAtOnlyOnce(Booter Booter)
		{
			Model.ModelTables.CreateTables(true);
			bool loaded = false;
			UniqueComponent<Network.MasterLinkage>.Instance.Load(() => loaded = true);
			while(!loaded) {
				yield return null;
			}
		}
	}
}
