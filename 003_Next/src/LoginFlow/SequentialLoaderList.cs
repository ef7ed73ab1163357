/*
 * A list of loaders that is itself a loader: Load runs the queued loaders one after another
 * through SequentialWorkflow, taking each from the front before it starts. Progress combines the
 * totals of finished loaders with the one now running and those still queued, while the
 * list-interface members act only on the queue. A DummyLoader with zero counts stands in when
 * nothing is running, so the progress getters never see null.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Next.LoginFlow
{
	public class SequentialLoaderList : IEnumerable, ICollection<ILoader>, ILoader, IList<ILoader>, IEnumerable<ILoader>
	{
		readonly List<ILoader> loaders = new List<ILoader>();
		ILoader nowLoadeingLoader;
        readonly ILoader dummyLoader = new DummyLoader();
		
        int loadedCount = 0;
        
        /// <summary>
        /// Finished loaders add the MaxCount captured when they started, and the running one adds
        /// its live Count.
        /// </summary>
        int ILoader.Count { get { return (loadedCount + nowLoadeingLoader.Count); } }
        
        int ILoader.MaxCount
        {
            get {
                int count = loadedCount + nowLoadeingLoader.MaxCount;
                foreach (ILoader loader in loaders)
                    count += loader.MaxCount;
                return count;
            }
        }
        
		public SequentialLoaderList() {
			nowLoadeingLoader = dummyLoader;
		}
		
		public SequentialLoaderList(IEnumerable<ILoader> loaders) : this() {
			this.loaders.AddRange(loaders);
		}
		
        bool ICollection<ILoader>.IsReadOnly { get { return (loaders as ICollection<ILoader>).IsReadOnly; } }
		
		IEnumerator IEnumerable.GetEnumerator() { return loaders.GetEnumerator(); }

		public IEnumerator Load(Action OnCountHasChanged)
		{
			return Next.Automation.SequentialWorkflow.Create(PopFrontLoadEnumerator(OnCountHasChanged));
		}
		
	    private IEnumerable<IEnumerator> PopFrontLoadEnumerator(Action OnCountHasChanged)
	    {
	        while (loaders.Count > 0)
	        {
                nowLoadeingLoader = loaders[0];
	            loaders.RemoveAt(0);
                // The loader's MaxCount is read before it runs, and is added to loadedCount once
                // the workflow has driven its enumerator to the end.
                var maxCount = nowLoadeingLoader.MaxCount;
	            yield return nowLoadeingLoader.Load(OnCountHasChanged);
                loadedCount += maxCount;
	        }
            // With the queue empty the dummy takes over, so progress Count becomes loadedCount
            // alone.
            nowLoadeingLoader = dummyLoader;
	    }
		
		public int IndexOf(ILoader Loader) { return loaders.IndexOf(Loader); }
		
		public void Insert(int Index, ILoader Loader) { loaders.Insert(Index, Loader); }

		public void RemoveAt(int Index) { loaders.RemoveAt(Index); }
		
		public ILoader this[int Index]
	    {
	        get { return loaders[Index]; }
	        set { loaders[Index] = value; }
	    }

		public void Add(ILoader Loader) { loaders.Add(Loader); }
		
        /// <summary>
        /// Resets progress as well as the queue.
        /// </summary>
        public void Clear()
        {
            nowLoadeingLoader = dummyLoader;
            loadedCount = 0;
            loaders.Clear();
        }

        public bool Contains(ILoader Loader) { return loaders.Contains(Loader); }
		
		public void CopyTo(ILoader[] Array, int ArrayIndex) { loaders.CopyTo(Array, ArrayIndex); }
		
		/// <summary>
		/// The public Count is the number of queued loaders, not the progress Count exposed through
		/// ILoader.
		/// </summary>
		public int Count { get { return loaders.Count; } }
		
		public bool Remove(ILoader Loader) { return loaders.Remove(Loader); }

        public IEnumerator<ILoader> GetEnumerator() { return loaders.GetEnumerator(); }
        
        private class DummyLoader : ILoader
        {
            int ILoader.Count {get { return 0; }}
            
            int ILoader.MaxCount {get { return 0; }}
            /// <summary>
            /// The dummy is never loaded; it only supplies zero counts.
            /// </summary>
            IEnumerator ILoader.Load(Action OnCountHasChanged) { throw new NotSupportedException(); }
        }
	}
}
