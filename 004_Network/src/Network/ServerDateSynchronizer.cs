namespace Network
{
    /// <summary>
    /// Brings the server clock (gv.Now, taken from every reply) up to date when the app comes back
    /// from the background, with a light request; IsSynchronizing holds while it is under way.
    /// </summary>
    public class ServerDateSynchronizer : UniqueComponent<ServerDateSynchronizer>
    {
        private bool synchronizing;

        public bool IsSynchronizing()
        {
            return synchronizing;
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            if (!pauseStatus && !synchronizing)
            {
                synchronizing = true;
                var listener = new RequestHelper.Listeners.CommonGetMasterUpdateDate();
                listener.OnEnded = () => synchronizing = false;
                RequestHelper.CommonGetMasterUpdateDate(listener, new RequestOption.SuppressMasterUpdate());
            }
        }
    }
}
