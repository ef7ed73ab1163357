/*
 * Keeps a capped, deduplicated log of chat messages. AddChat ignores an entry that matches an
 * existing one by sender, receiver and timestamp. When the list is full, it sorts by time and
 * evicts the oldest entry before appending the new one. Optional callbacks set through SetAction
 * are told about each eviction and each addition.
 */
using System;
using System.Collections.Generic;

namespace Next
{
    /// <summary>
    /// フレンドチャットログリスト
    /// </summary>
    public class ChatLogList
    {
        #region プロパティ

        #region メッセージリスト
        public List<ChatData> MessageList
        {
            get;
            private set;
        }
        #endregion

        #endregion

        #region privateメンバ

        private int maxLogCount;

        private Action<ChatData> deleteChatAct;

        private Action<ChatData> addChatAct;

        #endregion

        #region privateメソッド

        private bool equalsChatData(ChatData a,ChatData b)
        {
            // Message text is not compared, so two messages with the same users and the exact same
            // timestamp count as duplicates.
            return a.FromUserId == b.FromUserId && a.ToUserId == b.ToUserId && DateTime.Compare(a.MessageTime, b.MessageTime) == 0;
        }

        private bool chatDataExist(List<ChatData> logList, ChatData cdata)
        {
            return logList.FindIndex(obj => { return equalsChatData(obj, cdata); }) >= 0;
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="max">ログの最大件数</param>
        public ChatLogList(int max)
        {
            maxLogCount = max;

            addChatAct = null;

            deleteChatAct = null;

            MessageList = new List<ChatData>();
        }
        #endregion

        #region publicメソッド

        /// <summary>
        /// 追加メソッドセット
        /// </summary>
        /// <param name="af">追加時の処理</param>
        /// <param name="df">削除時の処理</param>
        public void SetAction(Action<ChatData> af, Action<ChatData> df)
        {
            addChatAct = af;

            deleteChatAct = df;
        }

        /// <summary>
        /// チャットデータの追加
        /// </summary>
        /// <param name="chatData">追加するチャットデータ</param>
        public void AddChat(ChatData chatData)
        {
            if (!chatDataExist(MessageList, chatData))
            {
                // A maximum of zero or less disables the cap. Only one entry is removed per add,
                // so once the list is full it stays at the maximum.
                if (MessageList.Count >= maxLogCount && maxLogCount > 0)
                {
                    // Sorting reorders MessageList in place so that index 0 holds the oldest
                    // entry. Between evictions, new entries are appended in arrival order rather
                    // than time order.
                    MessageList.Sort((x, y) => DateTime.Compare(x.MessageTime, y.MessageTime));
                    if (deleteChatAct != null)
                    {
                        // The delete callback runs before removal, so it still sees the entry in
                        // the list.
                        deleteChatAct(MessageList[0]);
                    }
                    MessageList.RemoveAt(0);
                }

                if (addChatAct != null)
                {
                    addChatAct(chatData);
                }
                MessageList.Add(chatData);
            }

        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            if (MessageList != null)
            {
                MessageList.Clear();
            }
        }
        #endregion

    }
}
