using System.Collections;
using System.Collections.Generic;

namespace Next.Automation
{
	/// <summary>
	/// Runs coroutines one after another as one coroutine: each runs to its end, passing on what it
	/// yields, before the next is taken. A lazy sequence is read only as far as the work has come.
	/// </summary>
	public static class SequentialWorkflow
	{
		public static IEnumerator Create(params IEnumerator[] workflows)
		{
			return Create((IEnumerable<IEnumerator>)workflows);
		}

		public static IEnumerator Create(IEnumerable<IEnumerator> workflows)
		{
			foreach (IEnumerator workflow in workflows)
			{
				while (workflow.MoveNext())
				{
					yield return workflow.Current;
				}
			}
		}
	}
}
