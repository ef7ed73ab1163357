/*
 * Records which once-only initializer types have run, so a later Booter run can skip them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boot
{
	public class InitializedStore : UniqueComponent<InitializedStore>, IEnumerable<Type>, IEnumerable
	{
		private readonly List<Type> initializedStoreTypes = new List<Type>();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public IEnumerator<Type> GetEnumerator()
		{
			return this.initializedStoreTypes.GetEnumerator();
		}

		public int Count
		{
			get
			{
				return this.initializedStoreTypes.Count;
			}
		}

		public bool IsInitialized(Booter.IInitializerForOnlyOnce Initializer)
		{
			Type right = Initializer.GetType();
			foreach(Type left in this.initializedStoreTypes) {
				// Matches by assignability: after type A is recorded, an initializer whose type is
				// a subclass B of A also counts as done.
				if(left.IsAssignableFrom(right)) {
					return true;
				}
			}
			return false;
		}

		public void AddInitialized(Booter.IInitializerForOnlyOnce Initializer)
		{
			// Adds without checking for duplicates; Booter calls IsInitialized first.
			this.initializedStoreTypes.Add(Initializer.GetType());
		}
	}
}
