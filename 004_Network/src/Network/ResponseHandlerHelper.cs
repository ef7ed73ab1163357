using System;

namespace Network
{
    /// <summary>
    /// The common step every successful API reply passes before its listener hears of it (unless
    /// the request has RequestOption.SuppressResponseHandling). Nothing in the game hangs a step on
    /// it, so the reply goes straight on.
    /// </summary>
    public class ResponseHandlerHelper : UniqueComponent<ResponseHandlerHelper>
    {
        public void Process(Action onDone)
        {
            onDone();
        }
    }
}
