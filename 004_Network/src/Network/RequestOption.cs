using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// Options of a request, passed as params to the RequestHelper calls. DefaultHttpRequest and the
    /// master reads match each option by its exact type.
    /// </summary>
    public abstract class RequestOption
    {
        /// <summary>Errors go to the listener without the error handling (popups, retry).</summary>
        public class SuppressErrorHandling : RequestOption { }

        /// <summary>No now-loading viewer while the request runs.</summary>
        public class DisableNowLoading : RequestOption { }

        /// <summary>Shows the now-loading viewer at X, Y instead of its default position.</summary>
        public class SetNowLoadingPosition : RequestOption
        {
            public int X;
            public int Y;
        }

        /// <summary>The reply's master_update_date does not start a master update.</summary>
        public class SuppressMasterUpdate : RequestOption { }

        /// <summary>Shows the global filter while the request runs.</summary>
        public class EnableFilter : RequestOption { }

        /// <summary>Shows the invisible global filter while the request runs.</summary>
        public class EnableInvisibleFilter : RequestOption { }

        /// <summary>Skips the common response handling before the listener's success.</summary>
        public class SuppressResponseHandling : RequestOption { }

        /// <summary>The error actions in ActionList are not carried out (the listener still hears of the error).</summary>
        public class SuppressErrorAction : RequestOption
        {
            public List<ErrorHandlerHelper.ErrorAction> ActionList;
        }

        /// <summary>Errors with a result code in ResultCodeList go to the listener without the error handling.</summary>
        public class LimitedToSuppressErrorHandling : RequestOption
        {
            public HashSet<string> ResultCodeList;
        }
    }
}
