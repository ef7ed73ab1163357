using System.Collections;
using UnityEngine;

namespace Next.Automation.CommandSystems
{
	/// <summary>
	/// A command standing on a GameObject: Execute runs its Routine as a coroutine of that object,
	/// so the routine stops when the object is switched off.
	/// </summary>
	public abstract class Command : MonoBehaviour
	{
		public void Execute()
		{
			StartCoroutine(Routine());
		}

		protected abstract IEnumerator Routine();
	}
}
