/*
 * Assertion helpers written as extension methods, in two families. IsMay, IsMaybe and IsMaybeNot
 * run a callback the caller supplies when a check goes the wrong way, and they never throw.
 * IsExpectedTo, IsExpectedToBe and IsExpectedToBeNot throw AssertionFailedException through Fail.
 * Equality checks use EqualityComparer<T>.Default, which uses IEquatable<T> when T implements it
 * and otherwise Equals, and treats two nulls as equal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Bellero
{
    /// <summary>
    /// Every method here is Conditional. Unless DEBUG, BELLERO_DEBUG or BELLERO_ASSERTIONS is
    /// defined where the call is compiled, the call and its argument expressions are removed.
    /// </summary>
    public static class Assertion
    {
        /// <summary>
        /// This overload has no callback and an empty body, so a call never runs the predicate.
        /// </summary>
        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsMay<T>(this T actual, Func<T, bool> be)
        {
        }

        /// <summary>
        /// A null callback returns before the predicate runs, so be is not invoked at all.
        /// Otherwise differed runs once when be returns false.
        /// </summary>
        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsMay<T>(this T actual, Func<T, bool> be, Action differed)
        {
            if (differed == null)
            {
                return;
            }

            if (!be(actual))
            {
                differed();
            }
        }

        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsMaybe<T>(this T actual, T possible)
        {
        }

        /// <summary>
        /// Example: 3.IsMaybe(4, cb) compares 3 with 4, finds them unequal and runs cb.
        /// 3.IsMaybe(3, cb) does nothing.
        /// </summary>
        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsMaybe<T>(this T actual, T possible, Action differed)
        {
            if (differed == null)
            {
                return;
            }

            if (!EqualityComparer<T>.Default.Equals(actual, possible))
            {
                differed();
            }
        }

        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsMaybeNot<T>(this T actual, T possible)
        {
        }

        /// <summary>
        /// This is the inverse of IsMaybe: the callback runs only when actual equals possible, for
        /// example when both are null.
        /// </summary>
        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsMaybeNot<T>(this T actual, T possible, Action differed)
        {
            if (differed == null)
            {
                return;
            }

            if (EqualityComparer<T>.Default.Equals(actual, possible))
            {
                differed();
            }
        }

        /// <summary>
        /// Fail is itself Conditional, so the calls to it inside this class are kept only when one
        /// of the symbols is defined where this file is compiled. Without them, IsExpectedTo and
        /// its siblings still evaluate the check but throw nothing.
        /// </summary>
        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void Fail()
        {
            throw new AssertionFailedException();
        }

        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void Fail(string message)
        {
            throw new AssertionFailedException(message);
        }

        /// <summary>
        /// The predicate is invoked directly, so a null be raises NullReferenceException instead of
        /// an assertion failure.
        /// </summary>
        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsExpectedTo<T>(this T actual, Func<T, bool> be)
        {
            if (!be(actual))
            {
                Fail();
            }
        }

        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsExpectedTo<T>(this T actual, Func<T, bool> be, string message)
        {
            if (!be(actual))
            {
                Fail(message);
            }
        }

        /// <summary>
        /// Example: "abc".IsExpectedToBe("abd") finds the strings unequal and throws. For reference
        /// types that do not override Equals, only the same instance passes.
        /// </summary>
        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsExpectedToBe<T>(this T actual, T expected)
        {
            if (!EqualityComparer<T>.Default.Equals(actual, expected))
            {
                Fail();
            }
        }

        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsExpectedToBe<T>(this T actual, T expected, string message)
        {
            if (!EqualityComparer<T>.Default.Equals(actual, expected))
            {
                Fail(message);
            }
        }

        /// <summary>
        /// This throws when actual equals expected, for example 0.IsExpectedToBeNot(0).
        /// </summary>
        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsExpectedToBeNot<T>(this T actual, T expected)
        {
            if (EqualityComparer<T>.Default.Equals(actual, expected))
            {
                Fail();
            }
        }

        [Conditional("DEBUG"), Conditional("BELLERO_DEBUG"), Conditional("BELLERO_ASSERTIONS")]
        public static void IsExpectedToBeNot<T>(this T actual, T expected, string message)
        {
            if (EqualityComparer<T>.Default.Equals(actual, expected))
            {
                Fail(message);
            }
        }
    }
}
