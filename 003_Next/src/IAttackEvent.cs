/*
 * Single-call contract for an event run at attack time.
 */
using Next.TheaterScript;

namespace Next {
    /// <summary>
    /// 必要に応じて攻撃時に再生するイベントに引数を持たせるクラスを生成する
    /// </summary>
    public interface IAttackEvent {
        void OnExecute();
    }
}
