using System;

namespace Network
{
    /// <summary>
    /// Requests built first and sent later (send), with their outcome handed to callbacks.
    /// </summary>
    public static class Request
    {
        /// <summary>
        /// Asks the server for a signed URL of a file (BannerPath) it serves; onSuccess gets the
        /// reply, whose Url the file is downloaded from, onFailed the result code.
        /// </summary>
        public static Sender GetAssetSignedUrlRequest(string BannerPath, Action<GetAssetSignedUrlResponse> onSuccess, Action<string> onFailed)
        {
            var receiver = new SignedUrlReceiver { OnSucceeded = onSuccess, OnFailed = onFailed };
            return new Sender(() => RequestHelper.GetAssetSignedUrl(receiver, BannerPath, string.Empty, new RequestOption.SuppressErrorHandling()));
        }

        public sealed class Sender
        {
            private readonly Action sendAction;

            public Sender(Action sendAction)
            {
                this.sendAction = sendAction;
            }

            public void send()
            {
                sendAction();
            }
        }

        private sealed class SignedUrlReceiver : GetAssetSignedUrlListener.IEventListener
        {
            public Action<GetAssetSignedUrlResponse> OnSucceeded;
            public Action<string> OnFailed;

            void GetAssetSignedUrlListener.IEventListener.OnGetAssetSignedUrl(GetAssetSignedUrlResponse response)
            {
                OnSucceeded(response);
            }

            void GetAssetSignedUrlListener.IEventListener.OnGetAssetSignedUrlFailed(string errorCode)
            {
                OnFailed(errorCode);
            }
        }
    }
}
