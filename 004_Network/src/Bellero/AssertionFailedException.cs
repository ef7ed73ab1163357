using System;
using System.Runtime.Serialization;

namespace Bellero {
    /// <summary>
    /// Derives from BelleroException, so catching that base also catches failed assertions.
    /// </summary>
    [Serializable]
    public class AssertionFailedException : BelleroException {
        public AssertionFailedException() {
        }

        public AssertionFailedException(string message) : base(message) {
        }

        public AssertionFailedException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }

        public AssertionFailedException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
