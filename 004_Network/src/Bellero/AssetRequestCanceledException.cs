/*
 * AssetRequestSender hands this exception to reject, with the asset bundle name as its message,
 * when a request is cancelled.
 */
using System;
using System.Runtime.Serialization;

namespace Bellero {
    /// <summary>
    /// Rejects an asset request whose cancellation was requested.
    /// </summary>
    [Serializable]
    public class AssetRequestCanceledException : BelleroException {
        public AssetRequestCanceledException() {
        }

        public AssetRequestCanceledException(string message) : base(message) {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data, as a [Serializable] exception needs.
        /// </summary>
        public AssetRequestCanceledException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }

        public AssetRequestCanceledException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
