/*
 * Serializable exception base with the four usual Exception constructors, each forwarding its
 * arguments to Exception; AssertionFailedException derives from it.
 */
using System;
using System.Runtime.Serialization;

namespace Bellero {
    [Serializable]
    public class BelleroException : Exception {
        public BelleroException() {
        }

        public BelleroException(string message) : base(message) {
        }

        /// <summary>
        /// Used when deserializing.
        /// </summary>
        public BelleroException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }

        public BelleroException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
