/*
 * Lets an event receive arbitrary keyed data as an untyped Hashtable.
 */
using System.Collections;

namespace Next {
    /// <summary>
    /// イベントにデータを渡すためのインターフェース
    /// </summary>
    public interface IGameEvent {
        void SetData(Hashtable data);
    }
}
