namespace Next {
    /// <summary>
    /// チャットメッセージインターフェース.
    /// </summary>
    /// <remarks>
    /// 自分の発言、他人の発言を別プレハブにして処理を分けるためのインターフェース
    /// </remarks>
    public interface IChatMessage {
        /// <summary>
        /// Each message prefab fills itself from one chat entry.
        /// </summary>
        void SetMessage(ChatData chatData);
    }
}
