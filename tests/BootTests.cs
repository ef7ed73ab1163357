// The boot sequence through Booter on the engine stand-in, and the promise helpers.
using System;
using System.Collections;
using System.Linq;
using Bellero;
using Boot;
using UnityEngine;
using Xunit;

public class BootTests
{
    /// <summary>
    /// Yields one frame before counting, so Runs rises only when Booter drives the coroutine to its
    /// end.
    /// </summary>
    public class OnlyOnce : MonoBehaviour, Booter.IInitializerForOnlyOnce
    {
        public int Runs;

        public IEnumerator ProcessingAtOnlyOnce(Booter Booter)
        {
            yield return null;
            Runs++;
        }
    }

    /// <summary>
    /// Same shape as OnlyOnce but registered as an initializer that Booter runs on every boot.
    /// </summary>
    public class EveryTime : MonoBehaviour, Booter.IInitializerForMoreThanOnce
    {
        public int Runs;

        public IEnumerator ProcessingAtMoreThanOnce(Booter Booter)
        {
            yield return null;
            Runs++;
        }
    }

    [Fact]
    public void ASecondBooterSkipsTheOnlyOnceInitializerAndRunsTheOther()
    {
        Host.Start();
        // Booter disables itself once its initializers finish, so waiting for enabled to be false
        // marks the end of a boot.
        Booter first = Host.Boot(typeof(OnlyOnce), typeof(EveryTime));
        Assert.True(Host.RunUntil(() => !first.enabled));
        Booter second = Host.Boot(typeof(OnlyOnce), typeof(EveryTime));
        Assert.True(Host.RunUntil(() => !second.enabled));

        Assert.Equal(1, first.GetComponent<OnlyOnce>().Runs);
        Assert.Equal(1, first.GetComponent<EveryTime>().Runs);
        // The second Booter's only-once initializer is skipped because the first Booter already
        // ran it, while its every-time initializer runs again.
        Assert.Equal(0, second.GetComponent<OnlyOnce>().Runs);
        Assert.Equal(1, second.GetComponent<EveryTime>().Runs);
    }

    [Fact]
    public void AllKeepsTheInputOrderAndRejectsWithTheFirstRejectionRaceTakesTheFirstToSettle()
    {
        Action<int> resolveA = null, resolveB = null;
        Action<Exception> rejectC = null;
        var a = new Promise<int>((resolve, reject) => resolveA = resolve);
        var b = new Promise<int>((resolve, reject) => resolveB = resolve);
        var c = new Promise<int>((resolve, reject) => rejectC = reject);
        int[] all = null;
        int raced = 0;
        Exception rejected = null;
        Promise.All(a, b).Then(results => all = results.ToArray());
        Promise.Race(a, b).Then(result => raced = result);
        Promise.All(a, c).Catch(reason => rejected = reason);

        // B settles first. Race takes B's 2 at once, while All still waits for A.
        resolveB(2);
        Assert.Null(all);
        Assert.Equal(2, raced);
        resolveA(1);
        // All's results follow the input order (a, b), not the order of settling (b, then a).
        Assert.Equal(new[] { 1, 2 }, all);
        // Later settles leave a race result that is already set.
        Assert.Equal(2, raced);
        Assert.Null(rejected);
        var failure = new InvalidOperationException();
        rejectC(failure);
        // All(a, c) rejects with the same exception object from c, even though a had already
        // resolved.
        Assert.Same(failure, rejected);
    }
}
