/*
 * Coroutine loader that reports progress as Count of MaxCount through a change callback.
 */
using System.Collections;

namespace Next.LoginFlow {
    public interface ILoader {
        int Count { get; }
        int MaxCount { get; }

        IEnumerator Load(System.Action OnCountHasChanged);
    }
}
