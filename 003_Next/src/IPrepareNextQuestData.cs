/*
 * Callback pair for preparing the next quest. A failure carries a string error code.
 */
namespace Next {
    /// <summary>
    /// 次のクエストデータの準備結果を受け取る
    /// </summary>
    public interface IPrepareNextQuestData {
        void OnPrepareNextQuestData();
        void OnPrepareNextQuestDataError(string errorCode);
    }
}
