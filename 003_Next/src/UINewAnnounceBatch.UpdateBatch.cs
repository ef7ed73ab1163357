namespace Next
{
    public partial class UINewAnnounceBatch
    {
        /// <summary>
        /// Shows the badge while the subclass's condition holds, hides it otherwise.
        /// </summary>
        public void UpdateBatch()
        {
            batch.SetActive(isBatchDisp());
        }
    }
}
